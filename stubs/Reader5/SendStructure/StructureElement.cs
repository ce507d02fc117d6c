// Stand-in for Reader5.SendStructure.StructureElement of the meter-communication library (a device):
// one object of the structure sent to a meter, written from classProtokol.cs and ExportToMPI.cs.
using System.Collections.Generic;

namespace Reader5.SendStructure
{
    public class StructureElement
    {
        public string Key { get; set; }
        public string Text { get; set; }
        /// <summary>Texts of the element and its parents, "/"-separated</summary>
        public string Path { get; }
        /// <summary>1 for an element directly under the client</summary>
        public int Level { get; }
        public List<StructureElement> children = new List<StructureElement>();

        public StructureElement(StructureElement parent, string key, string text)
        {
            Key = key;
            Text = text;
            Level = parent == null ? 1 : parent.Level + 1;
            Path = parent == null ? text : parent.Path + "/" + text;
        }
    }
}
