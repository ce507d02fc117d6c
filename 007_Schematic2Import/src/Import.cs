using System.Data;
using Schematic2.Common.Classes;
using System.IO;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram.Controls;
using Syncfusion.Windows.Forms.Diagram;

namespace Schematic2Import
{
    /// <summary>
    /// used to import elements, connections and a " nice " preview image from a schematic binary file
    /// </summary>
    public class Import
    {
        DataTable elements = null;
        Image diagramPreview = null;

        /// <summary>
        /// the elements collection of the imported schematic
        /// </summary>
        public DataTable Elements
        {
            get { return elements; }
        }

        /// <summary>
        /// diagram image of all imported elements
        /// </summary>
        public Image DiagramPreview
        {
            get { return diagramPreview; }
        }

        /// <summary>
        /// imports a schematic from the passed binary file
        /// </summary>
        /// <param name="filename">a valid schematic binary file</param>
        public Import(string filename)
        {
            if (File.Exists(filename))
            { 
                using (Diagram diagram = new Diagram())
                {
                    diagram.LoadBinary(filename);

                    HidePorts(diagram.Model.Nodes); // hide all ports so that preview image is " nicer "
                    CreateElementsDatatable();
                    FillElementsDataTable(diagram.Model.Nodes);
                    diagramPreview = diagram.ExportDiagramAsImage(false); // export preview image of diagram
                }
            }
        }

        /// <summary>
        /// hide all ports of all nodes
        /// </summary>
        /// <param name="nodes">all diagram nodes</param>
        private void HidePorts(NodeCollection nodes)
        {
            foreach (Node node in nodes)
            {
                node.DrawPorts = false; // hide all ports
            }
        }

        /// <summary>
        /// create a datatable to store the elements
        /// </summary>
        private void CreateElementsDatatable()
        {
            elements = new DataTable();
            DataColumn column = new DataColumn("number");
            elements.Columns.Add(column);
            column = new DataColumn("symbol");
            elements.Columns.Add(column);
            column = new DataColumn("value");
            elements.Columns.Add(column);
            column = new DataColumn("measurementPoint");
            elements.Columns.Add(column);
        }

        /// <summary>
        /// fill the elements datatable
        /// </summary>
        /// <param name="nodeCollection">all diagram nodes</param>
        private void FillElementsDataTable(NodeCollection nodeCollection)
        {
            NodeTag tag;
            int id = 0;
            foreach (Node node in nodeCollection)
            {
                if (node.Tag != null)
                {
                    tag = (NodeTag)node.Tag;
                    elements.Rows.Add(id.ToString(), createSymbol(tag), tag.Value, createMeasPoint(tag));
                }
                id++;
            }
        }

        private object createMeasPoint(NodeTag tag)
        {
            string result = string.Empty;
            if (tag.MeasurementPointNo >= 0)
            {
                result = tag.MeasurementPoint + " " + tag.MeasurementPointNo.ToString();
            }
            else
            {
                result = tag.MeasurementPoint;
            }
            return result;
        }

        private object createSymbol(NodeTag tag)
        {
            string result = string.Empty;
            if (tag.SymbolNo >= 0)
            {
                result = tag.Symbol + " " + tag.SymbolNo.ToString();
            }
            else
            {
                result = tag.Symbol;
            }
            return result;
        }
    }
}
