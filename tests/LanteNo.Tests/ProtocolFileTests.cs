/*
 * Drives protocol files from creation to reopening (new, save, save as, close, autosave, undo, the
 * zipped variant, XML import and upgrade of an older file), calling classProtokol and the main
 * window's methods directly. Each test runs its body inside App.Run against the shared
 * Program.protokol and releases it in a finally block with App.CloseProtocol. Three helpers are
 * used across the tests: Temp for file names, Rows for counting table rows, and AddGpsRow for
 * adding a row. NewWithObject builds the usual starting point of a fresh protocol with one object.
 * Every protocol-dependent assertion needs Program.protokol to be open.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanteNo.DastawcyDanych;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using LanteNo.KontrolkiGlowne.badania;
using Xunit;

namespace LanteNo.Tests
{
    // Protocol files: new, open, save, save as, close, autosave, undo, the zipped variant and the XML import,
    // through classProtokol and the main window's methods as the ribbon, start page and app menu call them.
    public class ProtocolFileTests
    {
        /// <summary>
        /// Puts a fresh 32-hex-digit GUID before the given name, so no two runs share a file and
        /// the extension (.sre, .esonel, .xml) stays at the end.
        /// </summary>
        static string Temp(string name) => Path.Combine(Path.GetTempPath(), "lanteno-data-" + Guid.NewGuid().ToString("N") + "-" + name);

        /// <summary>
        /// Counts the rows that belong to one tree element in the currently open protocol, so it
        /// fails if no protocol is open.
        /// </summary>
        static int Rows(TableAndElements table, long treId) => Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(table, treId);

        // As the table form's "add row" button: defaults for one row, appended with its undo text.
        static void AddGpsRow(long treId)
        {
            // ReLoadRow runs before the defaults are generated; TAB_RA and TAB_x override two of
            // the generated defaults for the single row.
            var table = new ProtocolTableGPS(treId);
            table.ReLoadRow();
            // The undo text comes from the language file with %1% replaced by the row count, which
            // the undo test expects to read "Add 1 row(s) at the end".
            table.AddDataRowToEnd(table.GenerateDefaultDataToNewRowOnEnd(1, new Dictionary<string, object> { { "TAB_RA", "10" }, { "TAB_x", 1 } }),
                Program.interfaceLang.ReadString("Undo", "AddDataRowOnEnd", "").Replace("%1%", "1"));
        }

        // New protocol as the program makes it, with its HOME object and one object under it.
        static int NewWithObject(string file)
        {
            // sre_to_val creates and opens the new protocol; AddChild puts the object under
            // element 1 at position 0 and returns its new id.
            Assert.True(Program.mainForm.sre_to_val(file));
            return Program.protokol.ObiectTree.AddChild(1, "Room 1", 0, TreeElements.Obiect, "");
        }

        [Fact]
        public void New_object_and_row_are_saved_closed_and_reopened_from_the_recent_list()
        {
            string file = Temp("p.sre");
            App.Run(() =>
            {
                try
                {
                    int room = NewWithObject(file);
                    Assert.True(room > 1);
                    // the object's table form lays out its columns, hidden ones too
                    using (var form = mainObiectBadania.UtworzFormularz(TableAndElements.TableGPS, room))
                    {
                        // The key column exists in the grid but must stay hidden, while at least
                        // one visible column has a header starting with "Ra".
                        Assert.False(form.dataGridView.Columns["TABk_1_ID"].Visible);
                        Assert.Contains(form.dataGridView.Columns.Cast<DataGridViewColumn>(), c => c.Visible && c.HeaderText.StartsWith("Ra"));
                    }
                    AddGpsRow(room);
                    Assert.Equal(1, Rows(TableAndElements.TableGPS, room));
                    // Adding a row marks the protocol modified and Save clears the flag again.
                    Assert.True(Program.protokol.isModified);
                    Program.protokol.Save();
                    Assert.False(Program.protokol.isModified);
                    Program.mainForm.ZamknijProtokol();
                    Assert.Null(Program.protokol);
                    // The working copy (the file name with "_" appended) must be gone once the
                    // protocol is closed.
                    Assert.False(File.Exists(file + "_"));

                    // Closing leaves this file first in the recently-opened list, and the reopen
                    // goes through that entry just as the start page would.
                    Assert.Equal(file, Program.bazaDanych.ListaOstatnioOtwartychGet[0].path);
                    Assert.True(Program.mainForm.OtworzProtokol(Program.bazaDanych.ListaOstatnioOtwartychGet[0].path));
                    Assert.Equal("Room 1", Program.protokol.ObiectTree.GetObjectFromTree(room).name);
                    Assert.Equal(1, Rows(TableAndElements.TableGPS, room));
                }
                finally { App.CloseProtocol(); }
            });
        }

        [Fact]
        public void Undo_list_rolls_back_rows_also_after_save_as()
        {
            string file = Temp("u.sre"), other = Temp("u2.sre");
            App.Run(() =>
            {
                try
                {
                    int room = NewWithObject(file);
                    AddGpsRow(room);
                    AddGpsRow(room);
                    // The object added by NewWithObject is itself the first undo entry, so two row
                    // additions give three entries.
                    Assert.Equal(new[] { "Add object: Room 1", "Add 1 row(s) at the end", "Add 1 row(s) at the end" }, Program.protokol.UNDOList.ToArray());
                    // Rolling back to index 1 keeps only the first entry: both rows go and the
                    // object stays.
                    Assert.True(Program.protokol.UNDORollbackTo(1));
                    Assert.Equal(0, Rows(TableAndElements.TableGPS, room));
                    Assert.Single(Program.protokol.UNDOList);

                    AddGpsRow(room);
                    // Save as switches FileName and the top of the recent list to the new file and
                    // starts an empty undo list.
                    Program.protokol.SaveAs(other);
                    Assert.Equal(other, Program.protokol.FileName);
                    Assert.Equal(other, Program.bazaDanych.ListaOstatnioOtwartychGet[0].path);
                    Assert.Empty(Program.protokol.UNDOList);
                    AddGpsRow(room);
                    Assert.Single(Program.protokol.UNDOList);
                    // Only the row added after Save as is undone, leaving the one row that existed
                    // when the file was saved.
                    Assert.True(Program.protokol.UNDORollbackLast());
                    Assert.Equal(1, Rows(TableAndElements.TableGPS, room));
                }
                finally { App.CloseProtocol(); }
                // Reads the saved file directly with SQLite after closing; COUNT(*) comes back as
                // a long, hence 1L.
                using (var c = new SQLiteConnection("Data Source=" + other + ";Version=3;", true))
                {
                    c.Open();
                    Assert.Equal(1L, new SQLiteCommand("SELECT COUNT(*) FROM TableGPS", c).ExecuteScalar());
                    Assert.Equal("Room 1", new SQLiteCommand("SELECT TRE_Name FROM Tree_SR WHERE TRE_Typ='Obiect'", c).ExecuteScalar());
                }
            });
        }

        [Fact]
        public void Open_picked_in_the_dialog_and_cancelled_at_the_save_question_keeps_the_open_protocol_on_screen()
        {
            string open = Temp("a.sre"), other = Temp("b.sre");
            App.Run(() =>
            {
                try
                {
                    NewWithObject(other);
                    Program.protokol.Save();
                    App.CloseProtocol();
                    NewWithObject(open);
                    Program.protokol.isModified = true;
                    // the user picks the other file in the open dialog, then cancels the question to save this one
                    var timer = new Timer { Interval = 300 };
                    timer.Tick += (s, e) =>
                    {
                        // ToList takes a snapshot because clicking a button closes a form and
                        // changes Application.OpenForms mid-loop.
                        foreach (Form okno in Application.OpenForms.Cast<Form>().ToList())
                        {
                            List<Control> all = new List<Control>();
                            // Collects every nested control of the window recursively, since the
                            // combo box and buttons can sit inside panels.
                            void Search(Control c) { foreach (Control k in c.Controls) { all.Add(k); Search(k); } }
                            Search(okno);
                            bool dialog = okno.GetType().Name == "DialogForm";
                            if (dialog)
                                all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = other;
                            else if (okno.GetType().Name != "MessageBoxForm") continue;
                            // In the open dialog the test clicks Open; in the save question it
                            // clicks Cancel. Any other form has already been skipped.
                            all.OfType<Button>().First(b => b.Text == (dialog ? "Open" : "Cancel")).PerformClick();
                        }
                    };
                    timer.Start();
                    // Cancelling the save question must make the whole open fail.
                    Assert.False(Program.mainForm.OtworzProtokol(null));
                    timer.Dispose();
                    Assert.Equal(open, Program.protokol.FileName);
                    // The start page must not have replaced the protocol view.
                    Assert.DoesNotContain(Program.mainForm.Controls.Cast<Control>(), c => c is KontrolkiGlowne.startControlClass);
                }
                finally { App.CloseProtocol(); }
            });
        }

        [Fact]
        public void Close_saves_the_working_copy_only_when_asked_and_autosave_saves_when_idle()
        {
            string file = Temp("c.sre");
            App.Run(() =>
            {
                var setting = Program.bazaDanych.userProgramSetting;
                var autoSave = DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.AutoSaveInterval;
                // Keeps the user's autosave setting (read with a default of -1) so the finally
                // block can put it back.
                int before = setting.GetValue(autoSave, -1);
                var main = typeof(MainFormClass);
                try
                {
                    int room = NewWithObject(file);
                    Program.protokol.Save();
                    AddGpsRow(room);
                    // Close(false) discards the row added after the save and deletes the working
                    // copy; the reopen below then finds 0 rows.
                    Program.protokol.Close(false);
                    Program.protokol = null;
                    Assert.False(File.Exists(file + "_"));

                    // With an autosave setting of 1 the test expects the main window's private
                    // timer1 to run at 60000 ms after opening.
                    setting.SetValue(autoSave, 1);
                    Assert.True(Program.mainForm.OtworzProtokol(file));
                    var timer = (Timer)main.GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program.mainForm);
                    Assert.True(timer.Enabled);
                    Assert.Equal(60000, timer.Interval);
                    Assert.Equal(0, Rows(TableAndElements.TableGPS, room));
                    AddGpsRow(room);
                    // Calls the private idle handler through reflection, as the message loop
                    // would, and expects it to save the pending row.
                    main.GetMethod("Application_Idle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Program.mainForm, new object[] { null, EventArgs.Empty });
                    Assert.False(Program.protokol.isModified);
                    AddGpsRow(room);
                    // Close(true) saves the second row, so the reopen counts 2.
                    Program.protokol.Close(true);
                    Program.protokol = null;

                    Assert.True(Program.mainForm.OtworzProtokol(file));
                    Assert.Equal(2, Rows(TableAndElements.TableGPS, room));
                }
                finally
                {
                    setting.SetValue(autoSave, before);
                    App.CloseProtocol();
                }
            });
        }

        [Fact]
        public void New_protocol_starts_the_autosave_timer()
        {
            string file = Temp("n.sre");
            App.Run(() =>
            {
                var setting = Program.bazaDanych.userProgramSetting;
                var autoSave = DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.AutoSaveInterval;
                int before = setting.GetValue(autoSave, -1);
                var timer = (Timer)typeof(MainFormClass).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program.mainForm);
                try
                {
                    setting.SetValue(autoSave, 1);
                    // The timer is switched off first, so Enabled being true afterwards can only
                    // come from CreateNew.
                    timer.Enabled = false;
                    Assert.True(Program.mainForm.CreateNew(file, true));
                    Assert.True(timer.Enabled);
                    Assert.Equal(60000, timer.Interval);
                }
                finally
                {
                    setting.SetValue(autoSave, before);
                    App.CloseProtocol();
                }
            });
        }

        [Fact]
        public void Zipped_protocol_opens_from_its_temp_folder_and_is_zipped_again_on_save_and_close()
        {
            string sre = Temp("z.sre"), zipped = Temp("z.esonel");
            App.Run(() =>
            {
                try
                {
                    int room = NewWithObject(sre);
                    Program.protokol.Save();
                    App.CloseProtocol();
                    // a plain protocol under the zipped name goes into the temp folder as it is
                    File.Copy(sre, zipped);
                    Assert.True(Program.mainForm.OtworzProtokol(zipped));
                    Assert.True(Program.protokol.IsEsonel);
                    Assert.Equal(zipped, Program.protokol.OriginalFileName);
                    // The working file lives under the temp path while OriginalFileName keeps the
                    // name the user opened.
                    Assert.StartsWith(Path.GetTempPath(), Program.protokol.FileName);
                    AddGpsRow(room);
                    Program.protokol.Save();
                    AddGpsRow(room);
                    Program.protokol.Close(true);
                    Program.protokol = null;
                    // After Close(true) the file at the zipped name starts with "PK", the ZIP
                    // signature, so it was packed again.
                    Assert.Equal("PK", new string(File.ReadAllBytes(zipped).Take(2).Select(b => (char)b).ToArray()));

                    Assert.True(Program.mainForm.OtworzProtokol(zipped));
                    // The temp folder holds exactly these three files; names ending in "_" are
                    // working copies and are left out of the comparison.
                    Assert.Equal(new[] { "data.mdb", "esonel.esonel", "lock.mdb" },
                        Directory.GetFiles(Path.GetDirectoryName(Program.protokol.FileName)).Select(Path.GetFileName).Where(n => !n.EndsWith("_")).OrderBy(n => n).ToArray());
                    Assert.Equal(2, Rows(TableAndElements.TableGPS, room));

                    // Save as: a new zipped name keeps the unsaved row, a plain name is a plain protocol
                    string zipped2 = Temp("z2.esonel"), plain = Temp("z3.sre");
                    AddGpsRow(room);
                    // The row added before Save as to a new zipped name is in that new file: 2
                    // saved rows plus 1 gives 3.
                    Program.protokol.SaveAs(zipped2);
                    App.CloseProtocol();
                    Assert.True(Program.mainForm.OtworzProtokol(zipped2));
                    Assert.Equal(3, Rows(TableAndElements.TableGPS, room));
                    Program.protokol.SaveAs(plain);
                    App.CloseProtocol();
                    // Saving as a .sre name writes a plain database, whose header starts with
                    // "SQLite".
                    Assert.Equal("SQLite", new string(File.ReadAllBytes(plain).Take(6).Select(b => (char)b).ToArray()));
                }
                finally { App.CloseProtocol(); }
            });
        }

        [Fact]
        public void Xml_import_builds_the_tree_its_circuit_rows_and_the_customer()
        {
            string xml = Temp("i.xml"), bad = Temp("bad.xml"), file = Temp("i.sre");
            File.WriteAllText(xml,
                "<EXPORT version=\"1\" program=\"x\" date=\"2025-01-01\" author=\"a\" lang=\"EN\">" +
                "<CUSTOMER id=\"K7\" name=\"ACME\" address=\"Main St 1\" zipcode=\"00-001\" city=\"Town\" phone=\"123\" fax=\"\" email=\"a@b.c\"><PROJECT name=\"P\">" +
                "<SUPPLY_METER id=\"M1\" circuit_id=\"Meter 1\" Name=\"Supply\"><DISTRIBUTIONCABINET id=\"DB1\" Name=\"Board 1\" Comment=\"main\">" +
                "<CIRCUIT id=\"F1\" Name=\"Lights\" Comment=\"hall\" characteristic=\"B\" typeofconduction=\"YDY\" numberofconduction=\"3\" crosssection=\"1.5\" nominalcurrent=\"10\"/>" +
                "<RCD id=\"R1\" Name=\"RCD 1\" Characteristic=\"A\" nominalcurrent=\"40\" nominalfaultcurrent=\"30\"/>" +
                "</DISTRIBUTIONCABINET></SUPPLY_METER></PROJECT></CUSTOMER></EXPORT>");
            // An export whose CUSTOMER element is empty must give no import path and the "empty"
            // answer.
            File.WriteAllText(bad, "<EXPORT version=\"1\"><CUSTOMER/></EXPORT>");
            App.Run(() =>
            {
                var wrong = new ImportXLMFile(bad, Program.Lang);
                Assert.Null(wrong.ImportVALPath);
                Assert.Equal(ImportXLMFile.AnswerForQuestion.empty, wrong.Answer);

                var import = new ImportXLMFile(xml, Program.Lang);
                Assert.NotNull(import.ImportVALPath);
                // The import writes its own protocol file; the test copies it under a temp name
                // before opening it.
                File.Copy(import.ImportVALPath, file);
                try
                {
                    Assert.True(Program.mainForm.OtworzProtokol(file));
                    var tree = Program.protokol.ObiectTree;
                    // The meter node takes its text from circuit_id, not from its Name attribute.
                    Assert.Equal(new[] { "Meter 1" }, tree.GetNodsChildFor(0).Select(n => n.Text).ToArray());
                    // As asserted, the board, circuit and RCD get tree ids 2, 3 and 4; the board's
                    // children keep document order.
                    Assert.Equal(new[] { "Lights", "RCD 1" }, tree.GetNodsChildFor(2).Select(n => n.Text).ToArray());
                    Assert.Equal("hall", tree.GetObjectFromTree(3).description);
                    Assert.Equal(1, Rows(TableAndElements.TableH, 3));
                    // The RCD row joins nominal current and characteristic as 40\A (the C# literal
                    // escapes the backslash).
                    Assert.Equal("40\\A", Program.protokol.ExecuteScalar(new SQLiteCommand("SELECT TAB_InArt FROM TableH WHERE TAB_TreID=4")));
                    Assert.Equal("ACME", Program.protokol.ExecuteScalar(new SQLiteCommand("SELECT SET_Value FROM SettingShortString WHERE SET_Key='ProtocolClassMainSettings.Customer'")));
                    // The imported protocol carries the current default settings version.
                    Assert.Equal(Program.bazaDanych.defaultProtocolSetting.VersionSettin.ToString(),
                        Program.protokol.ExecuteScalar(new SQLiteCommand("SELECT SET_Value FROM Settings_SrePlus WHERE SET_Key='VersionSettin'")));
                }
                finally { App.CloseProtocol(); }
            });
        }

        [Fact]
        public void Older_protocol_is_brought_up_to_date_keeping_the_users_column_settings_and_every_row()
        {
            string file = Temp("old.sre");
            App.Run(() =>
            {
                try
                {
                    Assert.True(Program.mainForm.sre_to_val(file));
                    // as an older protocol: a widened column, PV readings in one column, a deleted row
                    Program.protokol.ustawienia.SetValue("TableR32.TAB_Symbol.width", "33");
                    Program.protokol.ustawienia.SetValue("VersionSettin", "18");
                    Program.protokol.ExecuteNonQuery(new SQLiteCommand("CREATE TABLE TableR32 (TABk_1_ID INTEGER PRIMARY KEY, TAB_RisoPV TEXT, TAB_Ris TEXT, TAB_RaPV TEXT)"));
                    // Rows 1 and 3 leave a gap where row 2 was deleted; row 3 is a "Minus"
                    // reading.
                    Program.protokol.ExecuteNonQuery(new SQLiteCommand("INSERT INTO TableR32 VALUES (1, '1', 'Plus', '>2'), (3, '3', 'Minus', '>2')"));
                    Program.protokol.Save();
                    App.CloseProtocol();

                    Assert.True(Program.mainForm.OtworzProtokol(file));
                    Assert.Equal("33", Program.protokol.ustawienia.GetValue("TableR32.TAB_Symbol.width"));
                    // The upgrade is expected to move row 3's TAB_RisoPV value into
                    // TAB_RisPVMINUS, keep the widened column setting, and rewrite '>2' in
                    // TAB_RaPV as '>2000000'.
                    Assert.Equal("3", Program.protokol.ExecuteScalar(new SQLiteCommand("SELECT TAB_RisPVMINUS FROM TableR32 WHERE TABk_1_ID=3")));
                    Assert.Equal(">2000000", Program.protokol.ExecuteScalar(new SQLiteCommand("SELECT TAB_RaPV FROM TableR32 WHERE TABk_1_ID=3")));
                }
                finally { App.CloseProtocol(); }
            });
        }

        [Fact]
        public void Tree_move_into_another_object_and_property_edit_keep_order_and_next_test_date()
        {
            string file = Temp("t.sre");
            App.Run(() =>
            {
                try
                {
                    Assert.True(Program.mainForm.sre_to_val(file));
                    var tree = Program.protokol.ObiectTree;
                    // The third argument is the position among siblings, and A also gets a
                    // next-test date that the rename below must keep.
                    int a = tree.AddChild(1, "A", 0, TreeElements.Obiect, "", "2030-01-01");
                    int b = tree.AddChild(1, "B", 1, TreeElements.Obiect, "");
                    tree.AddChild(1, "C", 2, TreeElements.Obiect, "");
                    tree.AddChild(b, "B1", 0, TreeElements.Obiect, "");

                    Assert.True(tree.EditMainPropertyChild(a, "A2", "desc", TreeElements.Obiect));
                    Assert.Equal("2030-01-01", tree.GetNextDataTestFromTree(a));

                    // as the tree view's drag and drop: A onto B, at the end of B's objects
                    TreeNode home = tree.GetNode(1);
                    home.Nodes.AddRange(tree.GetNodsChildFor(1));
                    TreeNode target = home.Nodes[b.ToString()];
                    target.Nodes.AddRange(tree.GetNodsChildFor(b));
                    // Index target.Nodes.Count places A after B's existing child B1.
                    tree.moveTo(home.Nodes[a.ToString()], target, target.Nodes.Count);

                    // Positions are renumbered on both sides: HOME closes the gap left by A, and
                    // A, now named A2, becomes B's second child.
                    Assert.Equal(new[] { "B:0", "C:1" }, tree.GetNodsChildFor(1).Select(n => n.Text + ":" + ((ProtocolClassTree.TreeObject)n.Tag).No).ToArray());
                    Assert.Equal(new[] { "B1:0", "A2:1" }, tree.GetNodsChildFor(b).Select(n => n.Text + ":" + ((ProtocolClassTree.TreeObject)n.Tag).No).ToArray());
                }
                finally { App.CloseProtocol(); }
            });
        }
    }
}
