using System;

namespace SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands
{
    public static partial class OrientationForm
    {
        /// <summary>
        /// Names the resource key, and the text used when it has none, that caption a field.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field)]
        public class LocalizedAttribute : Attribute
        {
            public LocalizedAttribute(string key, string defaultValue)
            {
                Key = key;
                DefaultValue = defaultValue;
            }

            public string Key { get; }
            public string DefaultValue { get; }
        }
    }
}
