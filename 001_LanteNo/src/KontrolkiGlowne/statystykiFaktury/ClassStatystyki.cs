/*
 * Builds statistics tables for the protocol held in Program.protokol. The two generators each
 * create a DataTable with fixed columns. For each table key from
 * ProtocolClassTableAndElements.GetOnlyTable whose table exists in the protocol, they let the
 * protocol's TableAndProtocolElements append rows. PreparePodsumowanieStatistic then folds a table
 * of GenerateProtocolStatistic's shape, reading TAB_InfoTyp and TAB_1, into localized name/value
 * summary rows.
 */
using System;
using System.Data;
using LanteNo.DastawcyDanych.Protocol;

namespace LanteNo.KontrolkiGlowne.statystykiFaktury
{
    class ClassStatystyki
    {
        /// <summary>
        /// Returns null when no protocol is loaded, and otherwise a table that may hold no rows if
        /// no listed table exists. Columns are added by name only, so they are string columns.
        /// </summary>
        internal static DataTable GenerateForFacture()
        {
            if (Program.protokol == null)
                return null;

            DataTable result = new DataTable();

            result.Columns.Add("TAB_RowTyp");
            result.Columns.Add("TAB_TableTyp");
            result.Columns.Add("TAB_Name");
            result.Columns.Add("TAB_1");
            result.Columns.Add("TAB_2");

            // A key's ToString form is the table name checked in the protocol, and keys whose
            // table is absent are skipped rather than passed on.
            foreach (TableAndElements var in ProtocolClassTableAndElements.GetOnlyTable())
            {
                if (Program.protokol.TableExist(var.ToString()))
                {
                    Program.protokol.TableAndProtocolElements.GetStatystykiForFaktura(var, result);
                }
            }
            return result;
        }

        /// <summary>
        /// Follows the same flow as GenerateForFacture, but with a TAB_InfoTyp column and a single
        /// value column, which is the shape PreparePodsumowanieStatistic reads.
        /// </summary>
        internal static DataTable GenerateProtocolStatistic()
        {
            if (Program.protokol == null)
                return null;

            DataTable result = new DataTable();

            result.Columns.Add("TAB_RowTyp");
            result.Columns.Add("TAB_TableTyp");
            result.Columns.Add("TAB_InfoTyp");
            result.Columns.Add("TAB_Name");
            result.Columns.Add("TAB_1");

            foreach (TableAndElements var in ProtocolClassTableAndElements.GetOnlyTable())
            {
                if (Program.protokol.TableExist(var.ToString()))
                {
                    Program.protokol.TableAndProtocolElements.GetStatystykiProtocol(var, result);
                }
            }

            return result;
        }

        /// <summary>
        /// Sums TAB_1 per TAB_InfoTyp code 1 to 8 over all rows. Rows are ignored when their type
        /// or value is DBNull, their TAB_1 does not parse as a long, or their code is any other
        /// value. tabela must be non-null and have both columns. For example, rows (1,"10"),
        /// (1,"5") and (2,"12") give a type-1 total of 15 and an evaluateOK total of 12.
        /// </summary>
        internal static DataTable PreparePodsumowanieStatistic(DataTable tabela)
        {
            
            DataTable result = new DataTable();

            result.Columns.Add("TAB_Name");
            result.Columns.Add("TAB_Value");

            long pomiary = 0;
            long pomiary1f = 0;
            long pomiary3f = 0;
            long evaluateOK = 0;
            long evaluateNOK = 0;
            long evaluateNotSet = 0;
            long evaluateWorning = 0;
            long evaluateObiects = 0;


            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                object infoTyp = tabela.Rows[i]["TAB_InfoTyp"];
                if (!(infoTyp is DBNull))
                {
                    object value = tabela.Rows[i]["TAB_1"];
                    if (!(value is DBNull))
                        if (long.TryParse(value.ToString(), out long num))
                        {
                            // Codes are compared as strings, so a value such as "01" or " 1"
                            // matches no branch and its number is dropped.
                            if (infoTyp.ToString()=="1")
                            {
                                pomiary += num;
                            }
                            else if(infoTyp.ToString() == "2")
                            {
                                evaluateOK += num;
                            }
                            else if (infoTyp.ToString() == "3")
                            {
                                evaluateNOK += num;
                            }
                            else if (infoTyp.ToString() == "4")
                            {
                                evaluateNotSet += num;
                            }
                            else if (infoTyp.ToString() == "5")
                            {
                                evaluateWorning += num;
                            }
                            else if (infoTyp.ToString() == "6")
                            {
                                evaluateObiects += num;
                            }
                            else if (infoTyp.ToString() == "7")
                            {
                                pomiary1f += num;
                            }
                            else if (infoTyp.ToString() == "8")
                            {
                                pomiary3f += num;
                            }
                        }
                }
            }
            DataRow dr;
            // Every row below is gated on the type-1 total, not on its own total. With pomiary at
            // 0 the result has columns but no rows; with pomiary positive all eight rows appear,
            // zero totals included.
            if (pomiary > 0)
            {
                dr = result.NewRow();
                dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar", "pomiar");
                dr["TAB_Value"] = pomiary;
                result.Rows.Add(dr);
            }
            if (pomiary > 0)
            {
                dr = result.NewRow();
                dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                dr["TAB_Value"] = pomiary1f;
                result.Rows.Add(dr);
            }
            if (pomiary > 0)
            {
                dr = result.NewRow();
                dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                dr["TAB_Value"] = pomiary3f;
                result.Rows.Add(dr);
            }
            if (pomiary > 0)
            {
                dr = result.NewRow();
                dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateOK", "evaluateOK");
                dr["TAB_Value"] = evaluateOK;
                result.Rows.Add(dr);
            }
            if (pomiary > 0)
            {
                dr = result.NewRow();
                dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNOK", "evaluateNOK");
                dr["TAB_Value"] = evaluateNOK;
                result.Rows.Add(dr);
            }
            if (pomiary > 0)
            {
                dr = result.NewRow();
                dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNotSet", "evaluateNotSet");
                dr["TAB_Value"] = evaluateNotSet;
                result.Rows.Add(dr);
            }
            if (pomiary > 0)
            {
                dr = result.NewRow();
                dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                dr["TAB_Value"] = evaluateWorning;
                result.Rows.Add(dr);
            }
            if (pomiary > 0)
            {
                dr = result.NewRow();
                dr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects");
                dr["TAB_Value"] = evaluateObiects;
                result.Rows.Add(dr);
            }

            // Rows come out in a fixed order of codes: 1, 7, 8, 2, 3, 4, 5, 6.
            return result;
        }



    }
}
