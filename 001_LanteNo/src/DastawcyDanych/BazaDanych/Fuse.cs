using System;

namespace LanteNo.DastawcyDanych.BazaDanych
{
    class Fuse
    {
        internal string Name;       //nazwa bezpiecznika
        internal string Characteristic;     //charakterystyka czasowo-prądowa
        internal decimal In;     //prąd znamionowy
        internal decimal Idn;	//prąd wyłączania - progowy dla RCBO
        decimal _ta;
        internal decimal ta     //czas działania - dla RCD
        { get { return _ta; }
            set { _ta = value; 
                tams = Convert.ToInt32(_ta * 1000).ToString(); } }
        string tams;
        internal decimal Ia     // prąd bezpiecznikowy = krotność istotna
        {
            get { return Program.bazaDanych.Bezpieczniki.GetIa(Characteristic, In, tams); }
        }
        internal string IaString
        {
            get {decimal _ia = Ia;
                if (_ia < 0) 
                    return "-";
                else return _ia.ToString();
                }
        }
        internal FuseType Typ = FuseType.Przetezeniowy;   //typ zabezpieczenia - przetężeniowy, różnicowy, RCBO
    }
}
