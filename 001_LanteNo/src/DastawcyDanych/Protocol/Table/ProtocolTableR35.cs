/*
 * Defines the R36 protocol table, whose column set is a module-style list (TAB_Nazwa, TAB_Pmax,
 * TAB_Umpp, TAB_Impp, TAB_Uoc, TAB_Isc, TAB_NOCT, the alpha, beta and gamma columns and TAB_RS),
 * all stored as TEXT. The constructor tags the instance with TableAndElements.TableR36 and
 * requires the table to exist or be created. The row-generation overrides hand the base empty
 * dictionaries, so caller-supplied field values are dropped. columnToClear lists the data columns
 * plus rating and remarks.
 */
using System;
using System.Collections.Generic;
using LanteNo.DastawcyDanych.Protocol;

namespace LanteNo.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR35: ProtocolTableBase
    {
        /// <summary>
        /// Builds a fresh array on every call, naming the nine measurement columns and the rating
        /// and remarks columns; TAB_NameID, the symbol and title columns, TAB_Invert and the three
        /// user columns are not in the list.
        /// </summary>
        internal static string[] columnToClear()
        {
            // The rating and remarks names come from a SpecificColumnNameClass built for TableR35,
            // not from the SpecyficzneKolumny member used in createString.
            SpecificColumnNameClass scuzaClass = new SpecificColumnNameClass(TableAndElements.TableR35);
            return new string[] {
                "TAB_Uac",
                "TAB_Udc",
                "TAB_Iac",
                "TAB_Idc",
                "TAB_Pac",
                "TAB_Pdc",
                "TAB_Nm",
                "TAB_Nnom",
                "TAB_Nd",
                scuzaClass.ColumnOcena,
                scuzaClass.ColumnUwagi
            };
        }

        protected override string createString()
        {
            // Each column is prefixed with a comma and appended to the base string, and the
            // closing parenthesis is added only after the last one, so new columns belong before
            // that step.
            string back = base.createString();
            back = back
                + ",TAB_NameID TEXT"
                + "," + SpecyficzneKolumny.ColumnSymbol + " TEXT"
                + "," + SpecyficzneKolumny.ColumnTitleText + " TEXT"
                + ",TAB_Invert TEXT"
                + ",TAB_Uac TEXT"
                + ",TAB_Udc TEXT"
                + ",TAB_Iac TEXT"
                + ",TAB_Idc TEXT"
                + ",TAB_Pac TEXT"
                + ",TAB_Pdc TEXT"
                + ",TAB_Nm TEXT"
                + ",TAB_Nnom TEXT"
                + ",TAB_Nd TEXT"
                + ",TAB_User1 TEXT"
                + ",TAB_User2 TEXT"
                + ",TAB_User3 TEXT"
                + "," + SpecyficzneKolumny.ColumnOcena + " TEXT"
                + "," + SpecyficzneKolumny.ColumnUwagi + " TEXT";

            back = back + ")";

            return back;
        }

        /// <summary>
        /// TypProtokolu is assigned before TRECreateTable is called; a false result throws, so the
        /// constructor never returns an instance whose table could not be created.
        /// </summary>
        public ProtocolTableR35(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR35;
            if (!TRECreateTable())
            {
                throw new Exception("ProtocolTableR35: Table not exist and can't create.");
            }
        }

        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            // The caller's dictionary is replaced by a new empty one, so any values passed in are
            // ignored and the base builds rows from no preset fields.
            startDictionary = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewRowOnEnd(count, startDictionary);
        }

        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowAfter(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            // Same as above: passed-in general fields are discarded before the base inserts rows
            // after currentRowIndex.
            polaOgolne = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewDataRowAfter(currentRowIndex, count, polaOgolne);
        }

        /// <summary>
        /// Forwards both arguments unchanged; unlike the other overloads there is no dictionary to
        /// reset.
        /// </summary>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count)
        {
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count);
        }
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            polaOgolne = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, polaOgolne);
        }
    }
}
