/*
 * Kinds of fuse; the default enum value, 0, is NaN.
 */
using LanteNo.DastawcyDanych.Protocol;

namespace LanteNo.DastawcyDanych.BazaDanych {
    internal enum FuseType {
        NaN = 0,
        RCD = 1,
        Przetezeniowy = 2
    }
}
