/*
 * Holds a segment's name and raw content, plus lists of composites. GetDataElement splits a string
 * on a separator and returns one tree node per piece after the first, each tagged with its
 * position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EDIVisualizerClasses
{
    public  class Segment
    {
        public String Name { get; set; }
        public string Content {get;set;}
        public List<Composite> Composites;
        public List<Composite> Segments;

        public Segment()
        { }

        public Segment(String name,String content)
        {
            Name = name;
            Content = content;
        }
        internal static TreeNode[] GetDataElement(string DataElementName,char DataElementSeparator)
        {
            TreeNode[] _DataElements;
            string[] _Pieces = DataElementName.Split(DataElementSeparator);
            // The first piece is skipped, so the array has one fewer slot than there are pieces. A
            // string without the separator gives an empty array.
            _DataElements = new TreeNode[_Pieces.Length-1];
            for (int i = 0; i < _DataElements.Length; i++)
            {
                TreeNode _DataElementNode = new TreeNode(_Pieces[i+1]);
                // Positions step by ten, padded to three digits: i=0 gives "POS:010" and i=1 gives
                // "POS:020".
                _DataElementNode.Tag = "POS:"+((i+1)*10).ToString("0#0");
                _DataElements.SetValue(_DataElementNode, i);
            }
            return _DataElements;
        }
        
    }
}
