/*
 * Sign choice with values 1 and 2, so the default 0 matches neither member.
 */
using LanteNo.DastawcyDanych.BazaDanych;
using LanteNo.DastawcyDanych.Protocol;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania
{
    internal enum plusminus { Plus = 1, Minus = 2 }
}
