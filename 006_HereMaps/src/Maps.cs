/*
 * Builds a static-map request URL from a list of degree-and-minute coordinate strings. The
 * constructor appends the image size and one numbered point for each coordinate that parses. Each
 * parse also widens a shared latitude/longitude bounding box, and the box's midpoint becomes the
 * map center. The result is kept in MapsUrl. Setting Zoom afterwards appends or replaces the zoom
 * and center parameters, and a zoom of -1 restores the URL with points only.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
namespace HereMaps
{    
    public enum MapsType	{map}
    public class Maps
    {
        /// <summary>
        /// Address of the static-map service up to its query; the setting "MapsAddress" in the program's
        /// .config (appSettings) points it elsewhere, e.g. at the stand-in map server on this machine.
        /// </summary>
        public static string MapsAddress = ConfigurationManager.AppSettings["MapsAddress"] ?? "http://www.mapquestapi.com/staticmap/v4/getmap?";
        /// <summary>
        /// The constructor extends this into the URL with points only, and setting Zoom to -1
        /// copies it back into MapsUrl.
        /// </summary>
        string url = MapsAddress + "key=YOUR_MAPQUEST_KEY&";
        private MapsType _MapType = MapsType.map;
        private int _zoom = 12;
        private string bestfit;
        private string centerPosition;
        /// <summary>
        /// Counts the points parsed so far, and a point's label is this count plus one, so labels
        /// run 1, 2, 3 and unparsable entries leave no gap.
        /// </summary>
        private int index = 0;
        private string mapsUrl = "";
        private string coordinateToParse;
        private string coordinateAfterParse;
        /// <summary>
        /// The bounds start outside every valid latitude and longitude, so the first parsed point
        /// replaces both ends; if nothing parses, the center comes out as 0,0.
        /// </summary>
        private double maxLatitude = -200;
        private double maxLongitude = -200;
        private double minLatitude = 200;
        private double minLongitude = 200;
        public String MapsUrl
        {
            get 
            {
                try
                {
                    return mapsUrl;
                }
                catch
                {
                    mapsUrl = "Brak połączenia internetowego. Sprawdź połączenie.";
                    return mapsUrl;
                }
            }
            set { mapsUrl = value; }
        }
        public MapsType MapType
        {
            set
            {
                _MapType = value;
            }
        }
        public int Zoom
        {
            set
            {
                // Discards any zoom and center and returns to the URL holding only size and
                // points.
                if (value == -1)
                {
                    MapsUrl = url;
                }
                else
                {
                    // Also runs when the URL has no zoom yet, so the first assignment adds the
                    // parameters even if it equals the constructor's zoom.
                    if (_zoom != value || !MapsUrl.Contains("&zoom"))
                    {
                        if (MapsUrl != null)
                        {
                            string result;
                            if (MapsUrl.Contains("zoom"))
                            {
                                // Everything from "&zoom" onward is cut and rebuilt, which also
                                // refreshes the center; for example, zoom 15 turns
                                // "...&zoom=12&center=52.5,21.25" into
                                // "...&zoom=15&center=52.5,21.25".
                                string first = MapsUrl.Substring(0, MapsUrl.IndexOf("&zoom"));
                                string second = "&zoom=" + value;
                                string third = "&center=" + centerPosition;
                                result = first + second + third;
                            }
                            else
                            {
                                string first = MapsUrl;
                                string second = "&zoom=" + value;
                                string third = "&center=" + centerPosition;
                                result = first + second + third;
                            }
                            MapsUrl = result;
                        }
                    }
                }
                _zoom = value;
            }
        }
        public Maps(List<GPS> gps, int height, int width, MapsType maptype, int zoom)
        {
            _MapType = MapsType.map;
            _zoom = zoom;
                    url = url + "size=" + width.ToString() + ","
                    + height.ToString() + "&pois=";
            for (int i = 0; i < gps.Count; i++)
            {
                // Each point is parsed twice, and both calls return the same label because index
                // is raised only afterwards; the second parse leaves the bounds unchanged.
                if (ToGoogleUnit(gps[i].DataGPS) != "")
                {
                    url += ToGoogleUnit(gps[i].DataGPS);
                    index++;
                }
                
            }
            // When at least one point was added, this drops the final '|' separator.
            url = url.Remove(url.Length - 1);
                // Must follow the loop so the bounds cover every parsed point.
                SetCenter();
            MapsUrl = url;
        }
        private void SetCenter()
        {
            // Uses the invariant culture so the decimal separator is always '.', whatever the
            // machine's locale.
            centerPosition = ((maxLatitude + minLatitude) / 2).ToString(CultureInfo.InvariantCulture) + "," + ((maxLongitude + minLongitude) / 2).ToString(CultureInfo.InvariantCulture);  
        }
        private void SetBestfit()
        {
            // Pads the box by 0.005 degrees on each side, in the order
            // maxLat,maxLon,minLat,minLon.
            bestfit = (maxLatitude + 0.005).ToString(CultureInfo.InvariantCulture) + "," + (maxLongitude + 0.005).ToString(CultureInfo.InvariantCulture) + "," + (minLatitude - 0.005).ToString(CultureInfo.InvariantCulture) + "," + (minLongitude - 0.005).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Expects "N52°30';E21°15'" after spaces are removed, which yields "1,52.5,21.25|" for the
        /// first point. Degrees sit between the hemisphere letter and '°', and minutes sit between
        /// '°' and the apostrophe.
        /// </summary>
        string ToGoogleUnit(string GPS)
        {
            try
            {
                coordinateToParse = GPS.Replace(" ", string.Empty);
                string latitude = coordinateToParse.Substring(0, coordinateToParse.IndexOf(";"));
                string longitude = coordinateToParse.Substring(coordinateToParse.IndexOf(";") + 1);
                double degree = double.Parse(latitude.Substring(1, latitude.IndexOf("°") - 1), CultureInfo.InvariantCulture);
                double minutes = double.Parse(latitude.Substring(latitude.IndexOf("°") + 1, latitude.IndexOf("'") - 1 - latitude.IndexOf("°")), CultureInfo.InvariantCulture);
                double coordinate;
                // A latitude beginning with 'S' becomes negative, and any other letter stays
                // positive.
                if (latitude[0] == 'S') coordinate = -1 * (minutes / 60d + degree); else coordinate = (minutes / 60d + degree);
                if (maxLatitude < coordinate) maxLatitude = coordinate;
                if (minLatitude > coordinate) minLatitude = coordinate;
                coordinateAfterParse = coordinate.ToString(CultureInfo.InvariantCulture);

                degree = double.Parse(longitude.Substring(1, longitude.IndexOf("°") - 1), CultureInfo.InvariantCulture);
                minutes = double.Parse(longitude.Substring(longitude.IndexOf("°") + 1, longitude.IndexOf("'") - 1 - longitude.IndexOf("°")), CultureInfo.InvariantCulture);
                // A longitude beginning with 'W' becomes negative, and any other letter stays
                // positive.
                if (longitude[0] == 'W') coordinate = -1 * (minutes / 60 + degree); else coordinate = (minutes / 60 + degree);
                if (maxLongitude < coordinate) maxLongitude = coordinate;
                if (minLongitude > coordinate) minLongitude = coordinate;
                coordinateAfterParse += "," + coordinate.ToString(CultureInfo.InvariantCulture);
                return (index + 1).ToString() + "," + coordinateAfterParse + "|";
            }
            catch 
            {
                // Input without ';', '°' or an apostrophe, or with non-numeric parts, returns an
                // empty string, which the constructor skips.
                return "";
            }
        }
    }
}
