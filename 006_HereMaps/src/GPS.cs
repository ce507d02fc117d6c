/*
 * Pairs a coordinate string, which Maps parses, with a marker name.
 */
namespace HereMaps
{
    public struct GPS
    {   
        public string DataGPS;
        public string MarkerName;
    }
}
