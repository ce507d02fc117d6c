using LanteNo.DastawcyDanych.BazaDanych;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using LanteNo.DastawcyDanych.Export;

namespace LanteNo.DastawcyDanych.Protocol.Table
{
    class SpecificColumnNameClass
    {

        protected string columnNameTABk_1_ID = "TABk_1_ID";
        protected string columnRowInfo = "TAB_ImportFrom";
        protected string columnNameTAB_Index = "TAB_Index";
        protected string columnNameRowTyp = "TAB_RowTyp";
        protected string columnTitleText = "TAB_Name";
        protected string columnSymbol = "TAB_Symbol";
        protected string columnOcena = "TAB_Evaluate";//nazwa kolumny w widoku protokołu Tabela H z oceną protokołu
        protected string columnUwagi = "TAB_Warnings";
        protected string columnNo = "TAB_1";
        protected string columnTreeID = "TAB_TreID";
        public SpecificColumnNameClass(TableAndElements typ)
        {
        }
        internal string ColumnNameTABk_1_ID
        {
            get { return columnNameTABk_1_ID; }
        }
        internal string ColumnRowInfo
        {
            get { return columnRowInfo; }
        }
        internal string ColumnNameTAB_Index
        {
            get { return columnNameTAB_Index; }
        }
        internal string ColumnNameRowTyp
        {
            get { return columnNameRowTyp; }
        }
        internal virtual string ColumnTitleText
        {
            get
            {
                return columnTitleText;
            }
        }
        internal virtual string ColumnSymbol
        {
            get
            {
                return columnSymbol;
            }
        }
        internal string ColumnOcena
        {
            get
            {
                return columnOcena;
            }
        }
        internal string ColumnUwagi
        {
            get
            {
                return columnUwagi;
            }
        }
        internal string ColumnNo
        {
            get
            {
                return columnNo;
            }
        }
        internal string ColumnTreeID
        {
            get
            {
                return columnTreeID;
            }
        }
    }

