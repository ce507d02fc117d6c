namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Liczba wierszy zapisywanych przez ProtocolTableBase.UpdateDataRow(int, List, int count, ...).
    /// </summary>
    internal static class strunct_type
    {
        /// <summary>
        /// Dodanie jednego wiersza (pierwszego z listy).
        /// </summary>
        internal const int add = 1;
    }
}
