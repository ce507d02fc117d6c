// Stand-in for Reader5.ReaderSettings of the meter-communication library (a device): which meters a
// search looks for, written from the calls in MainFormClass.Designer.cs.
using System.Collections.Generic;

namespace Reader5
{
    public class ReaderSettings
    {
        public enum MeterModel { MPI_530, MPI_536, MPI_540, MPI540KG, MPI_540PV }
        public enum MeterGroup { MPI530 }
        public enum DetectionType { OneModel, ModelList }

        public DetectionType SearchType { get; set; }
        public List<MeterGroup> SearchGroup { get; set; }
        public List<MeterModel> SearchList { get; set; }

        /// <summary>The meters searched for, as text</summary>
        public override string ToString()
        {
            if (SearchType == DetectionType.OneModel)
                return string.Join(", ", SearchGroup ?? new List<MeterGroup>());
            return string.Join(", ", SearchList ?? new List<MeterModel>());
        }
    }
}
