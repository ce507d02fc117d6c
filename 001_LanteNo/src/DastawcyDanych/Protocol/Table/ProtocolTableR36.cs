/*
 * Defines the R35 protocol table, whose column set is an inverter-style list (TAB_Invert, AC and
 * DC voltage, current and power, and TAB_Nm, TAB_Nnom, TAB_Nd), all stored as TEXT. The
 * constructor tags the instance with TableAndElements.TableR35 and requires the table to exist or
 * be created. The row-generation overrides hand the base empty dictionaries, so caller-supplied
 * field values are dropped. columnToClear lists the data columns plus rating and remarks.
 */
using System;
using System.Collections.Generic;
using LanteNo.DastawcyDanych.Protocol;

namespace LanteNo.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR36: ProtocolTableBase
    {
        /// <summary>
        /// Returns a new array each call with eleven data column names and the rating and remarks
        /// columns; identity, symbol, title and the three user columns are left out.
        /// </summary>
        internal static string[] columnToClear()
        {
            // Rating and remarks names are resolved through a SpecificColumnNameClass constructed
            // for TableR36 rather than written as literals.
            SpecificColumnNameClass scuzaClass = new SpecificColumnNameClass(TableAndElements.TableR36);
            return new string[] {
                "TAB_Nazwa",
                "TAB_Pmax",
                "TAB_Umpp",
                "TAB_Impp",
                "TAB_Uoc",
                "TAB_Isc",
                "TAB_NOCT",
                "TAB_alpha",
                "TAB_beta",
                "TAB_gamma",
                "TAB_RS",
                scuzaClass.ColumnOcena,
                scuzaClass.ColumnUwagi
            };
        }

        protected override string createString()
        {
            // The base string is extended with comma-prefixed TEXT columns, then the parenthesis
            // after the last column closes the definition; any added column must go before it.
            string back = base.createString();
            back = back
                + ",TAB_NameID TEXT"
                + "," + SpecyficzneKolumny.ColumnSymbol + " TEXT"
                + "," + SpecyficzneKolumny.ColumnTitleText + " TEXT"
                + ",TAB_Nazwa TEXT"
                + ",TAB_Pmax TEXT"
                + ",TAB_Umpp TEXT"
                + ",TAB_Impp TEXT"
                + ",TAB_Uoc TEXT"
                + ",TAB_Isc TEXT"
                + ",TAB_NOCT TEXT"
                + ",TAB_alpha TEXT"
                + ",TAB_beta TEXT"
                + ",TAB_gamma TEXT"
                + ",TAB_RS TEXT"
                + ",TAB_User1 TEXT"
                + ",TAB_User2 TEXT"
                + ",TAB_User3 TEXT"
                + "," + SpecyficzneKolumny.ColumnOcena + " TEXT"
                + "," + SpecyficzneKolumny.ColumnUwagi + " TEXT";

            back = back + ")";

            return back;
        }

        /// <summary>
        /// The table type is set first and TRECreateTable is checked next; when it returns false
        /// the constructor throws instead of leaving an object without a usable table.
        /// </summary>
        public ProtocolTableR36(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR36;
            if (!TRECreateTable())
            {
                throw new Exception("ProtocolTableR36: Table not exist and can't create.");
            }
        }

        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            // Whatever dictionary the caller passes is overwritten with an empty one, so the base
            // appends rows at the end without any caller-preset values.
            startDictionary = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewRowOnEnd(count, startDictionary);
        }

        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowAfter(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            polaOgolne = new Dictionary<string, object>();
            // The incoming general fields are discarded here too, and the base receives an empty
            // dictionary for rows inserted after currentRowIndex.
            return base.GenerateDefaultDataToNewDataRowAfter(currentRowIndex, count, polaOgolne);
        }

        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count)
        {
            // Plain pass-through to the base; this overload takes no dictionary, so nothing is
            // reset.
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count);
        }
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            // Replaces polaOgolne with an empty dictionary, matching the other overrides, before
            // the base inserts rows ahead of currentRowIndex.
            polaOgolne = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, polaOgolne);
        }
    }
}
