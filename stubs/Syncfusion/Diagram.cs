// Stand-in for the diagram host of the paid diagram component (namespaces
// Syncfusion.Windows.Forms.Diagram and .Controls), which is not available here. Written from the calls
// in 007_Schematic2Import/src/Import.cs: it loads the nodes of a schematic file in a text format of its
// own (described in the README, "Schematic file") and renders a simple preview image of them.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using Schematic2.Common.Classes;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>One element of the schematic: a box with an optional NodeTag.</summary>
    public class Node
    {
        public bool DrawPorts { get; set; } = true;
        public object Tag { get; set; }
        internal RectangleF Bounds;
    }

    public class NodeCollection : Collection<Node> { }

    public class Model
    {
        public NodeCollection Nodes { get; } = new NodeCollection();
    }
}

namespace Syncfusion.Windows.Forms.Diagram.Controls
{
    public class Diagram : System.ComponentModel.Component
    {
        public Model Model { get; } = new Model();

        /// <summary>
        /// Reads the nodes of a schematic file: one node per line, "x;y;width;height" optionally
        /// followed by ";symbol;symbolNo;value;measurementPoint;measurementPointNo" (the NodeTag).
        /// Empty lines and lines starting with '#' are skipped; any other line that does not fit throws.
        /// </summary>
        public void LoadBinary(string filename)
        {
            Model.Nodes.Clear();
            int lineNo = 0;
            foreach (string line in File.ReadAllLines(filename))
            {
                lineNo++;
                string l = line.Trim();
                if (l.Length == 0 || l[0] == '#') continue;
                string[] f = l.Split(';');
                if (f.Length != 4 && f.Length != 9)
                    throw new FormatException(filename + ":" + lineNo + ": a node has 4 or 9 fields separated by ';'");
                Node node = new Node();
                node.Bounds = new RectangleF(Number(f[0]), Number(f[1]), Number(f[2]), Number(f[3]));
                if (f.Length == 9)
                    node.Tag = new NodeTag { Symbol = f[4], SymbolNo = int.Parse(f[5], CultureInfo.InvariantCulture), Value = f[6], MeasurementPoint = f[7], MeasurementPointNo = int.Parse(f[8], CultureInfo.InvariantCulture) };
                Model.Nodes.Add(node);
            }
        }

        static float Number(string s) => float.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// Draws every node as a box with its symbol and value, and its four ports when DrawPorts is
        /// set, on a bitmap that holds all nodes (white background unless <paramref name="transparent"/>).
        /// </summary>
        public Image ExportDiagramAsImage(bool transparent)
        {
            RectangleF all = RectangleF.Empty;
            foreach (Node n in Model.Nodes) all = all.IsEmpty ? n.Bounds : RectangleF.Union(all, n.Bounds);
            const int margin = 10;
            Bitmap bmp = new Bitmap(Math.Max(100, (int)Math.Ceiling(all.Right) + margin), Math.Max(100, (int)Math.Ceiling(all.Bottom) + margin));
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.Clear(transparent ? Color.Transparent : Color.White);
                foreach (Node n in Model.Nodes)
                {
                    RectangleF r = n.Bounds;
                    g.FillRectangle(Brushes.WhiteSmoke, r);
                    g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
                    if (n.Tag is NodeTag tag)
                    {
                        string text = tag.Symbol + (tag.SymbolNo >= 0 ? " " + tag.SymbolNo : "") + "\n" + tag.Value;
                        g.DrawString(text, font, Brushes.Black, r, centre);
                    }
                    if (n.DrawPorts)
                    {
                        foreach (PointF p in new[] { new PointF(r.Left, r.Top + r.Height / 2), new PointF(r.Right, r.Top + r.Height / 2), new PointF(r.Left + r.Width / 2, r.Top), new PointF(r.Left + r.Width / 2, r.Bottom) })
                        {
                            g.DrawLine(Pens.Blue, p.X - 3, p.Y - 3, p.X + 3, p.Y + 3);
                            g.DrawLine(Pens.Blue, p.X - 3, p.Y + 3, p.X + 3, p.Y - 3);
                        }
                    }
                }
            }
            return bmp;
        }
    }
}
