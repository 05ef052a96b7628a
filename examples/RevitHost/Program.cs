using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Newtonsoft.Json.Linq;

namespace RevitHost
{
    /// <summary>
    /// Does Revit's part for the add-in: loads a model, reads the .addin manifest, runs the named
    /// command and keeps its modeless form running.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: RevitHost <model.json> <command name from SolvaRel.BimTree.addin>");
                return 2;
            }
            IExternalCommand command = CreateCommand(args[1]);
            if (command == null)
            {
                Console.Error.WriteLine($"no command named {args[1]} in SolvaRel.BimTree.addin");
                return 2;
            }
            var commandData = new ExternalCommandData(new UIApplication(LoadModel(args[0])));
            string message = null;
            Result result = command.Execute(commandData, ref message, new ElementSet());
            if (result != Result.Succeeded)
            {
                Console.Error.WriteLine(message ?? result.ToString());
                return 1;
            }
            Application.Run(Application.OpenForms[Application.OpenForms.Count - 1]);
            return 0;
        }

        public static IExternalCommand CreateCommand(string name)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            XElement addIn = XDocument.Load(Path.Combine(folder, "SolvaRel.BimTree.addin")).Root.Elements("AddIn")
                .FirstOrDefault(a => (string)a.Element("Name") == name);
            if (addIn == null)
                return null;
            Assembly assembly = Assembly.LoadFrom(Path.Combine(folder, (string)addIn.Element("Assembly")));
            return (IExternalCommand)assembly.CreateInstance((string)addIn.Element("FullClassName"));
        }

        /// <summary>
        /// Reads a model file: family types by key, and instances of them with their location,
        /// orientation and parameters (a text, a number, {"value": v, "readOnly": true}, or {"type": key}).
        /// </summary>
        public static Document LoadModel(string path)
        {
            JObject model = JObject.Parse(File.ReadAllText(path));
            var doc = new Document();
            var categories = model["categories"].ToDictionary(c => (string)c["name"], c => new Category(new ElementId((long)c["id"]), (string)c["name"]));
            var types = model["types"].ToDictionary(t => (string)t["key"],
                t => new FamilySymbol(new Family(doc, (string)t["family"], null), (string)t["name"], categories[(string)t["category"]]));
            foreach (JToken item in model["instances"])
            {
                var instance = new FamilyInstance(types[(string)item["type"]], ToXYZ(item["point"]), null);
                instance.FacingOrientation = ToXYZ(item["facing"]) ?? instance.FacingOrientation;
                instance.HandOrientation = ToXYZ(item["hand"]) ?? instance.HandOrientation;
                foreach (JProperty parameter in item["parameters"] ?? new JObject())
                {
                    JObject spec = parameter.Value as JObject;
                    JToken value = spec?["value"] ?? parameter.Value;
                    bool readOnly = (bool?)spec?["readOnly"] ?? false;
                    if (spec?["type"] != null)
                        new Parameter(instance, parameter.Name, StorageType.ElementId, types[(string)spec["type"]].Id, readOnly);
                    else if (value.Type == JTokenType.Integer)
                        new Parameter(instance, parameter.Name, StorageType.Integer, (int)value, readOnly);
                    else if (value.Type == JTokenType.Float)
                        new Parameter(instance, parameter.Name, StorageType.Double, (double)value, readOnly);
                    else
                        new Parameter(instance, parameter.Name, StorageType.String, (string)value, readOnly);
                }
            }
            return doc;
        }

        private static XYZ ToXYZ(JToken point) => point == null ? null : new XYZ((double)point[0], (double)point[1], (double)point[2]);
    }
}
