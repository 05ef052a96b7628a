using System;
using System.Collections.Generic;
using System.Linq;

namespace SolvaRel.Revit.Extentions.BIDGUI.CommandManager
{
    public class Command
    {
        public delegate void ExecuteHandler(object sender, EventArgs e);

        public Command(string name, ExecuteHandler execute, object tag)
        {
            Name = name;
            Execute = execute;
            Tag = tag;
        }

        public string Name { get; }
        public ExecuteHandler Execute { get; }
        public object Tag { get; }
    }

    public class CommandManager
    {
        public List<Command> Commands { get; } = new List<Command>();

        public void Execute(string name, object sender, EventArgs e)
        {
            Commands.First(c => c.Name == name).Execute(sender, e);
        }
    }
}
