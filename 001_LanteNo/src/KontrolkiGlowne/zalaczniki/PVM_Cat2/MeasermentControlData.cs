namespace LanteNo.KontrolkiGlowne.zalaczniki.PVM_Cat2.MeasurmentControl
{
    /// <summary>
    /// Pomiary kontrolne Uoc, Isc i Pmpp z wartościami STC i wynikiem, zapisywane jako JSON
    /// pod kluczem załącznika "MeasurementsControl". Newtonsoft mapuje pola po nazwie.
    /// </summary>
    public class MeasermentControlData
    {
        public string Uoc;
        public string UocSTCn;
        public string UocSTC;
        public string UocResult;

        public string Isc;
        public string IscSTCn;
        public string IscSTC;
        public string IscResult;

        public string Pmpp;
        public string PmppSTCn;
        public string PmppSTC;
        public string PmppResult;
    }
}
