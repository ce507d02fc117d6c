/*
 * Declares UndoPoint, a pair of name and label strings, and the ZalcznikiType enum, whose default
 * value is Empty.
 */
using LanteNo.KontrolkiGlowne;
using LanteNo.DastawcyDanych.BazaDanych;
using Newtonsoft.Json;

namespace LanteNo.DastawcyDanych.Protocol
{
    internal struct UndoPoint
    {
        public string name;
        public string label;
    }

    internal enum ZalcznikiType
    {
        Empty,
        Zalacznik1,
        Zalacznik2,
        Zalacznik3,
        Zalacznik5Notes,
        /// <summary>
        /// Zalacznik4 comes after Zalacznik5Notes, so its implicit value is 5, not 4.
        /// </summary>
        Zalacznik4,
        EVSE,
        PVM_Cat2,
    }

}
