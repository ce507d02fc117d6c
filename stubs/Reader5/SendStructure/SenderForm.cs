// Stand-in for Reader5.SendStructure.SenderForm of the meter-communication library (a device), written
// from the calls in MainFormClass.Designer.cs. There is no meter here: "sending" writes to a file the
// user picks — the object structure (MPI-530, format in README.md) or the .client files given (MPI-540).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Reader5.SendStructure
{
    public class SenderForm : Form
    {
        private readonly Klient klient;
        private readonly Func<string, List<string>> punktyPomiarowe;
        private readonly Dictionary<string, string> pliki;
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill };
        private readonly Label status = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };

        /// <summary>Sends the object structure of a client (MPI-530)</summary>
        public SenderForm(object kryptonManager, string lang, Klient klient, Func<string, List<string>> punktyPomiarowe, ReaderSettings settings)
            : this(settings)
        {
            this.klient = klient;
            this.punktyPomiarowe = punktyPomiarowe;
            TreeNode root = tree.Nodes.Add(klient.Name + " " + klient.City + " " + klient.Adress + " " + klient.Number);
            AddNodes(root.Nodes, klient.elementy);
            tree.ExpandAll();
        }

        /// <summary>Sends ready files: path → name (MPI-540)</summary>
        public SenderForm(object kryptonManager, string lang, Dictionary<string, string> pliki, ReaderSettings settings)
            : this(settings)
        {
            this.pliki = pliki;
            foreach (var plik in pliki)
                tree.Nodes.Add(plik.Value + " (" + plik.Key + ")");
        }

        private SenderForm(ReaderSettings settings)
        {
            Text = "Send structure to meter: " + settings;
            Size = new Size(520, 420);
            StartPosition = FormStartPosition.CenterParent;
            Button send = new Button { Text = "Send...", Dock = DockStyle.Right, Width = 90 };
            Button close = new Button { Text = "Close", Dock = DockStyle.Right, Width = 90, DialogResult = DialogResult.Cancel };
            send.Click += Send_Click;
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            bottom.Controls.AddRange(new Control[] { status, send, close });
            Controls.Add(tree);
            Controls.Add(bottom);
            CancelButton = close;
        }

        private void AddNodes(TreeNodeCollection nodes, List<StructureElement> elements)
        {
            foreach (StructureElement element in elements)
            {
                TreeNode node = nodes.Add(element.Text);
                foreach (string punkt in punktyPomiarowe(element.Key))
                    node.Nodes.Add("- " + punkt);
                AddNodes(node.Nodes, element.children);
            }
        }

        private void Send_Click(object sender, EventArgs e)
        {
            try
            {
                if (klient != null)
                {
                    string plik = AskFile("structure.txt", "Structure (*.txt)|*.txt");
                    if (plik == null)
                        return;
                    File.WriteAllText(plik, WriteStructure(klient, punktyPomiarowe), Encoding.UTF8);
                    status.Text = "Written: " + plik;
                    return;
                }
                foreach (var zrodlo in pliki)
                {
                    string plik = AskFile(zrodlo.Value + ".client", "Client file (*.client)|*.client");
                    if (plik == null)
                        return;
                    File.Copy(zrodlo.Key, plik, true);
                    status.Text = "Written: " + plik;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private string AskFile(string name, string filter)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { FileName = name, Filter = filter })
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
        }

        /// <summary>The structure as text: the client line, then one line per object (indented by level) and per test point</summary>
        public static string WriteStructure(Klient klient, Func<string, List<string>> punktyPomiarowe)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("CLIENT|" + string.Join("|", klient.Name, klient.City, klient.ZipCode, klient.Adress, klient.Number, klient.Description));
            WriteElements(sb, klient.elementy, punktyPomiarowe);
            return sb.ToString();
        }

        private static void WriteElements(StringBuilder sb, List<StructureElement> elements, Func<string, List<string>> punktyPomiarowe)
        {
            foreach (StructureElement element in elements)
            {
                string wciecie = new string(' ', 2 * element.Level);
                sb.AppendLine(wciecie + "OBJECT|" + element.Key + "|" + element.Text);
                foreach (string punkt in punktyPomiarowe(element.Key))
                    sb.AppendLine(wciecie + "  POINT|" + punkt);
                WriteElements(sb, element.children, punktyPomiarowe);
            }
        }
    }
}
