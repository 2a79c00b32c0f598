using System;

namespace EDIVisualizerClasses
{
    /// <summary>
    /// Class for storing Data Element. A Composite can have one or more Data Elements.
    /// </summary>
    public class DataElement
    {
        public String Name { get; set; }

        public DataElement(String name)
        {
            Name = name;
        }
    }
}
