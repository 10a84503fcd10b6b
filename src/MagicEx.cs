/*
 * Turns one fixed-format input record, or each non-blank line of an input file, into an output
 * record. Magic.Process checks the record's length and a four-character field at offset 48, then
 * hands the first 205 characters to a VidHospSTC_2015 held in a static field shared by every Magic
 * instance. SignAnoHosp then prefixes that result with two CRC32 hex values from MagicSign.
 * Records that fail either check get a 246-character line built from the raw input instead. Anonym
 * wraps the native ANOPMSI_1 entry point, which reports failure through a return-code buffer.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using LocalizedStrings = PRyNfW6mjuaTGj2S0j.LocalizedStrings;

namespace QUATEVIA.API.PP.COMMUN.MAGIC2015
{
    public class Magic
    {
        /// <summary>
        /// Created by the first Magic constructor and reused by every later instance, so its
        /// VidHospStr and AnoHospStr carry over from one record to the next.
        /// </summary>
        private static FORMATS.VidHospSTC_2015 Vh_STC_2015;
        private static FORMATS.VidHospBase Vh_Base;
        private string vid_hosp;
        private string ano_hosp;
        private string vid_hosp_file;
        private string ano_hosp_file;

        public string VidHosp
        {
            get { return vid_hosp; }
            set { vid_hosp = value; }
        }
        public string AnoHosp
        {
            get { return ano_hosp; }
            set { ano_hosp = value; }
        }
        public string VidHospFile
        {
            get { return vid_hosp_file; }
            set { vid_hosp_file = value; }
        }
        public string AnoHospFile
        {
            get { return ano_hosp_file; }
            set { ano_hosp_file = value; }
        }

        public Magic() 
        {
            // An unset record has length 0 and takes the 246-character fallback in Process.
            // AnoHosp stays null until Process runs.
            vid_hosp = string.Empty;
            if (Vh_STC_2015 == null)
            {
                Vh_STC_2015 = new FORMATS.VidHospSTC_2015();
            }
        }
        private void SignAnoHosp(int FmtNumber)
        {
            try
            {
                // Only formats 5 and 6 produce output, and Process always passes 6; any other
                // number throws. The template is filled with the CRC of a fixed string, the CRC of
                // the processed record, and the record itself.
                switch (FmtNumber)
                {
                    case 5:
                    case 6:
                        AnoHosp = string.Format(LocalizedStrings.x18ZyIKtY(306),
                            MagicSign.ComputeCrc32Hex(LocalizedStrings.x18ZyIKtY(2154)),
                            MagicSign.ComputeCrc32Hex(Vh_Base.AnoHospStr),
                            Vh_Base.AnoHospStr);
                        break;
                    default:
                        throw new Exception(LocalizedStrings.x18ZyIKtY(2230));
                }
            }
            catch
            {
                throw;
            }
        }
        public void Init()
        {
            try
            {
                Anonym.InitAno();
            }
            catch
            {
                throw;
            }
        }
        public void Cleanup()
        {
            try
            {
                Anonym.ReleaseAno();
            }
            catch
            {
                throw;
            }
        }
        public void Process()
        {
            int FmtNumber = 0;
            try
            {
                FmtNumber = 6;
                Vh_Base = Vh_STC_2015;
                Vh_Base.VidHospStr = VidHosp;
                // Accepts 205 to 4944 characters, so a 204-character line takes the fallback
                // below. The 205 minimum also guarantees the 52 characters that Substring(48, 4)
                // needs.
                if ((VidHosp.Length >= 205) && (VidHosp.Length <= 4944))
                {
                    // Characters 48 to 51 are upper-cased before the comparison, so lower-case or
                    // mixed-case input matches the same localized value.
                    if (vid_hosp.Substring(48, 4).ToUpper() == LocalizedStrings.x18ZyIKtY(2304))
                    {
                        // Anything past character 205 is dropped; a 300-character line is
                        // processed as its first 205.
                        Vh_Base.VidHospStr = VidHosp.Substring(0, 205);
                        Vh_Base.Process();
                        SignAnoHosp(FmtNumber);
                    }
                    else
                    {
                        // VidHospStr still holds the whole input from the assignment above. The
                        // template is filled with that full line, then space-padded or cut to
                        // exactly 246 characters.
                        AnoHosp = string.Format(LocalizedStrings.x18ZyIKtY(2316), Vh_Base.VidHospStr).PadRight(246).Substring(0, 246);
                    }
                }
                else 
                {
                    AnoHosp = string.Format(LocalizedStrings.x18ZyIKtY(2316), Vh_Base.VidHospStr).PadRight(246).Substring(0, 246);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void ProcessFile()
        {
            StreamReader FileReader = null;
            StreamWriter FileWriter = null;
            try
            {
                // Both files must already exist. The output file is then overwritten rather than
                // appended to, because the writer opens it with append set to false.
                if (!File.Exists(VidHospFile)) { throw new FileNotFoundException(LocalizedStrings.x18ZyIKtY(2358)); }
                if (!File.Exists(AnoHospFile)) { throw new FileNotFoundException(LocalizedStrings.x18ZyIKtY(2416)); }
                FileReader = new StreamReader(VidHospFile, Encoding.Default);
                FileWriter = new StreamWriter(AnoHospFile, false, Encoding.Default);
                string Line = string.Empty;
                while ((Line = FileReader.ReadLine()) != null)
                {
                    // Whitespace-only lines are skipped, so the output holds one line per
                    // non-blank input line, in the same order.
                    if (Line.Trim() != string.Empty)
                    {
                        VidHosp = Line;
                        Process();
                        FileWriter.WriteLine(AnoHosp);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs even when a record throws mid-file, so the lines written before the failure
                // are flushed when the writer is closed.
                if (FileReader != null)
                {
                    FileReader.Close();
                    FileReader.Dispose();
                }
                if (FileWriter != null)
                {
                    FileWriter.Close();
                    FileWriter.Dispose();
                }
            }
        }

    }
    public static class Anonym
    {
        [DllImport("ANO1", EntryPoint = "_ANOPMSI_1@24", CallingConvention = CallingConvention.StdCall)]
        public static extern void ANOPMSI_1(string typeOperation, IntPtr codeRetour, string NIR, string DateNaiss, string Sexe, StringBuilder idAno);       
        /// <summary>
        /// Maps codes 1, 2 and 3 to their own messages and any other code to a default message,
        /// then wraps the result in a common template. Callers reach it only with a non-zero code.
        /// </summary>
        private static string GetInitDllErrMsg(int CodeRet)
        {
            string MsgCodeRet;
            try
            {
                MsgCodeRet = string.Empty;
                switch (CodeRet)
                {
                    case 1: MsgCodeRet = LocalizedStrings.x18ZyIKtY(0); break;
                    case 2: MsgCodeRet = LocalizedStrings.x18ZyIKtY(62); break;
                    case 3: MsgCodeRet = LocalizedStrings.x18ZyIKtY(124); break;
                    default: MsgCodeRet = LocalizedStrings.x18ZyIKtY(154); break;
                }
                return string.Format(LocalizedStrings.x18ZyIKtY(192), MsgCodeRet);
            }
            catch
            {
                throw;
            }
        }
        public static void InitAno()
        {
            IntPtr Ptr = IntPtr.Zero;
            StringBuilder idANO = new StringBuilder(18);
            try
            {
                // The native call writes its return code into this 1024-byte unmanaged buffer, and
                // only the first four bytes are read back as an Int32. The finally block frees the
                // buffer even if the call or the read throws.
                Ptr = Marshal.AllocHGlobal(1024);
                ANOPMSI_1(LocalizedStrings.x18ZyIKtY(234), Ptr, LocalizedStrings.x18ZyIKtY(234), LocalizedStrings.x18ZyIKtY(234), LocalizedStrings.x18ZyIKtY(234), idANO);
                int CodeRet = Marshal.ReadInt32(Ptr);
                if (CodeRet != 0) { throw new Exception(GetInitDllErrMsg(CodeRet)); }

            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (Ptr != IntPtr.Zero) { Marshal.FreeHGlobal(Ptr); }
            }
        }
        public static void ReleaseAno()
        {
            IntPtr Ptr = IntPtr.Zero;
            StringBuilder idANO = new StringBuilder(18);
            try
            {
                Ptr = Marshal.AllocHGlobal(1024);
                // Same call as in InitAno except for the operation string in the first argument,
                // with failures reported through the same message mapping.
                ANOPMSI_1(LocalizedStrings.x18ZyIKtY(240), Ptr, LocalizedStrings.x18ZyIKtY(234), LocalizedStrings.x18ZyIKtY(234), LocalizedStrings.x18ZyIKtY(234), idANO);
                int CodeRet = Marshal.ReadInt32(Ptr);
                if (CodeRet != 0) { throw new Exception(GetInitDllErrMsg(CodeRet)); }
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (Ptr != IntPtr.Zero) { Marshal.FreeHGlobal(Ptr); }
            }
        }

    }
    public static class MagicSign
    {
        public static string ComputeCrc32Hex(string DataToSign)
        {
            try
            {
                CRC32.Init();
                // The bytes from CRC32 are read as a 32-bit integer in machine byte order,
                // formatted with a localized format string, and left-padded with zeros to at least
                // eight characters.
                return BitConverter.ToInt32(CRC32.Crc32(DataToSign), 0).ToString(LocalizedStrings.x18ZyIKtY(246)).PadLeft(8, '0');
            }
            catch 
            {
                throw;
            }
        }
    }
}