    class ProtocolTableH : ProtocolTableBase
    {
        protected override String createString()
        {
            string telo = base.createString();
            telo += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT,";
            telo += "TAB_CableTyp TEXT,";
            telo += "TAB_CableQ TEXT,";
            telo += "TAB_CableSection TEXT,";
            telo += "TAB_Fuse TEXT,";
            telo += "TAB_FuseCharacteristic TEXT,";
            telo += "TAB_In TEXT,";
            telo += "TAB_Zs TEXT,";
            telo += "TAB_Ik TEXT,";
            telo += "TAB_Zi TEXT,";
            telo += "TAB_ZiIk TEXT,";
            telo += "TAB_VoltageDrop TEXT,";
            telo += "TAB_Riso TEXT,";
            telo += "TAB_InArt TEXT,";
            telo += "TAB_Idn TEXT,";
            telo += "TAB_Imess TEXT,";
            telo += "TAB_ta TEXT,";
            telo += "TAB_Umess TEXT,";
            telo += "" + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT)";
            return telo;
        }
        public ProtocolTableH(long TREk_1_ID) : base(TREk_1_ID)
        {
            this.TypProtokolu = TableAndElements.TableH;
            specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.TableH);
            if (!this.TRECreateTable())
                throw new Exception("ProtocolTableH: Table not exist and can't create.");
        }
        protected override void SetGroupField()
        {
            base.SetGroupField();
            groupFuseField.Add("TAB_Fuse;" + "TAB_FuseCharacteristic;" + "TAB_In;");
            groupFuseField.Add("TAB_InArt;" + "TAB_Idn;");

        }
        internal override decimal GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            if (groupFuseField[0].Contains(column.columnName + ";"))
                return 0.4M;
            return 0M;
        }
        internal override void InsertRCDFuseIntoField(String columnName, Fuse bezpiecznik, int rowIndex)//wpisuje dane o bezpieczniku do odpowiedniego wiesza
        {
            Dictionary<String, Object> nowyWiersz = new Dictionary<string, object>();
            if (InsertRCDFuseIntoField(columnName, bezpiecznik, nowyWiersz))
                UpdateDataRow(rowIndex, nowyWiersz, undoString: Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In.ToString()));
        }
        internal bool InsertRCDFuseIntoField(String columnName, Fuse bezpiecznik, Dictionary<String, Object> dane)//wpisuje dane o bezpieczniku do odpowiedniego wiesza
        {
            if (dane == null)
                dane = new Dictionary<string, object>();
            if (groupFuseField[1].Contains(columnName + ";"))
            {
                dane.Remove("TAB_InArt");
                dane.Add("TAB_InArt", bezpiecznik.Characteristic);
                dane.Remove("TAB_Idn");
                dane.Add("TAB_Idn", bezpiecznik.In);
                return true;
            }
            return false;
        }
        internal override void InsertFuseIntoField(String columnName, Fuse bezpiecznik, int rowIndex)//wpisuje dane o bezpieczniku do odpowiedniego wiesza
        {
            Dictionary<String, Object> nowyWiersz = new Dictionary<string, object>();
            if (InsertFuseIntoField(columnName, bezpiecznik, nowyWiersz))
                UpdateDataRow(rowIndex, nowyWiersz, undoString: Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In.ToString()));
        }
        internal override bool InsertFuseIntoField(String columnName, Fuse bezpiecznik, Dictionary<String, Object> dane)//wpisuje dane o bezpieczniku do odpowiedniego wiesza
        {
            if (dane == null)
                dane = new Dictionary<string, object>();
            if (groupFuseField[0].Contains(columnName + ";"))
            {
                dane.Remove("TAB_Fuse");
                dane.Add("TAB_Fuse", bezpiecznik.Name);
                dane.Remove("TAB_FuseCharacteristic");
                dane.Add("TAB_FuseCharacteristic", bezpiecznik.Characteristic);
                dane.Remove("TAB_In");
                dane.Add("TAB_In", bezpiecznik.In);
                return true;
            }
            return false;
        }
        internal override Fuse GetFuseFromGroup(String columnName, int rowIndex, decimal newTa)
        {
            Fuse usingFuse = null;
            if (groupFuseField[0].Contains(columnName))
            {

                usingFuse = new Fuse();
                usingFuse.Name = ValueNeed(rowIndex, "TAB_Fuse").ToString();
                usingFuse.Characteristic = ValueNeed(rowIndex, "TAB_FuseCharacteristic").ToString();
                Decimal.TryParse(ValueNeed(rowIndex, "TAB_In").ToString(), out usingFuse.In);
                usingFuse.ta = 0.4M;
            }
            return usingFuse;
        }
    }
    class ProtocolTableVirtual : ProtocolTableBase
    {
        private Dictionary<string, object> pierwszyWiersz;
        public ProtocolTableVirtual(Dictionary<String, Object> _pierwszyWiersz) : base(-1)
        {
            TypProtokolu = TableAndElements.NoTableTyp;
            pierwszyWiersz = _pierwszyWiersz;

        }
        internal Dictionary<string, object> PierwszyWiersz
        {
            get { return pierwszyWiersz; }
        }
        internal override object ValueNeed(int rows, ColumnSetup opcjeKolumn)
        {
            if (pierwszyWiersz.ContainsKey(opcjeKolumn.columnName))
            {
                object val = pierwszyWiersz[opcjeKolumn.columnName];
                if (val != null)
                    if (opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Text || opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Text || opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.OnlyValue)
                    {
                        Decimal liczba = 0;
                        if (Decimal.TryParse(val.ToString(), out liczba))
                        {
                            return Decimal.Round(BraroraUnit.ConvertFromTo(liczba, EnumPrefix.NaN, opcjeKolumn.prefix), 2);
                        }
                    }
                return val;
            }
            return null;
        }
        internal override object ValueNeed(int rows, String columnName)//Pobiera wartość wybranej komórki
        {
            if (pierwszyWiersz.ContainsKey(columnName))
               return pierwszyWiersz[columnName];
            return null;
        }        
        internal override void ValuePush(int rows, String columnName, object value, String undoString)//Ustawia wartość wybranej komórki
        {
            if (pierwszyWiersz.ContainsKey(columnName))
                pierwszyWiersz.Remove(columnName);
            pierwszyWiersz.Add(columnName, value);
        }
        internal override void UpdateDataRow(int updateRowIndex, List<Dictionary<String, Object>> ListNowychDanychWierszy, bool updateOnlyEmpty = false, List<String> updateIfNoEmpty = null, String undoString = null)
        {
            if (ListNowychDanychWierszy.Count == 1)
                foreach (var item in ListNowychDanychWierszy[0])
                {
                    this.ValuePush(updateRowIndex, item.Key, item.Value.ToString(), null);
                }
        }//Aktualizuje wiersz na podstawie listy komórek. Opcjonalnie nie aktualizuje jeżeli wartość komórki jest wypełniona
        internal override void UpdateDataRow(int updateRowIndex, Dictionary<String, Object> noweDaneWiersza, bool updateOnlyEmpty = false, List<String> updateIfNoEmpty = null, String undoString = null)//Aktualizuje wiersz na podstawie listy komórek. Opcjonalnie nie aktualizuje jeżeli wartość komórki jest wypełniona
        {
            foreach (var item in noweDaneWiersza)
            {
                this.ValuePush(updateRowIndex, item.Key, item.Value.ToString(), null);
            }
        }
        internal void SetGroupField(List<String> grupa)
        {
            for (int i = 0; i < grupa.Count; i++)
            {
                groupFuseField.Add(grupa[i].Clone().ToString());
            }
        }
        internal event Delegat_InserFuseIntoField onInsertFuseInfoField;
        internal override void InsertFuseIntoField(String columnName, Fuse bezpiecznik, int rowIndex)
        {
            if (onInsertFuseInfoField != null)
                onInsertFuseInfoField(columnName, bezpiecznik, pierwszyWiersz);
        }
        internal event Delegat_GetFuseFromGroup onGetFuseFromGroup;
        internal override Fuse GetFuseFromGroup(String columnName, int rowIdnex, decimal newTa)
        {
            if (onGetFuseFromGroup != null)
                return onGetFuseFromGroup(columnName, rowIdnex, newTa);
            return new Fuse();
        }
        
        internal delegate Fuse Delegat_GetFuseFromGroup(String columnName, int rowIndex, decimal newTa);
        internal delegate bool Delegat_InserFuseIntoField(String columnName, Fuse bezpiecznik, Dictionary<string, object> dane);
    }
}
