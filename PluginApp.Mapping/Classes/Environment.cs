/*
 * Holds one serializable name/value pair; the parameterless constructor leaves both null, the
 * other sets both from its arguments.
 */
using System;

namespace PluginApp.Classes
{
    [Serializable()]
    public class Environment
    {
        public string name { get; set; }
        public string value { get; set; }

        public Environment()
        {
        }

        public Environment(string Name, string Value)
        {
            this.name = Name;
            this.value = Value;
        }
    }
}
