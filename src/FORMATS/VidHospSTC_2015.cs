using System;
using System.Runtime.InteropServices;
using System.Text;

namespace QUATEVIA.API.PP.COMMUN.MAGIC2015.FORMATS
{
    /// <summary>
    /// The 205-character record of the supported version: NIR at 0 (13 characters), its key at 13
    /// (2), date of birth at 15 (8), sex at 23 (1), then the administrative stay number at 24 and
    /// the remaining fields.
    /// </summary>
    public class VidHospSTC_2015 : VidHospBase
    {
        /// <summary>
        /// NIR, key, date of birth and sex give way to the 17-character anonymous number that ANO1
        /// computes from them; the record from offset 24 on stays in place. A non-zero return code
        /// throws, and the buffer is always freed.
        /// </summary>
        public override void CreateAno()
        {
            IntPtr Ptr = IntPtr.Zero;
            StringBuilder idANO = new StringBuilder(18);
            try
            {
                Ptr = Marshal.AllocHGlobal(1024);
                Anonym.ANOPMSI_1("A", Ptr, VidHospStr.Substring(0, 13), VidHospStr.Substring(15, 8), VidHospStr.Substring(23, 1), idANO);
                int CodeRet = Marshal.ReadInt32(Ptr);
                if (CodeRet != 0) { throw new Exception(string.Format("ANO1 returned code {0}", CodeRet)); }
                AnoHospStr = idANO.ToString() + VidHospStr.Substring(24);
            }
            catch
            {
                throw;
            }
            finally
            {
                if (Ptr != IntPtr.Zero) { Marshal.FreeHGlobal(Ptr); }
            }
        }
    }
}
