// Stand-in for Reader5.EventArgDaneZmiernika of the meter-communication library (a device):
// one set of readings taken from a meter, written from the calls in the program's measurement tables.
using System;
using System.Collections.Generic;

namespace Reader5
{
    public class EventArgDaneZmiernika : EventArgs
    {
        /// <summary>Meter the readings come from (the subsection name in linksTelbetor.xml)</summary>
        public string miernik;
        /// <summary>Readings: one dictionary field name → value per reading</summary>
        public List<Dictionary<string, string>> dane { get; set; }
        /// <summary>Measuring function of the meter the readings were taken with</summary>
        public string functionOnTest;

        public EventArgDaneZmiernika(string miernik, List<Dictionary<string, string>> dane, string functionOnTest)
        {
            this.miernik = miernik;
            this.dane = dane;
            this.functionOnTest = functionOnTest;
        }
    }
}
