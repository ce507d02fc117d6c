using LanteNo.DastawcyDanych.BazaDanych;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.KlasyWykresow;
using LanteNo.KontrolkiGlowne.ArkPolaczen.DanePolaczenia;
using LanteNo.KontrolkiGlowne.badania.DaneBadania;
using LanteNo.resource.Protokol;
using LanteNo.UstawieniaWizualne;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania
{
    internal enum plusminus { Plus = 1, Minus = 2 }
}
