namespace LanteNo.DastawcyDanych.BazaDanych.Bezpieczniki
{
    /// <summary>
    /// Kolumny tabel protokołu z danymi zabezpieczeń (nazwy kolumn bazy danych, używane przez nameof).
    /// </summary>
    internal enum databaseSchemaTableColumns
    {
        TAB_Symbol,
        TAB_Fuse,
        TAB_FuseName,
        TAB_FuseCharacteristic,
        TAB_FuseType,
        TAB_FuseSetup,
    }
}
