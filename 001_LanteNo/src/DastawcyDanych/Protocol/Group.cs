using System.Collections.Generic;
using System.Linq;

namespace LanteNo.DastawcyDanych.Protocol
{
    /// <summary>
    /// Klasa określająca grupy elementów tej samej tablicy
    /// </summary>
    class Group
    {
        /// <summary>
        /// Indeks grupy
        /// numeracja zaczyna sie od 1
        /// </summary>
        internal int id;
        /// <summary>
        /// Nazwa grupy
        /// występuje tylko na członach grupy
        /// </summary>
        internal string text;
        /// <summary>
        /// Tablice z elementami grupy
        /// </summary>
        internal List<TableAndElements> elementy;
        /// <summary>
        /// Grupa elementów tablicy
        /// </summary>
        /// <param name="_id">indeks grupy numeracja zaczyna sie od 1</param>
        /// <param name="_text">Nazwa grupy</param>
        internal Group(int _id, string _text)
        {
            id = _id;
            text = _text;
            elementy = new List<TableAndElements>();
        }
        /// <summary>
        /// Sprawdza czy grupa zawiera element
        /// </summary>
        /// <param name="element">Badany element</param>
        internal bool Contains(TableAndElements element)
        {
            if (elementy == null)
            {
                return false;
            }
            return this.elementy.Contains(element);
        }

    }
}
