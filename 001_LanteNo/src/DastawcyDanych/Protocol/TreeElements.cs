namespace LanteNo.DastawcyDanych.Protocol
{
    internal enum TreeElements
    {
        /// <summary>
        /// stronga_glowna
        /// </summary>
        HOME = 0,
        /// <summary>
        /// OBIEKT
        /// </summary>
        Obiect = 1,
    }
}
