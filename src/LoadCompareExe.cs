/*
 * Checks whether a file matches an expected last-write day and an expected size range, with those
 * expected values kept as Base64 DES ciphertext and decrypted on each call. CalcMainProgram
 * decrypts the year, month, day and two size bounds through DecryptStr, then compares them with
 * the file's metadata and returns true only when both match.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace compareExe
{
    public class LoadCompareExe
    {
        public bool CalcMainProgram(string mainProgramPath)
        {
            string key = "CHANGEME";
            try
            {
                // Each decrypted text must parse as an integer and together form a valid date,
                // otherwise conversion throws and the catch below rethrows.
                DateTime standardDate = new DateTime(Convert.ToInt32(DecryptStr("kidEhOvafCo=", key)), Convert.ToInt32(DecryptStr("LlCtM0YhmKA=", key)), Convert.ToInt32(DecryptStr("5stSzlooSB8=", key)));
                long standardSmallSize = Convert.ToInt64(DecryptStr("MRaCBh3zyhQ=", key));
                long standardLargeSize = Convert.ToInt64(DecryptStr("MjPG0HlayWo=", key));
                DateTime runtimeDate = File.GetLastWriteTime(mainProgramPath);
                // Only the calendar day of the local last-write time is compared; the time of day
                // is ignored.
                if(runtimeDate.Year == standardDate.Year && runtimeDate.Month == standardDate.Month && runtimeDate.Day == standardDate.Day)
                {
                    Int64 runtimeSize = new FileInfo(mainProgramPath).Length;
                    // Both bounds are exclusive, so a size equal to either bound yields false.
                    if(runtimeSize > standardSmallSize && runtimeSize < standardLargeSize)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                // Any failure, such as a missing file or bad ciphertext, surfaces as this generic
                // exception without the original attached.
                throw new Exception("error in calcMainProgram");
            }
        }
        /// <summary>
        /// 解密方法
        /// </summary>
        /// <param name="source">密文</param>
        /// <param name="key">密钥</param>
        /// <returns>解密后的明文</returns>
        private string DecryptStr(string source, string key)
        {
            // The same ASCII bytes serve as both key and IV, so DES requires the key string to
            // give exactly 8 bytes.
            byte[] keys = Encoding.ASCII.GetBytes(key);
            byte[] IV = Encoding.ASCII.GetBytes(key);
            byte[] inputByteArray = Convert.FromBase64String(source);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream(inputByteArray);
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(keys, IV), CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cs);
            // Reads the whole decrypted stream as text; the streams and provider are not disposed
            // here.
            return sr.ReadToEnd();
        }
    }
}
