/*
 * Declares another protocol table with TEXT columns for module voltage data and names the columns
 * to clear. Its overrides that generate new rows swap any caller dictionary for an empty one
 * before calling the base generators, so values the caller supplied are never passed on to new
 * rows.
 */
using System;
using System.Collections.Generic;
using static LanteNo.DastawcyDanych.Protocol.ProtocolClassTableAndElements;

namespace LanteNo.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR34 : ProtocolTableBase
    {
        /// <summary>
        /// Returns a new array of all data columns plus the per-table evaluation and remarks
        /// columns.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass specColumn = new SpecificColumnNameClass(TableAndElements.TableR34);

            string[] columnToUpdate = { "TAB_Mnazwa", "TAB_M", "TAB_N", "TAB_Uoc", "TAB_TA", "TAB_TPV", "TAB_Azymuth", "TAB_Angle", "TAB_E", "TAB_Uocstc", "TAB_UocstcR", "TAB_AUocstc", specColumn.ColumnOcena, specColumn.ColumnUwagi };
            return columnToUpdate;
        }
        /// <summary>
        /// Appends this table's TEXT columns to the base list and closes it with ")", as the base
        /// list is left open.
        /// </summary>
        protected override string createString()
        {
            String typeString = base.createString();
            typeString += ",TAB_NameID TEXT,"
                         + SpecyficzneKolumny.ColumnSymbol + " TEXT,"
                         + SpecyficzneKolumny.ColumnTitleText + " TEXT," +
                         "TAB_Mnazwa TEXT," +
                         "TAB_M TEXT," +
                         "TAB_N TEXT," +
                         "TAB_Uoc TEXT," +
                         "TAB_TA TEXT," +
                         "TAB_TPV TEXT," +
                         "TAB_Azymuth TEXT," +
                         "TAB_Angle TEXT," +
                         "TAB_E TEXT," +
                         "TAB_Uocstc TEXT," +
                         "TAB_UocstcR TEXT," +
                         "TAB_AUocstc TEXT," +
                         "TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," +
                         SpecyficzneKolumny.ColumnOcena + " TEXT," +
                         SpecyficzneKolumny.ColumnUwagi + " TEXT";
            typeString += ")";
            return typeString;
        }
        /// <summary>
        /// Sets the protocol type before TRECreateTable runs, and throws if the table cannot be
        /// created.
        /// </summary>
        public ProtocolTableR34(Int64 TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR34;
            if (!TRECreateTable())
            {
                throw new Exception("ProtocolTableR34: Table not exist and can't create.");
            }
        }
        /// <summary>
        /// The startDictionary passed in is discarded, and the base always receives an empty
        /// dictionary.
        /// </summary>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            startDictionary = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewRowOnEnd(count, startDictionary);
        }
        /// <summary>
        /// The polaOgolne passed in is replaced with an empty dictionary before the base generates
        /// rows after currentRowIndex.
        /// </summary>
        override internal List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowAfter(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            polaOgolne = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewDataRowAfter(currentRowIndex, count, polaOgolne);
        }
        /// <summary>
        /// Pure pass-through to the base overload that takes no dictionary.
        /// </summary>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count)
        {
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count);
        }
        /// <summary>
        /// The polaOgolne passed in is replaced with an empty dictionary, which matches the other
        /// insertion overrides.
        /// </summary>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            polaOgolne = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, polaOgolne);
        }
    }
}
