// Stand-in for the node description of the schematic program (Schematic2.Common.Classes.NodeTag),
// which is not part of this tree. Only the members 007_Schematic2Import reads; the diagram stand-in
// (Diagram.cs) fills them from the schematic file.
namespace Schematic2.Common.Classes
{
    public class NodeTag
    {
        public object Value { get; set; }
        public string Symbol { get; set; }
        public int SymbolNo { get; set; }
        public string MeasurementPoint { get; set; }
        public int MeasurementPointNo { get; set; }
    }
}
