using LanteNo.KontrolkiGlowne;

namespace LanteNo.DastawcyDanych.Protocol
{
    internal enum TableAndElements
    {
        NoTableTyp = 0,

        DEFINITION, // 1
        MainInfo, // 2
        TableH, // 3
        TableGPS, // 4
        TableCount, // 5
        TableGroundRes, // 6

        ZalacznikA, // 7
        ZalacznikB, // 8
        ZalacznikC, // 9
        ZalacznikD, // 10
        ZalacznikE, // 11

        EVSE, // 12

        TableR08, // 13
        TableR30, // 14 // Wyniki Pomiarow R30 Tabela 30
        TableR31, // 15 // Wyniki Pomiarów R31 Tabela 31 - Parametry linii: ...
        TableR32, // 16 // Wyniki Pomiarów R32 Tabela 32 - Parametry złącza i przyłącza
        TableR33, // 17 // Wyniki Pomiarów R33 Tabela 33 - Dodatkowe urządzenia
        TableR34, // 18 // Wyniki Pomiarów R34 Tabela 34 - Parametry linii: Dane z przeliczenia wartości obliczonych rezystancji
        TableR35, // 19 // Wyniki Pomiarów R35 Tabela 35 - Dane do wykresu I(R), U(R), cos fi(R) 
        TableR36, // 20 // Wyniki Pomiarów R36 Tabela 36 - Wykres (I)f otrzymany z pomiaru pętli zwarcia
        TableR37, // 21 // Wyniki Pomiarów R37 Tabela 37 - Wykres (I)t, (cos phi)t otrzymane z pomiaru pętli zwarcia
        TableR38, // 22 // Wyniki Pomiarów R38 Tabela 38 - Parametry przewodu wyrównawczego 
        TableR39, // 23 // Wyniki Pomiarów R39 Tabela 39 - Rezystancja doziemienia elektrod uziemiających
        TableR40, // 24 // Wyniki Pomiarów R40 Tabela 40
        TableR41, // 25 // Wyniki Pomiarów R41 Tabela 41
        TableR42, // 26 // Wyniki Pomiarów R42 Tabela 42 - Wyniki pomiarów tablica PSC
        PVM_Cat2, // 27 // Wyniki Pomiarów - Kat pomiarów 2 - kategoria 
        TableR43,   // 28 // Wyniki Pomiarów R43
        TableR44,   // 29 // Wyniki Pomiarów R44
        TableA2,
        TableA3,
        TableA4,
        TableA5,
    }
}
