using QUATEVIA.API.PP.COMMUN.MAGIC2015;

namespace Example
{
    /// <summary>
    /// A caller's part: anonymizes the VID-HOSP file named by the first argument into the existing
    /// ANO-HOSP file named by the second.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            Magic Magic = new Magic();
            Magic.Init();
            Magic.VidHospFile = args[0];
            Magic.AnoHospFile = args[1];
            Magic.ProcessFile();
            Magic.Cleanup();
        }
    }
}
