/*
 * Hosts a grid-based editor for one protocol table and keeps the grid's columns, rows, styling,
 * zoom and header painting in line with protocolTable. initialiseControl builds the style,
 * restores saved panel and zoom settings, loads columns and rows, shows the edit tab and, outside
 * the designer, registers for data; Zamknij unregisters, closes the tab and saves those settings
 * again. LoadData and RefreshTableData rebuild the rows from the count that protocolTable reports,
 * and LoadData keeps the user's current cell and scroll position across the rebuild. The painting
 * helpers draw column headers, including stacked bands spanning neighbouring columns, and row
 * headers with status icons. The static TransformEsonelToOldFormat adds a second set of key names
 * to measurement records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using BraroRa.Wydruki;
using LanteNo;
using LanteNo.DastawcyDanych;
using LanteNo.DastawcyDanych.BazaDanych;
using LanteNo.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using lanteNo.resource;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
	internal partial class parentTableForm : childUserControl
	{
		private IContainer components;

		private ButtonSpecHeaderGroup buttonSpecHeaderGroup1;

		private ButtonSpecHeaderGroup buttonSpecHeaderGroup2;

		protected KryptonHeaderGroup PanelGorny;

		protected KryptonHeaderGroup kryptonHeaderGroup2;

		private KryptonGroup MainGroup;

		private Timer opuzniacz;

		internal DataGridViewPE5 dataGridView;

		private KryptonPanel kryptonPanel1;

		private KryptonTrackBar trackBarZoom;

		private KryptonButton buttonZoomPlus;

		private KryptonButton buttonZoomMinus;

		private KryptonButton buttonZoom1;

		private KryptonGroup kryptonGroup1;

		private KryptonLabel kryptonLabel1;

		protected ButtonSpecHeaderGroup buttonSaveChangePanelGorny;

		protected ButtonSpecHeaderGroup buttonCancelChangePanelGorny;

		private KryptonContextMenu parentTableFormDataGridViewcontextMenu;

		private KryptonContextMenuItems kryptonContextMenuItems1;

		private KryptonContextMenuItem contexMenuCopy;

		private KryptonContextMenuItem contextMenuCut;

		private KryptonContextMenuItem contextMenuPast;

		private KryptonContextMenuItem contextMenuDelete;

		private KryptonContextMenuSeparator kryptonContextMenuSeparator1;

		private KryptonContextMenuItems kryptonContextMenuItems2;

		private KryptonContextMenuItem contextMenuDouble;

		private KryptonContextMenuItems kryptonContextMenuItems3;

		private KryptonContextMenuItem contextMenuDoubleMany;

		private KryptonContextMenuItem contextMenuDoubleOnEnd;

		private KryptonContextMenuItem contextMenuDoubleOnEndMany;

		private KryptonContextMenuSeparator kryptonContextMenuSeparator2;

		private KryptonContextMenuItems kryptonContextMenuItems4;

		private KryptonContextMenuItem contextMenuUp;

		private KryptonContextMenuItem contextMenuDown;

		private KryptonContextMenuItems kryptonContextMenuItems5;

		private KryptonContextMenuItem contextMenuRenumerateRow;

		private KryptonContextMenuSeparator kryptonContextMenuSeparator3;

		/// <summary>
		/// Loaded once in the static constructor and shared by every instance; PaintNaglowekWiersza
		/// draws them as 16x16 row-header icons.
		/// </summary>
		private static Image warning16;

		private static Image meter16;

		private static Image ss16;

		/// <summary>
		/// Built by SetStyl from the protocol type; SetStylDataGridView takes header and cell fonts
		/// and colours from it.
		/// </summary>
		protected TableStylSetting ustawieniaStylu;

		/// <summary>
		/// Must be assigned before initialiseControl runs, because SetStyl and LoadControlsSetting
		/// read its TypProtokolu, and the grid gets its row count from it.
		/// </summary>
		internal ProtocolTableBase protocolTable;

		protected warunkiOgolne kontrolkaWarunkowOgolnych;

		/// <summary>
		/// Set in the constructor; while true, initialiseControl skips registering as a data
		/// receiver.
		/// </summary>
		private bool designTime;

		protected bool isTableR37;

		protected int multiHeaderLineCount = 1;

		protected classPunktyPomiarowe.enumFiltryPunktowPomirowych filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.All;

		/// <summary>
		/// Scale factor applied to font sizes and passed to LoadColumns; saved and restored per
		/// protocol type.
		/// </summary>
		protected float zoom = 1f;

		internal classPunktyPomiarowe.enumFiltryPunktowPomirowych FiltrPunktowPomiarowych => filtrPunktowPomiarowych;

		static parentTableForm()
		{
			warning16 = Zasoby.LoadImage("Other.remark1_16.png");
			meter16 = Zasoby.LoadImage("Other.meter_16.png");
			ss16 = Zasoby.LoadImage("Other.ss_16.png");
		}

		public parentTableForm()
		{
			InitializeComponent();
			base.DoubleBuffered = false;
			designTime = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
		}

		/// <summary>
		/// Order matters: the style and saved settings are applied before the data is loaded, and
		/// data registration comes last, after the grid is filled.
		/// </summary>
		protected void initialiseControl()
		{
			SetStyl();
			LoadControlsSetting();
			LoadData();
			Program.mainForm.ShowZakladkaEditProtocolTable(this);
			if (!designTime)
			{
				ZalogujSieJakoOdbiorcaDanych();
			}
		}

		/// <summary>
		/// Font sizes are multiplied by zoom, e.g. a 10 pt header font at zoom 1.5 becomes 15 pt.
		/// Selected cells swap the normal text and background colours, so a selection shows
		/// inverted, while header selection colours equal the normal ones, so headers do not change
		/// when selected.
		/// </summary>
		protected virtual void SetStylDataGridView()
		{
			dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
			dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			if (dataGridView.Columns.Count > 0) // Mono: 0 columns give a height of 0, which it refuses
				dataGridView.AutoResizeColumnHeadersHeight();
			dataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(ustawieniaStylu.CzcionkaNaglowka.Name, ustawieniaStylu.CzcionkaNaglowka.Size * zoom, ustawieniaStylu.CzcionkaNaglowka.Style);
			dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = ustawieniaStylu.KolorNaglowkaText;
			dataGridView.ColumnHeadersDefaultCellStyle.BackColor = ustawieniaStylu.KolorNagowkaTlo;
			dataGridView.ColumnHeadersDefaultCellStyle.SelectionForeColor = ustawieniaStylu.KolorNaglowkaText;
			dataGridView.ColumnHeadersDefaultCellStyle.SelectionBackColor = ustawieniaStylu.KolorNagowkaTlo;
			dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
			dataGridView.DefaultCellStyle.Font = new Font(ustawieniaStylu.CzcionkaPomiarow.Name, ustawieniaStylu.CzcionkaPomiarow.Size * zoom, ustawieniaStylu.CzcionkaPomiarow.Style);
			dataGridView.DefaultCellStyle.ForeColor = ustawieniaStylu.KolorPomiarowTextOK;
			dataGridView.DefaultCellStyle.BackColor = ustawieniaStylu.KolorPomiarowTloOK;
			dataGridView.DefaultCellStyle.SelectionForeColor = ustawieniaStylu.KolorPomiarowTloOK;
			dataGridView.DefaultCellStyle.SelectionBackColor = ustawieniaStylu.KolorPomiarowTextOK;
		}

		/// <summary>
		/// Empty here; subclasses can override it to adjust ustawieniaStylu after it is built and
		/// before it is applied to the grid.
		/// </summary>
		protected virtual void SetPoprawkiNaStyl()
		{
		}

		protected void SetStyl()
		{
			ustawieniaStylu = new TableStylSetting(protocolTable.TypProtokolu, false, Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.UseUserPrintStyle, false));
			SetPoprawkiNaStyl();
			SetStylDataGridView();
		}

		/// <summary>
		/// Reloads the columns, then adds RowCount blank rows; Rows.Add(count) throws for a count
		/// below 1, hence the check. The selection handler is then called directly to refresh
		/// whatever depends on the selection, and the number column is frozen so it stays in view
		/// while scrolling sideways.
		/// </summary>
		public override void UpdateColumnListAndConfig()
		{
			Program.protokol.TableAndProtocolElements.LoadColumns(dataGridView, protocolTable, zoom);
			if (protocolTable.RowCount > 0)
			{
				dataGridView.Rows.Add(protocolTable.RowCount);
			}
			kryptonDataGridView1_SelectionChanged(null, null);
			if (dataGridView.Columns.Contains(protocolTable.SpecyficzneKolumny.ColumnNo))
			{
				dataGridView.Columns[protocolTable.SpecyficzneKolumny.ColumnNo].Frozen = true;
			}
		}

		/// <summary>
		/// Saves the current cell and first visible cell as (column, row) points, detaches the
		/// selection handlers so that clearing and re-adding rows does not fire them, rebuilds,
		/// then puts both positions back. A saved cell at column 0, row 0 equals Point.Empty and is
		/// not restored.
		/// </summary>
		public override void LoadData()
		{
			Point aktualnaPozycja = Point.Empty;
			Point pierwszaWidoczna = Point.Empty;
			if (dataGridView.CurrentCell != null)
			{
				aktualnaPozycja = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
			}
			if (dataGridView.FirstDisplayedCell != null)
			{
				pierwszaWidoczna = new Point(dataGridView.FirstDisplayedCell.ColumnIndex, dataGridView.FirstDisplayedCell.RowIndex);
			}
			dataGridView.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
			dataGridView.CurrentCellChanged -= dataGridView_CurrentCellChanged;
			Program.protokol.TableAndProtocolElements.LoadColumns(dataGridView, protocolTable, zoom);
			ColumnRowInfoEnable(Program.bazaDanych.userProgramSetting.showInfoRowEnable);
			kontrolkaWarunkowOgolnych?.PrepareLabelParameter(protocolTable.columnOptions);
			RefreshTableData();
			if (dataGridView.Rows.Count > 0)
			{
				if (aktualnaPozycja != Point.Empty)
				{
					if (dataGridView.Rows.Count <= aktualnaPozycja.Y)
					{
						// Clamps to the last row, e.g. 12 rows and a saved row 15 gives row 11.
						aktualnaPozycja.Y = dataGridView.Rows.Count - 1;
					}
					if (dataGridView.Columns.Count <= aktualnaPozycja.X || !dataGridView.Columns[aktualnaPozycja.X].Visible)
					{
						// If the saved column no longer exists or is hidden, the column of the
						// first displayed cell is used instead.
						aktualnaPozycja.X = dataGridView.FirstDisplayedCell.ColumnIndex;
					}
					dataGridView.CurrentCell = dataGridView.Rows[aktualnaPozycja.Y].Cells[aktualnaPozycja.X];
				}
				if (pierwszaWidoczna != Point.Empty)
				{
					if (dataGridView.Rows.Count <= pierwszaWidoczna.Y)
					{
						// Scrolls to ten rows before the end, e.g. 25 rows and a saved row 30
						// gives row 15; with 4 rows this gives -6, which the next check raises to
						// 0.
						pierwszaWidoczna.Y = dataGridView.Rows.Count - 10;
					}
					if (pierwszaWidoczna.Y < 0)
					{
						pierwszaWidoczna.Y = 0;
					}
					if (dataGridView.Columns.Count <= pierwszaWidoczna.X || !dataGridView.Columns[pierwszaWidoczna.X].Visible)
					{
						pierwszaWidoczna.X = dataGridView.FirstDisplayedCell.ColumnIndex;
					}
					dataGridView.FirstDisplayedCell = dataGridView.Rows[pierwszaWidoczna.Y].Cells[pierwszaWidoczna.X];
				}
			}
			// Handlers are attached again and then called once by hand, because the restored
			// position was set while they were detached.
			dataGridView.SelectionChanged += kryptonDataGridView1_SelectionChanged;
			dataGridView.CurrentCellChanged += dataGridView_CurrentCellChanged;
			kryptonDataGridView1_SelectionChanged(null, null);
			dataGridView_CurrentCellChanged(null, null);
			if (dataGridView.Columns.Contains(protocolTable.SpecyficzneKolumny.ColumnNo))
			{
				dataGridView.Columns[protocolTable.SpecyficzneKolumny.ColumnNo].Frozen = true;
			}
		}

		internal override void ReloadLang()
		{
			Program.interfaceLang.WczytajAutoDlaKontenera(base.Controls, false, Name);
			Program.interfaceLang.ReadKryptonContextMenu(parentTableFormDataGridViewcontextMenu);
		}

		/// <summary>
		/// Rebuilds the rows from the count returned by ReLoadRow; a count of zero leaves the grid
		/// empty, because Rows.Add(count) rejects counts below 1. Layout is suspended so the clear
		/// and the bulk add lay out only once.
		/// </summary>
		internal void RefreshTableData()
		{
			dataGridView.SuspendLayout();
			dataGridView.Rows.Clear();
			int iloscWierszy = protocolTable.ReLoadRow();
			if (iloscWierszy > 0)
			{
				dataGridView.Rows.Add(iloscWierszy);
			}
			dataGridView.ResumeLayout();
		}

		/// <summary>
		/// Unregisters from data first, then closes the edit tab and saves the panel and control
		/// settings for the next time this protocol type is opened.
		/// </summary>
		public override void Zamknij()
		{
			WylogujSieJakoOdbiorcaDanych();
			Program.mainForm.CloseZakladkaEditionProtocolTable();
			SavePanelGorny();
			SaveControlsSetting();
		}

		private void LoadControlsSetting()
		{
			// Keys are the protocol type name plus a suffix, so each protocol type keeps its own
			// state. The stored string is the Collapsed state, written by SaveControlsSetting and
			// compared here with bool.TrueString; a missing key gives FalseString, so the panel
			// starts expanded.
			PanelGorny.Collapsed = Program.bazaDanych.userProgramSetting.GetValue(protocolTable.TypProtokolu.ToString() + ".PanelGorny.Expand", bool.FalseString) == bool.TrueString;
			SetZoom(Program.bazaDanych.userProgramSetting.GetFloatValue(protocolTable.TypProtokolu.ToString() + ".ZoomValue", 1f));
		}

		private void SaveControlsSetting()
		{
			Program.bazaDanych.userProgramSetting.SetValue(protocolTable.TypProtokolu.ToString() + ".PanelGorny.Expand", PanelGorny.Collapsed.ToString());
			// Written with ToString and read back by GetFloatValue with a default of 1.
			Program.bazaDanych.userProgramSetting.SetValue(protocolTable.TypProtokolu.ToString() + ".ZoomValue", zoom.ToString());
		}

		/// <summary>
		/// Only columns whose Tag is a ColumnSetup are tracked. An undo point is created before the
		/// new width is stored, so the resize can be undone, and the setup is saved per protocol
		/// type.
		/// </summary>
		private void dataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (e.Column.Tag is ColumnSetup)
			{
				Cursor = Cursors.WaitCursor;
				string undoText = Program.interfaceLang.ReadString("Undo", "ResizeColumn", "ResizeColumn");
				Program.protokol.UNDOSetNewPoint(undoText, true);
				((ColumnSetup)e.Column.Tag).width = e.Column.Width;
				Program.protokol.ustawienia.SetColumnSetup(protocolTable.TypProtokolu, (ColumnSetup)e.Column.Tag);
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// A width of 85 leaves room for the icons and info text drawn in the row header; 18 is
		/// below the 20-pixel limit in PaintNaglowekWiersza, so only the remarks icon is drawn.
		/// </summary>
		internal void ColumnRowInfoEnable(bool show)
		{
			if (show)
			{
				dataGridView.SuspendLayout();
				dataGridView.RowHeadersWidth = 85;
				dataGridView.ResumeLayout();
			}
			else
			{
				dataGridView.SuspendLayout();
				dataGridView.RowHeadersWidth = 18;
				dataGridView.ResumeLayout();
			}
		}

		/// <summary>
		/// Changes each record in place and returns the same list. New keys are first collected in
		/// nowe and merged after the field loop, because adding to a dictionary while enumerating
		/// it throws. Source fields are kept, and each produced key must not already be in the
		/// record, or Dictionary.Add throws.
		/// </summary>
		public static List<Dictionary<string, string>> TransformEsonelToOldFormat(List<Dictionary<string, string>> data, LanteNo.DastawcyDanych.Protocol.TableAndElements metadata)
		{
			bool bezTypuTabeli = metadata == LanteNo.DastawcyDanych.Protocol.TableAndElements.NoTableTyp;
			// For TableR34 every record counts as a Uoc measurement; for NoTableTyp this is
			// decided per record by its Function value. Fields enumerated before FUNCTION see the
			// earlier value.
			bool pomiarUoc = metadata == LanteNo.DastawcyDanych.Protocol.TableAndElements.TableR34;
			foreach (Dictionary<string, string> datum in data)
			{
				string key = string.Empty;
				Dictionary<string, string> nowe = new Dictionary<string, string>();
				foreach (KeyValuePair<string, string> pole in datum)
				{
					// Field names are matched in upper case, but the inner switches compare
					// pole.Key exactly, e.g. "Re" and "Ub".
					switch (pole.Key.ToUpperInvariant())
					{
					case "FUNCTION":
						key = "MIE_Function";
						if (bezTypuTabeli)
						{
							pomiarUoc = pole.Value == "Uoc";
						}
						break;
					case "LOOPIK":
						key = "MIE_ZLN_IK";
						break;
					case "LOOPZ":
						key = "MIE_ZLN_ZLN";
						break;
					case "LOOPR":
						key = "MIE_ZLN_R";
						break;
					case "RE":
					case "UB":
					case "IA":
					case "TA":
					case "TAI":
					{
						datum.TryGetValue("RcdWaveOptions", out var rodzajFali);
						datum.TryGetValue("RcdMeasureType", out var rodzajPomiaru);
						// A timing measurement picks its key from the multiplier, e.g.
						// RcdMeasureType "tAMul2" gives "RCDAuto_ta2_"; Re and Ub always go to the
						// else branch.
						if (rodzajPomiaru?.StartsWith("tA") == true && pole.Key != "Re" && pole.Key != "Ub")
						{
							switch (rodzajPomiaru)
							{
							case "tAMul0_5":
								key = "RCDAuto_ta05_";
								break;
							case "tAMul1":
								key = "RCDAuto_ta1_";
								break;
							case "tAMul2":
								key = "RCDAuto_ta2_";
								break;
							case "tAMul5":
								key = "RCDAuto_ta5_";
								break;
							case "tAMul10":
								key = "RCDAuto_ta10_";
								break;
							case "tAMul33":
								key = "RCDAuto_ta33_";
								break;
							case "tAMul50":
								key = "RCDAuto_ta50_";
								break;
							}
						}
						else
						{
							switch (pole.Key)
							{
							case "IA":
								key = "RCDAuto_ia_";
								break;
							case "tAI":
								key = "RCDAuto_ta1_";
								break;
							case "Re":
								key = "MIE_RCD_RE";
								break;
							case "Ub":
								key = "MIE_RCD_UB";
								break;
							}
						}
						// Appends the wave shape, e.g. "RCDAuto_ta2_" with "SinOneDirectionPlus"
						// becomes "RCDAuto_ta2_PulsePlus"; a wave value not listed adds nothing.
						if (pole.Key != "Ub" && pole.Key != "Re")
						{
							switch (rodzajFali)
							{
							case "SinMinus":
								key += "SinMinus";
								break;
							case "SinPlus":
								key += "SinPlus";
								break;
							case "SinOneDirectionPlus":
								key += "PulsePlus";
								break;
							case "SinOneDirectionMinus":
								key += "PulseMinus";
								break;
							case "DcPlus":
								key += "DCPlus";
								break;
							case "DcMinus":
								key += "DCMinus";
								break;
							}
						}
						// These shared RCD fields are added only once per record, however many RCD
						// fields it has. The "Idn_" prefix is removed, and breaker types are
						// turned into bracket codes; other breaker values pass through unchanged.
						if (!nowe.ContainsKey("MIE_RCD_IDN"))
						{
							datum.TryGetValue("RcdIdnOptions", out var idn);
							nowe.Add("MIE_RCD_IDN", idn?.Replace("Idn_", ""));
						}
						if (!nowe.ContainsKey("MIE_RCD_TYPE"))
						{
							datum.TryGetValue("RcdBreakerTypeOptions", out var typWylacznika);
							switch (typWylacznika)
							{
							case "GeneralPurpose":
								typWylacznika = "[]";
								break;
							case "ShortTime":
								typWylacznika = "[K]";
								break;
							case "Selective":
								typWylacznika = "[S]";
								break;
							}
							nowe.Add("MIE_RCD_TYPE", typWylacznika);
						}
						if (!nowe.ContainsKey("RCDAuto_results.%.RCD_EV_STANDARD"))
						{
							datum.TryGetValue("RcdNorm", out var norma);
							nowe.Add("RCDAuto_results.%.RCD_EV_STANDARD", norma);
						}
						break;
					}
					case "RCONT":
						key = "MIE_RCONT_R";
						break;
					case "EPARPP":
					case "RISOONEPAIR":
					{
						// The pair comes from RisoPairName with its dashes removed, e.g. "L1-PE"
						// becomes "L1PE", or else from EvseRisoMeasureType with its first three
						// characters dropped, e.g. "OutL1N" becomes "L1N". If neither is present,
						// the generic insulation key is used.
						if (datum.TryGetValue("RisoPairName", out var para))
						{
							para = para.Replace("-", (string)null);
						}
						else if (datum.TryGetValue("EvseRisoMeasureType", out para))
						{
							para = para.Substring("Out".Length);
						}
						if (para == null)
						{
							key = "MIE_RISO_RISO";
						}
						else
						{
							// Both orders of a pair map to the same key, e.g. "L1N" and "NL1" both
							// give MIE_RISO_R1N.
							switch (para.ToUpperInvariant())
							{
							case "L2L1":
							case "L1L2":
								key = "MIE_RISO_R12";
								break;
							case "NL1":
							case "L1N":
								key = "MIE_RISO_R1N";
								break;
							case "L1PE":
							case "PEL1":
								key = "MIE_RISO_R1PE";
								break;
							case "L2L3":
							case "L3L2":
								key = "MIE_RISO_R23";
								break;
							case "NL2":
							case "L2N":
								key = "MIE_RISO_R2N";
								break;
							case "L2PE":
							case "PEL2":
								key = "MIE_RISO_R2PE";
								break;
							case "L1L3":
							case "L3L1":
								key = "MIE_RISO_R31";
								break;
							case "NL3":
							case "L3N":
								key = "MIE_RISO_R3N";
								break;
							case "PEL3":
							case "L3PE":
								key = "MIE_RISO_R3PE";
								break;
							case "PEN":
							case "NPE":
								key = "MIE_RISO_RPEN";
								break;
							default:
								// The unknown pair is written to the console and the field is
								// skipped without adding a key.
								Console.WriteLine("Unsupported pair : " + para);
								continue;
							}
						}
						break;
					}
					case "RISOL1L2":
						key = "MIE_RISO_R12";
						break;
					case "RISOL2L3":
						key = "MIE_RISO_R23";
						break;
					case "RISOL3L1":
						key = "MIE_RISO_R31";
						break;
					case "RISOL1N":
						key = "MIE_RISO_R1N";
						break;
					case "RISOL2N":
						key = "MIE_RISO_R2N";
						break;
					case "RISOL3N":
						key = "MIE_RISO_R3N";
						break;
					case "RISONPE":
						key = "MIE_RISO_RPEN";
						break;
					case "RISOL1PE":
						key = "MIE_RISO_R1PE";
						break;
					case "RISOL2PE":
						key = "MIE_RISO_R2PE";
						break;
					case "RISOL3PE":
						key = "MIE_RISO_R3PE";
						break;
					case "RISOL1PEN":
						key = "MIE_RISO_R1";
						break;
					case "RISOL2PEN":
						key = "MIE_RISO_R2";
						break;
					case "RISOL3PEN":
						key = "MIE_RISO_R3";
						break;
					case "RISOU":
						key = "MIE_RISO_UISO";
						break;
					case "RISOI":
						key = "MIE_RISO_IISO";
						break;
					case "RISOPLUS":
						key = "MIE_RISOPV_RISOPV_PLUS";
						break;
					case "RISOMINUS":
						key = "MIE_RISOPV_RISOPV_MIN";
						break;
					case "ISC":
						key = "MIE_ISC_ISC";
						break;
					case "ISCSTC":
						key = "MIE_ISC_ISC_STC";
						break;
					case "UOC":
					case "U":
						key = "MIE_UOC_UOC";
						break;
					case "UOCSTC":
						key = "MIE_UOC_UOC_STC";
						break;
					case "IMPP":
						key = "Isc_pvModule.Impp.formattedWithUnit";
						break;
					case "UMPP":
						key = "Isc_pvModule.Umpp.formattedWithUnit";
						break;
					case "PMPP":
						key = "Isc_pvModule.Pmax.formattedWithUnit";
						break;
					case "IRRADIATION":
						key = "MIE_ISC_IRM_IRRADIANCE";
						// Environmental readings go to UOC keys for Uoc measurements and to ISC
						// keys otherwise; the same rule applies to the four cases below.
						if (pomiarUoc)
						{
							key = "MIE_UOC_IRM_IRRADIANCE";
						}
						break;
					case "TEMPERATUREPV":
						key = "MIE_ISC_IRM_TEMP_PV";
						if (pomiarUoc)
						{
							key = "MIE_UOC_IRM_TEMP_PV";
						}
						break;
					case "TEMPERATUREA":
						key = "MIE_ISC_IRM_TEMP_AMBIENT";
						if (pomiarUoc)
						{
							key = "MIE_UOC_IRM_TEMP_AMBIENT";
						}
						break;
					case "AZIMUTH":
						key = "MIE_ISC_IRM_AZIMUTH";
						if (pomiarUoc)
						{
							key = "MIE_UOC_IRM_AZIMUTH";
						}
						break;
					case "TILT":
						key = "MIE_ISC_IRM_ALTITUDE_ANGLE";
						if (pomiarUoc)
						{
							key = "MIE_UOC_IRM_ALTITUDE_ANGLE";
						}
						break;
					default:
						// Unrecognised fields are skipped and get no new key.
						continue;
					}
					nowe.Add(key, pole.Value);
				}
				foreach (KeyValuePair<string, string> nowePole in nowe)
				{
					datum.Add(nowePole.Key, nowePole.Value);
				}
			}
			return data;
		}

		[DebuggerStepThrough]
		private void PaintMultiHeaderColumn(DataGridView sender, DataGridViewCellPaintingEventArgs e)
		{
			// Each band of the header value is separated by '│' and has the form
			// "before:after:text", where before and after count the neighbouring columns the band
			// spans. The text part must not contain ':', because only the third element of the
			// split is drawn.
			string[] linie = e.Value.ToString().Split('│');
			int przesuniecieY = 0;
			for (int i = 0; i < linie.Length; i++)
			{
				string[] czesci = linie[i].Split(':');
				int kolumnPrzed = int.Parse(czesci[0]);
				int kolumnPo = int.Parse(czesci[1]);
				int szerokosc = 0;
				int poczatekX = 0;
				// Adds up the widths of the visible columns in the span and finds the band's left
				// edge. For "1:2:…" on column 5, with each column 50 wide, the span is columns 4
				// to 7, the width is 200 and poczatekX is the cell's X minus 50.
				for (int j = e.ColumnIndex - kolumnPrzed; j <= e.ColumnIndex + kolumnPo; j++)
				{
					if (j == e.ColumnIndex)
					{
						poczatekX = e.CellBounds.X - szerokosc;
					}
					if (sender.Columns[j].Visible)
					{
						szerokosc += sender.Columns[j].Width;
					}
				}
				int nrLinii = i;
				int height;
				// The last band takes the rest of the cell height less 2; earlier bands are as
				// tall as their wrapped text measures at the band width.
				if (nrLinii == linie.Length - 1)
				{
					height = e.CellBounds.Height - przesuniecieY - 2;
				}
				else
				{
					SizeF rozmiar = e.Graphics.MeasureString(czesci[2], sender.ColumnHeadersDefaultCellStyle.Font, szerokosc);
					height = (int)rozmiar.Height;
				}
				Rectangle rectangle = new Rectangle(poczatekX, e.CellBounds.Y + przesuniecieY + 1, szerokosc, height);
				// The first band is moved up one pixel and made one pixel taller, so it covers the
				// cell's top border.
				if (przesuniecieY == 0)
				{
					rectangle.Offset(0, -1);
					rectangle.Height += 1;
				}
				using (SolidBrush brush = new SolidBrush(sender.ColumnHeadersDefaultCellStyle.BackColor))
				{
					e.Graphics.FillRectangle(brush, rectangle);
				}
				TextRenderer.DrawText(e.Graphics, czesci[2], sender.ColumnHeadersDefaultCellStyle.Font, rectangle, sender.ColumnHeadersDefaultCellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping);
				using (Pen pen = new Pen(sender.GridColor))
				{
					// Draws a divider above every band except the first, the cell's right border,
					// and a bottom line under the last band.
					if (nrLinii > 0)
					{
						e.Graphics.DrawLine(pen, e.CellBounds.X, rectangle.Y - 1, e.CellBounds.Right, rectangle.Y - 1);
					}
					e.Graphics.DrawLine(pen, e.CellBounds.Right - 1, rectangle.Y - 1, e.CellBounds.Right - 1, rectangle.Bottom);
					if (nrLinii == linie.Length - 1)
					{
						e.Graphics.DrawLine(pen, e.CellBounds.X, rectangle.Bottom, e.CellBounds.Right, rectangle.Bottom);
					}
				}
				// The next band starts one pixel lower, leaving room for its divider.
				przesuniecieY += height + 1;
			}
		}

		[DebuggerStepThrough]
		private void PaintNaglowekKolumny(DataGridView sender, DataGridViewCellPaintingEventArgs e)
		{
			// Bounds are shifted one pixel up and left, so this border overlaps the neighbouring
			// cell's border instead of doubling it. Null text leaves only the fill and border.
			Rectangle bounds = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
			using (SolidBrush brush = new SolidBrush(sender.ColumnHeadersDefaultCellStyle.BackColor))
			{
				e.Graphics.FillRectangle(brush, bounds);
			}
			using (Pen pen = new Pen(sender.GridColor))
			{
				e.Graphics.DrawRectangle(pen, bounds);
			}
			string tekstNaglowka = (string)e.FormattedValue;
			if (tekstNaglowka != null)
			{
				TextRenderer.DrawText(e.Graphics, tekstNaglowka, sender.ColumnHeadersDefaultCellStyle.Font, e.CellBounds, sender.ColumnHeadersDefaultCellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping);
			}
		}

		[DebuggerStepThrough]
		protected virtual void PaintNaglowekWiersza(DataGridView sender, DataGridViewCellPaintingEventArgs e)
		{
			Rectangle bounds = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
			using (SolidBrush brush = new SolidBrush(sender.ColumnHeadersDefaultCellStyle.BackColor))
			{
				e.Graphics.FillRectangle(brush, bounds);
			}
			using (Pen pen = new Pen(sender.GridColor))
			{
				e.Graphics.DrawRectangle(pen, bounds);
			}
			// The first icon slot shows the remarks icon when the row's Uwagi value is not empty.
			// Widths of 20 or less stop after this slot, which is the narrow mode set by
			// ColumnRowInfoEnable.
			object valueNeed = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnUwagi);
			Rectangle destRect = default(Rectangle);
			destRect.Height = 16;
			destRect.Width = 16;
			destRect.X = bounds.X + 2;
			// Centres the icon vertically, e.g. a height of 22 gives bounds.Y + 3 + 1.
			destRect.Y = bounds.Y + (bounds.Height - destRect.Height) / 2 + 1;
			if (valueNeed != null && valueNeed.ToString().Length > 0)
			{
				e.Graphics.DrawImage(warning16, destRect);
			}
			if (bounds.Width <= 20)
			{
				return;
			}
			valueNeed = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnRowInfo);
			if (valueNeed == null || valueNeed.ToString().Length == 0)
			{
				return;
			}
			string infoWiersza = valueNeed.ToString();
			// The second slot holds the "SS" icon; the marker and any line breaks are removed from
			// the text that remains.
			destRect.X += destRect.Width;
			if (infoWiersza.Contains("SS"))
			{
				e.Graphics.DrawImage(ss16, destRect);
				infoWiersza = infoWiersza.Replace("SS", (string)null).Replace("\n", (string)null);
			}
			// The meter icon always uses the third slot, whether or not the SS icon was drawn.
			destRect.X += destRect.Width;
			if (infoWiersza.Length > 0)
			{
				e.Graphics.DrawImage(meter16, destRect);
				// The text starts right of the meter icon, but the width is reduced by only one
				// icon width.
				bounds.X = destRect.Right;
				bounds.Width -= destRect.Width;
				using (StringFormat format = new StringFormat())
				using (SolidBrush brush = new SolidBrush(sender.ColumnHeadersDefaultCellStyle.ForeColor))
				{
					format.LineAlignment = StringAlignment.Center;
					format.Trimming = StringTrimming.None;
					format.FormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
					// Only the text after the first colon is drawn, e.g. "A:12" shows "12"; a
					// colon at position 0 is kept.
					if (infoWiersza.IndexOf(':') > 0)
					{
						infoWiersza = infoWiersza.Substring(infoWiersza.IndexOf(':') + 1);
					}
					e.Graphics.DrawString(infoWiersza, e.CellStyle.Font, brush, bounds, format);
				}
			}
			e.Graphics.Flush();
		}

		/// <summary>
		/// Returns Color.Empty here; subclasses can override it to give a background colour for
		/// each cell.
		/// </summary>
		protected virtual Color GetCellColorBack(DataGridViewCellPaintingEventArgs e)
		{
			return Color.Empty;
		}
	}
}
