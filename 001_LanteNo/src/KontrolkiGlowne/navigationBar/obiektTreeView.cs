/*
 * Shows the protocol's object tree in the navigation bar and edits it. The tree holds a fixed
 * first node named DEFINITION, followed at the top level by the objects loaded recursively from
 * ProtocolClassTree, each carrying its TreeObject in Tag; nodes are found by Name using the object
 * id as text. Selecting a node writes its Name into CurrentTREk_1_ID. Every change (add, rename,
 * properties, delete, move, drag-and-drop, paste) goes through ProtocolClassTree or the table
 * store first and then rebuilds the whole tree with WczytajDrzewo, which reselects a node while
 * the wczytywanie flag stops that reselection from changing the current object. Copy and paste
 * carry a whole subtree with its table results through the clipboard.
 */
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;
using lanteNo.resource;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.navigationBar
{
    /// <summary>
    /// Drzewo obiektów protokołu (tabela Tree_SR) w pasku nawigacji: wybór obiektu, którego badania się otwierają,
    /// dodawanie, zmiana nazwy i opisu, usuwanie, przesuwanie oraz kopiowanie struktury obiektów.
    /// </summary>
    internal class obiektTreeView : navigationBar
    {
        /// <summary>
        /// Nazwa węzła definicji protokołu (taką wartość przyjmuje ProtocolClassTree.CurrentTREk_1_ID).
        /// </summary>
        private const string Definicje = "DEFINITION";

        /// <summary>
        /// The clipboard format name is the full name of the structure type; menu_Opening and paste
        /// only look for data stored under that name.
        /// </summary>
        private static readonly string formatSchowka = typeof(treeClipboardStructureClass).FullName;

        private TreeView drzewo;
        private ImageList obrazki;
        private KryptonContextMenu menu;
        private KryptonContextMenuItem menuDodaj;
        private KryptonContextMenuItem menuZmienNazwe;
        private KryptonContextMenuItem menuWlasciwosci;
        private KryptonContextMenuItem menuUsun;
        private KryptonContextMenuItem menuWGore;
        private KryptonContextMenuItem menuWDol;
        private KryptonContextMenuItem menuKopiuj;
        private KryptonContextMenuItem menuWklej;
        /// <summary>
        /// True only while WczytajDrzewo rebuilds; Wybierz ignores selections then, so clearing and
        /// reselecting nodes never changes the current object.
        /// </summary>
        private bool wczytywanie;

        public obiektTreeView()
        {
            InitializeComponent();
            // Loads one icon per key; a key with no resource image is simply not added to the
            // list.
            foreach (string nazwa in new[] { Definicje, TreeElements.HOME.ToString(), TreeElements.Obiect.ToString() })
            {
                Image obrazek = Zasoby.LoadImage("TreeViewObject._16." + nazwa + ".png");
                if (obrazek != null)
                    obrazki.Images.Add(nazwa, obrazek);
            }
            LoadLang();
            // Builds the tree and reselects the object currently set in the protocol.
            WczytajDrzewo(Program.protokol.ObiectTree.CurrentTREk_1_ID);
        }

        public override void LoadLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
            // Each item's Tag holds its resource key, and its current Text is the fallback when no
            // translation exists.
            foreach (KryptonContextMenuItem item in new[] { menuDodaj, menuZmienNazwe, menuWlasciwosci, menuUsun, menuWGore, menuWDol, menuKopiuj, menuWklej })
                item.Text = Program.interfaceLang.ReadString(Name, item.Tag.ToString(), item.Text);
            // The DEFINITION node is not a control, so its text is refreshed here by hand.
            if (drzewo.Nodes.Count > 0)
                drzewo.Nodes[0].Text = TekstDefinicji;
        }

        /// <summary>
        /// Odświeża drzewo po cofnięciu zmian i przeładowuje otwarte badania (lub zamyka je, gdy obiektu już nie ma).
        /// </summary>
        internal void ReloadAfterUndo()
        {
            // After an undo the current object may be gone: if its id is numeric and the tree no
            // longer has it, the current id is cleared; otherwise the open tests reload. A
            // non-numeric id such as DEFINITION fails TryParse and also reloads.
            string biezacy = Program.protokol.ObiectTree.CurrentTREk_1_ID;
            WczytajDrzewo(biezacy);
            if (int.TryParse(biezacy, out int id) && Program.protokol.ObiectTree.GetObjectFromTree(id) == null)
                Program.protokol.ObiectTree.CurrentTREk_1_ID = null;
            else
                Program.mainForm.kontrolkaChild.RefreshAfterUndo();
        }

        private string TekstDefinicji => Program.interfaceLang.ReadString(Name, Definicje, "Protocol definitions");

        /// <summary>
        /// Returns null both for a null node and for the DEFINITION node, whose Tag is not a
        /// TreeObject; handlers treat null as "no editable object".
        /// </summary>
        private static ProtocolClassTree.TreeObject Obiekt(TreeNode node) => node?.Tag as ProtocolClassTree.TreeObject;

        private void WczytajDrzewo(string zaznacz)
        {
            wczytywanie = true;
            drzewo.BeginUpdate();
            drzewo.Nodes.Clear();
            // The root's Name is DEFINITION, so selecting it stores that text in CurrentTREk_1_ID.
            drzewo.Nodes.Add(new TreeNode(TekstDefinicji) { Name = Definicje, ImageKey = Definicje, SelectedImageKey = Definicje });
            // Top-level objects are added beside the DEFINITION node, not under it, so
            // drzewo.Nodes holds that node plus the top-level objects.
            DodajDzieci(drzewo.Nodes, 0);
            drzewo.ExpandAll();
            // Find is not called with a null or empty key; that case selects nothing.
            TreeNode[] znalezione = string.IsNullOrEmpty(zaznacz) ? new TreeNode[0] : drzewo.Nodes.Find(zaznacz, true);
            // Setting SelectedNode raises AfterSelect, but wczytywanie is still true, so Wybierz
            // does nothing.
            drzewo.SelectedNode = znalezione.Length > 0 ? znalezione[0] : null;
            drzewo.EndUpdate();
            wczytywanie = false;
        }

        private static void DodajDzieci(TreeNodeCollection kolekcja, int parentID)
        {
            foreach (TreeNode node in Program.protokol.ObiectTree.GetNodsChildFor(parentID))
            {
                kolekcja.Add(node);
                // Recurses with each object's id as the parent id, so the whole tree is loaded
                // before ExpandAll.
                DodajDzieci(node.Nodes, Obiekt(node).TREk_1_ID);
            }
        }

        private void Wybierz(TreeNode node)
        {
            // Stores the node's Name, which is an object id or DEFINITION.
            if (!wczytywanie && node != null)
                Program.protokol.ObiectTree.CurrentTREk_1_ID = node.Name;
        }

        #region Zdarzenia drzewa

        private void drzewo_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Wybierz(e.Node);
        }

        private void drzewo_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Right-click selects the node first, so menu_Opening and the commands act on the
            // clicked node.
            drzewo.SelectedNode = e.Node;
            // A left click calls Wybierz even on the node already selected, where AfterSelect
            // would not fire.
            if (e.Button == MouseButtons.Left)
                Wybierz(e.Node);
            else if (e.Button == MouseButtons.Right)
                menu.Show(drzewo);
        }

        private void drzewo_MouseUp(object sender, MouseEventArgs e)
        {
            // Right-clicking empty space clears the selection, so Add and Paste target the top
            // level.
            if (e.Button == MouseButtons.Right && drzewo.GetNodeAt(e.Location) == null)
            {
                drzewo.SelectedNode = null;
                menu.Show(drzewo);
            }
        }

        private void drzewo_KeyDown(object sender, KeyEventArgs e)
        {
            // Handlers get null arguments and read only drzewo.SelectedNode; shortcuts bypass
            // menu_Opening, so each handler checks its own conditions.
            if (e.KeyCode == Keys.F2) menuZmienNazwe_Click(null, null);
            else if (e.KeyCode == Keys.Delete) menuUsun_Click(null, null);
            else if (e.KeyCode == Keys.Insert) menuDodaj_Click(null, null);
            else if (e.Control && e.KeyCode == Keys.C) menuKopiuj_Click(null, null);
            else if (e.Control && e.KeyCode == Keys.V) menuWklej_Click(null, null);
            else if (e.Control && e.KeyCode == Keys.Up) menuWGore_Click(null, null);
            else if (e.Control && e.KeyCode == Keys.Down) menuWDol_Click(null, null);
            else return;
            // Reached only for one of the keys above.
            e.Handled = true;
        }

        private void drzewo_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // The DEFINITION node cannot be renamed.
            e.CancelEdit = Obiekt(e.Node) == null;
        }

        private void drzewo_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // LabelEdit is switched on just for one edit by menuZmienNazwe_Click and off again
            // here, so clicks do not start editing.
            drzewo.LabelEdit = false;
            ProtocolClassTree.TreeObject obj = Obiekt(e.Node);
            // A cancelled edit (null label), a blank name or an unchanged name is dropped, and the
            // node keeps its old text.
            if (obj == null || e.Label == null || e.Label.Trim().Length == 0 || e.Label == obj.name)
            {
                e.CancelEdit = true;
                return;
            }
            // The trimmed name is stored in the TreeObject only when saving succeeds; on failure
            // the node text reverts. On success an open mainObiectBadania view refreshes that
            // object.
            if (Program.protokol.ObiectTree.EditNameChild(obj.TREk_1_ID, e.Label.Trim(), obj.name))
            {
                obj.name = e.Label.Trim();
                (Program.mainForm.kontrolkaChild.oknoDziecka as KontrolkiGlowne.badania.mainObiectBadania)?.OdswiezObiekt(obj.TREk_1_ID);
            }
            else
                e.CancelEdit = true;
        }

        private void menu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ProtocolClassTree.TreeObject obj = Obiekt(drzewo.SelectedNode);
            // Rename, properties and copy need an object; a HOME object cannot be deleted.
            menuZmienNazwe.Enabled = menuWlasciwosci.Enabled = menuKopiuj.Enabled = obj != null;
            menuUsun.Enabled = obj != null && obj.Typ != TreeElements.HOME;
            // Moving needs an object neighbour: a first top-level object has the DEFINITION node
            // before it, so Move up stays disabled.
            menuWGore.Enabled = obj != null && Obiekt(drzewo.SelectedNode.PrevNode) != null;
            menuWDol.Enabled = obj != null && Obiekt(drzewo.SelectedNode.NextNode) != null;
            // Paste depends only on the clipboard, since it may target the top level.
            menuWklej.Enabled = Clipboard.ContainsData(formatSchowka);
        }

        private void drzewo_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The DEFINITION node cannot be dragged.
            if (Obiekt(e.Item as TreeNode) != null)
                DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void drzewo_DragOver(object sender, DragEventArgs e)
        {
            TreeNode przenoszony = e.Data.GetData(typeof(TreeNode)) as TreeNode;
            TreeNode cel = drzewo.GetNodeAt(drzewo.PointToClient(new Point(e.X, e.Y)));
            e.Effect = DragDropEffects.None;
            // The target must be an object node and not the current parent, since dropping there
            // would only move the node to the end.
            if (przenoszony == null || Obiekt(cel) == null || cel == przenoszony.Parent)
                return;
            // Walking up from the target rejects dropping a node onto itself or onto one of its
            // descendants, which would make it its own ancestor.
            for (TreeNode n = cel; n != null; n = n.Parent)
            {
                if (n == przenoszony)
                    return;
            }
            e.Effect = DragDropEffects.Move;
        }

        private void drzewo_DragDrop(object sender, DragEventArgs e)
        {
            // The checks are rerun on drop so the move depends on the drop position, not only on
            // the last DragOver.
            drzewo_DragOver(sender, e);
            if (e.Effect != DragDropEffects.Move)
                return;
            TreeNode przenoszony = (TreeNode)e.Data.GetData(typeof(TreeNode));
            TreeNode cel = drzewo.GetNodeAt(drzewo.PointToClient(new Point(e.X, e.Y)));
            // The count of the target's children as index appends the node as its last child.
            Program.protokol.ObiectTree.moveTo(przenoszony, cel, cel.Nodes.Count);
            WczytajDrzewo(przenoszony.Name);
        }

        #endregion

        #region Polecenia menu

        private void menuDodaj_Click(object sender, EventArgs e)
        {
            ProtocolClassTree.TreeObject rodzic = Obiekt(drzewo.SelectedNode);
            int parentID = rodzic == null ? 0 : rodzic.TREk_1_ID;
            // At the top level the DEFINITION node is excluded: with it and three objects Count is
            // 4, so index 3 appends after the three objects; under an object the new child goes
            // last.
            int index = rodzic == null ? drzewo.Nodes.Count - 1 : drzewo.SelectedNode.Nodes.Count;
            int id = Program.protokol.ObiectTree.AddChild(parentID, Program.protokol.ObiectTree.InterfaceElementTyp(TreeElements.Obiect), index, TreeElements.Obiect, "");
            // A negative id means the add failed; the tree is left unchanged.
            if (id < 0)
                return;
            WczytajDrzewo(id.ToString());
            // Wybierz is called explicitly because AfterSelect was blocked during the rebuild;
            // then renaming starts on the new node.
            Wybierz(drzewo.SelectedNode);
            menuZmienNazwe_Click(null, null);
        }

        private void menuZmienNazwe_Click(object sender, EventArgs e)
        {
            if (Obiekt(drzewo.SelectedNode) == null)
                return;
            drzewo.LabelEdit = true;
            drzewo.SelectedNode.BeginEdit();
        }

        /// <summary>
        /// Nazwa i opis obiektu.
        /// </summary>
        private void menuWlasciwosci_Click(object sender, EventArgs e)
        {
            ProtocolClassTree.TreeObject obj = Obiekt(drzewo.SelectedNode);
            if (obj == null)
                return;
            // The dialog is built in code and disposed with its controls when the using block
            // ends.
            using (KryptonForm okno = new KryptonForm())
            {
                okno.Text = menuWlasciwosci.Text;
                okno.FormBorderStyle = FormBorderStyle.FixedDialog;
                okno.StartPosition = FormStartPosition.CenterParent;
                okno.MinimizeBox = okno.MaximizeBox = okno.ShowInTaskbar = false;
                okno.ClientSize = new Size(360, 200);
                KryptonPanel panel = new KryptonPanel { Dock = DockStyle.Fill };
                KryptonLabel labelNazwa = new KryptonLabel { Location = new Point(8, 8), AutoSize = true };
                labelNazwa.Values.Text = Program.interfaceLang.ReadString(Name, "labelName", "Name:");
                KryptonTextBox nazwa = new KryptonTextBox { Location = new Point(8, 30), Size = new Size(344, 23), Text = obj.name };
                KryptonLabel labelOpis = new KryptonLabel { Location = new Point(8, 58), AutoSize = true };
                labelOpis.Values.Text = Program.interfaceLang.ReadString(Name, "labelDescription", "Description:");
                KryptonTextBox opis = new KryptonTextBox { Location = new Point(8, 80), Size = new Size(344, 72), Multiline = true, Text = obj.description };
                KryptonButton ok = new KryptonButton { Location = new Point(184, 164), Size = new Size(80, 28), DialogResult = DialogResult.OK };
                ok.Values.Text = "OK";
                KryptonButton anuluj = new KryptonButton { Location = new Point(272, 164), Size = new Size(80, 28), DialogResult = DialogResult.Cancel };
                anuluj.Values.Text = Program.interfaceLang.ReadString(Name, "buttonCancel", "Cancel");
                panel.Controls.AddRange(new Control[] { labelNazwa, nazwa, labelOpis, opis, ok, anuluj });
                okno.Controls.Add(panel);
                okno.AcceptButton = ok;
                okno.CancelButton = anuluj;
                // Cancelling or leaving the name blank saves nothing; an empty description is
                // accepted.
                if (okno.ShowDialog(FindForm()) != DialogResult.OK || nazwa.Text.Trim().Length == 0)
                    return;
                if (Program.protokol.ObiectTree.EditMainPropertyChild(obj.TREk_1_ID, nazwa.Text.Trim(), opis.Text, obj.Typ))
                {
                    // The tree is rebuilt only when saving succeeded, keeping the same object
                    // selected.
                    WczytajDrzewo(obj.TREk_1_ID.ToString());
                    (Program.mainForm.kontrolkaChild.oknoDziecka as KontrolkiGlowne.badania.mainObiectBadania)?.OdswiezObiekt(obj.TREk_1_ID);
                }
            }
        }

        private void menuUsun_Click(object sender, EventArgs e)
        {
            TreeNode node = drzewo.SelectedNode;
            ProtocolClassTree.TreeObject obj = Obiekt(node);
            if (obj == null || obj.Typ == TreeElements.HOME)
                return;
            // %1% in the translated question is replaced with the node text.
            if (KryptonMessageBox.Show(FindForm(), Program.interfaceLang.ReadString(Name, "confirmDelete", "Delete \"%1%\" with all its objects and tests?").Replace("%1%", node.Text), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Walking up from the current object's node finds whether it is the deleted node or
            // lies inside its subtree; if so, the current id is cleared before deletion.
            string biezacy = Program.protokol.ObiectTree.CurrentTREk_1_ID;
            TreeNode[] znalezione = string.IsNullOrEmpty(biezacy) ? new TreeNode[0] : drzewo.Nodes.Find(biezacy, true);
            for (TreeNode n = znalezione.Length > 0 ? znalezione[0] : null; n != null; n = n.Parent)
            {
                if (n == node)
                {
                    // usuwany jest otwarty obiekt albo jego przodek
                    Program.protokol.ObiectTree.CurrentTREk_1_ID = null;
                    break;
                }
            }
            Program.protokol.ObiectTree.DeleteObiect(obj.TREk_1_ID, node.Index, obj.OwnerID, node.Text);
            // The parent is read before the rebuild; a top-level node has none, so nothing gets
            // selected.
            WczytajDrzewo(node.Parent?.Name);
        }

        private void menuWGore_Click(object sender, EventArgs e)
        {
            TreeNode node = drzewo.SelectedNode;
            // The neighbour must be an object, so nothing is swapped with the DEFINITION node.
            if (Obiekt(node) == null || Obiekt(node.PrevNode) == null)
                return;
            Program.protokol.ObiectTree.moveUp(node, node.PrevNode);
            WczytajDrzewo(node.Name);
        }

        private void menuWDol_Click(object sender, EventArgs e)
        {
            TreeNode node = drzewo.SelectedNode;
            if (Obiekt(node) == null || Obiekt(node.NextNode) == null)
                return;
            Program.protokol.ObiectTree.moveDown(node, node.NextNode);
            WczytajDrzewo(node.Name);
        }

        /// <summary>
        /// Kopiuje do schowka obiekt z podobiektami i wynikami ich tabel.
        /// </summary>
        private void menuKopiuj_Click(object sender, EventArgs e)
        {
            ProtocolClassTree.TreeObject obj = Obiekt(drzewo.SelectedNode);
            if (obj == null)
                return;
            // The whole subtree of the selected node is captured, not just the node.
            treeClipboardStructureClass struktura = new treeClipboardStructureClass { root = Kopiuj(drzewo.SelectedNode) };
            Clipboard.SetData(formatSchowka, struktura);
        }

        private static treeClipboardStructureClass.Element Kopiuj(TreeNode node)
        {
            ProtocolClassTree.TreeObject obj = Obiekt(node);
            // The TreeObject is cloned, so later edits to the node do not alter the copy.
            treeClipboardStructureClass.Element element = new treeClipboardStructureClass.Element(obj.OwnerID, (ProtocolClassTree.TreeObject)obj.Clone());
            foreach (TableAndElements t in Program.protokol.TableAndProtocolElements.TableList())
            {
                // Only tables of attachment type Empty that have rows for this object are copied,
                // keyed by table.
                if (ProtocolClassTableAndElements.ConvertToZalacznikTyp(t) == ZalcznikiType.Empty && Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(t, obj.TREk_1_ID) > 0)
                    element.wyniki.Add(t, Program.protokol.TableAndProtocolElements.LoadFullTable(t, obj.TREk_1_ID));
            }
            // Children are copied in their current node order.
            foreach (TreeNode dziecko in node.Nodes)
                element.Children.Add(Kopiuj(dziecko));
            return element;
        }

        /// <summary>
        /// Wkleja strukturę ze schowka pod zaznaczony obiekt (albo na najwyższy poziom).
        /// </summary>
        private void menuWklej_Click(object sender, EventArgs e)
        {
            // Missing data, data of another type or an empty root pastes nothing.
            if (!(Clipboard.GetData(formatSchowka) is treeClipboardStructureClass struktura) || struktura.root == null)
                return;
            ProtocolClassTree.TreeObject rodzic = Obiekt(drzewo.SelectedNode);
            // Same index rule as adding: last among top-level objects, or last child of the
            // selected object.
            int index = rodzic == null ? drzewo.Nodes.Count - 1 : drzewo.SelectedNode.Nodes.Count;
            Cursor = Cursors.WaitCursor;
            // An undo point named after the pasted root is set before any change is made.
            Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "pastTreeStructure", "Paste objects: ") + struktura.root.obiekt.name);
            int id = Wklej(struktura.root, rodzic == null ? 0 : rodzic.TREk_1_ID, index);
            Cursor = Cursors.Default;
            // If adding the root failed the id is negative, Find matches nothing and no node is
            // selected.
            WczytajDrzewo(id.ToString());
        }

        private static int Wklej(treeClipboardStructureClass.Element element, int parentID, int index)
        {
            ProtocolClassTree.TreeObject obj = element.obiekt;
            // A copied HOME object is added as an ordinary Obiect; names, descriptions and
            // next-test dates are kept.
            int id = Program.protokol.ObiectTree.AddChild(parentID, obj.name, index, obj.Typ == TreeElements.HOME ? TreeElements.Obiect : obj.Typ, obj.description, obj.nextDataTest, null);
            // When a node cannot be added its results and children are skipped.
            if (id < 0)
                return id;
            foreach (var wynik in element.wyniki)
                Program.protokol.TableAndProtocolElements.AddRow(id, wynik.Key, wynik.Value.Copy(), null);
            for (int i = 0; i < element.Children.Count; i++)
                Wklej(element.Children[i], id, i);
            return id;
        }

        #endregion

        /// <summary>
        /// Each menu item's Tag is the resource key LoadLang uses; ShortcutKeyDisplayString only
        /// shows the key text, while the keys themselves are handled in drzewo_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            drzewo = new TreeView();
            obrazki = new ImageList();
            menu = new KryptonContextMenu();
            menuDodaj = new KryptonContextMenuItem { Tag = "menuDodaj", Text = "Add object" };
            menuZmienNazwe = new KryptonContextMenuItem { Tag = "menuZmienNazwe", Text = "Rename", ShortcutKeyDisplayString = "F2" };
            menuWlasciwosci = new KryptonContextMenuItem { Tag = "menuWlasciwosci", Text = "Name and description" };
            menuUsun = new KryptonContextMenuItem { Tag = "menuUsun", Text = "Delete", ShortcutKeyDisplayString = "Del" };
            menuWGore = new KryptonContextMenuItem { Tag = "menuWGore", Text = "Move up", ShortcutKeyDisplayString = "Ctrl+Up" };
            menuWDol = new KryptonContextMenuItem { Tag = "menuWDol", Text = "Move down", ShortcutKeyDisplayString = "Ctrl+Down" };
            menuKopiuj = new KryptonContextMenuItem { Tag = "menuKopiuj", Text = "Copy structure", ShortcutKeyDisplayString = "Ctrl+C" };
            menuWklej = new KryptonContextMenuItem { Tag = "menuWklej", Text = "Paste structure", ShortcutKeyDisplayString = "Ctrl+V" };
            SuspendLayout();
            // 
            // drzewo
            // 
            drzewo.AllowDrop = true;
            drzewo.BorderStyle = BorderStyle.None;
            drzewo.Dock = DockStyle.Fill;
            drzewo.HideSelection = false;
            drzewo.ImageList = obrazki;
            drzewo.Name = "drzewo";
            drzewo.ShowNodeToolTips = true;
            drzewo.AfterSelect += drzewo_AfterSelect;
            drzewo.NodeMouseClick += drzewo_NodeMouseClick;
            drzewo.MouseUp += drzewo_MouseUp;
            drzewo.KeyDown += drzewo_KeyDown;
            drzewo.BeforeLabelEdit += drzewo_BeforeLabelEdit;
            drzewo.AfterLabelEdit += drzewo_AfterLabelEdit;
            drzewo.ItemDrag += drzewo_ItemDrag;
            drzewo.DragOver += drzewo_DragOver;
            drzewo.DragDrop += drzewo_DragDrop;
            // 
            // obrazki
            // 
            obrazki.ColorDepth = ColorDepth.Depth32Bit;
            obrazki.ImageSize = new Size(16, 16);
            // 
            // menu
            // 
            KryptonContextMenuItems pozycje1 = new KryptonContextMenuItems();
            pozycje1.Items.AddRange(new KryptonContextMenuItemBase[] { menuDodaj, menuZmienNazwe, menuWlasciwosci, menuUsun });
            KryptonContextMenuItems pozycje2 = new KryptonContextMenuItems();
            pozycje2.Items.AddRange(new KryptonContextMenuItemBase[] { menuWGore, menuWDol });
            KryptonContextMenuItems pozycje3 = new KryptonContextMenuItems();
            pozycje3.Items.AddRange(new KryptonContextMenuItemBase[] { menuKopiuj, menuWklej });
            menu.Items.AddRange(new KryptonContextMenuItemBase[] { pozycje1, new KryptonContextMenuSeparator(), pozycje2, new KryptonContextMenuSeparator(), pozycje3 });
            menu.Opening += menu_Opening;
            menuDodaj.Click += menuDodaj_Click;
            menuZmienNazwe.Click += menuZmienNazwe_Click;
            menuWlasciwosci.Click += menuWlasciwosci_Click;
            menuUsun.Click += menuUsun_Click;
            menuWGore.Click += menuWGore_Click;
            menuWDol.Click += menuWDol_Click;
            menuKopiuj.Click += menuKopiuj_Click;
            menuWklej.Click += menuWklej_Click;
            // 
            // obiektTreeView
            // 
            Controls.Add(drzewo);
            Name = "obiektTreeView";
            Size = new Size(250, 400);
            ResumeLayout(false);
        }
    }
}
