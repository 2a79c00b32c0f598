using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EDIVisualizerClasses
{
    /// <summary>
    /// Class for storing Composite. A Segment can have one or more Composites.
    /// </summary>
    public class Composite
    {
        public String Name { get; set; }
        public string Content { get; set; }
        public List<DataElement> DataElements;

        public Composite(String content)
        {
            Content = content;
            DataElements = new List<DataElement>();
            string[] _DCDEs = content.Split(':');
          
            //create data element list...
            foreach (string _DCDE in _DCDEs)
            {
                // Blank pieces are dropped, so an element's index in DataElements can differ from
                // its position in the text.
                if (_DCDE.Trim() != string.Empty)
                {
                    // Name is overwritten on each pass, so it ends up holding the last non-empty
                    // element, or null if every piece is blank.
                    Name = _DCDE.Trim();
                    DataElement _DE = new DataElement(Name);
                    DataElements.Add(_DE);
                }
            }
        }
    }
}
