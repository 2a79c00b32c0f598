/*
 * Checks the parsing helpers: Composite splits on colons, drops empty or blank pieces and takes
 * its Name from the last piece kept. Segment.GetDataElement turns each piece after the tag into a
 * node tagged with its position.
 */
using System.Linq;
using EDIVisualizerClasses;
using Xunit;

namespace Tests
{
    public class EDIVisualizerClassesTests
    {
        [Fact]
        public void CompositeSplitsAtColonsDroppingBlankPieces()
        {
            var composite = new Composite("A:B:: :C");

            Assert.Equal(new[] { "A", "B", "C" }, composite.DataElements.Select(e => e.Name));
            Assert.Equal("C", composite.Name);
            Assert.Null(new Composite(": :").Name);
        }

        [Fact]
        public void SegmentTagsThePiecesAfterTheFirstSeparator()
        {
            // Ten pieces follow NAD, counting the empty one between "++". Their tags go up by tens
            // from POS:010, so the tenth is POS:100, and a bare tag with no separator gives no
            // nodes.
            var nodes = Segment.GetDataElement("NAD+BY++3+4+5+6+7+8+9+10", '+');

            Assert.Equal(10, nodes.Length);
            Assert.Equal(new[] { "BY", "" }, nodes.Take(2).Select(n => n.Text));
            Assert.Equal(new[] { "POS:010", "POS:020", "POS:100" }, new[] { nodes[0], nodes[1], nodes[9] }.Select(n => n.Tag));
            Assert.Empty(Segment.GetDataElement("UNH", '+'));
        }
    }
}
