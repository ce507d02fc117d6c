// Stand-in for the licence-server client `reg.Reg` (not available here), written from the calls in
// 001_LanteNo/src/Registration.cs. It never contacts a server, shows no window and always refuses,
// so the program runs in its demo mode.
namespace reg
{
    public class Reg
    {
        public string a5(uint programID) => "";

        public string a8() => "";

        public void a1_fast(string webAddress, string lang, string idHash, uint programID, string version, ref string callHash) { }

        public void a7(ref string callHash, ref int callNumber) => callNumber++;

        public bool a3(string callHash) => false;

        public string a4(string callHash) => "";

        public string a2(string callHash) => "";
    }
}
