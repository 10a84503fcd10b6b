/*
 * Holds an input record and a result string for a subclass whose CreateAno fills the result;
 * Process only calls CreateAno and rethrows whatever it throws.
 */
namespace QUATEVIA.API.PP.COMMUN.MAGIC2015.FORMATS
{
    public abstract class VidHospBase
    {
        private string instring;
        private string outstring;
        public string VidHospStr 
        {
            get { return instring; }
            set { instring = value; }
        }
        public string AnoHospStr
        {
            get { return outstring; }
            set { outstring = value; }
        }

        public VidHospBase() { VidHospStr = AnoHospStr = string.Empty; }
        public abstract void CreateAno();
        public void Process()
        {
            try { CreateAno(); }
            catch { throw; }
        }
    }
}
