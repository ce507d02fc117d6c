// Stand-in for Reader5.SendStructure.Klient of the meter-communication library (a device): the client
// (top of the object structure sent to a meter), written from classProtokol.cs and ExportToMPI.cs.
using System.Collections.Generic;

namespace Reader5.SendStructure
{
    public class Klient
    {
        public string Name { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public string Adress { get; set; }
        public string Number { get; set; }
        public string Description { get; set; }
        public List<StructureElement> elementy = new List<StructureElement>();

        public Klient(string name, string city, string zipCode, string adress, string number, string description)
        {
            Name = name;
            City = city;
            ZipCode = zipCode;
            Adress = adress;
            Number = number;
            Description = description;
        }
    }
}
