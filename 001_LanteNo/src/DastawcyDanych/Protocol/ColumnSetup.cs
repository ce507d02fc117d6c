/*
 * Holds the settings of one table column: its kind, unit and prefix, width, edit, visibility and
 * print flags, and a rounding pattern. It derives the number of decimal places and a unit label
 * from these fields. Clone makes a shallow copy, so the copy shares the same fuseTyp list.
 * CompareTo orders columns by index.
 */
using LanteNo.DastawcyDanych.BazaDanych;
using System;
using System.Collections.Generic;

namespace LanteNo.DastawcyDanych.Protocol
{
    internal class ColumnSetup : ICloneable, IComparable
    {
        internal EnumTypKolumny typ;
        internal List<FuseType> fuseTyp = new List<FuseType>();
        internal EnumUnit unit = EnumUnit.NaN;
        internal int width = 10, lockStatus;
        internal int index;
        internal string columnName, headerText, text, hint, dataSource;
        internal string round;
        /// <summary>
        /// Liczba miejsc po przecinku w zaokrąglaniu.
        /// </summary>
        internal int decimalPlace
        {
            get
            {
                if (string.IsNullOrEmpty(round)) return 0;
                int ValidRound = round.LastIndexOf('.');
                if (ValidRound < 0) return 0;
                // Counts the characters after the last dot, so a round of "0.00" gives 4 - 1 - 1 =
                // 2.
                ValidRound = round.Length - ValidRound - 1;
                if (ValidRound < 0) ValidRound = 0;
                return ValidRound;
            }
        }
        internal EnumPrefix prefix;
        internal bool canEdit, visible;
        private bool _print;
        internal bool print
        {
            // A hidden column is never printed, whatever was assigned.
            get { return _print && visible; }
            set { _print = value; }
        }
        internal bool printLegend;

        internal enum EnumTypKolumny
        {
            NaN,
            ComboBox,
            CheckBox,
            PunktPomirowy,
            Fuses,
            Text,
            Value,
            OnlyValue,
            Cable,
            FalirueCode,
            RCD,
            EVSEValue,
            EditTableRowForm
        }
        internal string getUnit
        {
            get
            {
                if (unit == EnumUnit.percent)
                {
                    return "%";
                }
                else if (unit == EnumUnit.NaN)
                {
                    return "";

                }
                else
                {
                    string _unit = unit.ToString();
                    // The prefix name goes directly before the unit name, unless the prefix is
                    // NaN.
                    if (prefix!=EnumPrefix.NaN)
                    {
                        _unit = prefix.ToString() + _unit;
                    }
                    return _unit;
                }
            }
        }

        public object Clone()
        { 
            return this.MemberwiseClone();
        }

        public int CompareTo(object obj)
        {
            // Sorting orders columns by ascending index, and obj must be a ColumnSetup.
            return this.index.CompareTo(((ColumnSetup)obj).index);
        }
    }
}
