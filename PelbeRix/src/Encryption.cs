/*
 * Serializes an XmlDocument to text, encrypts it with Rijndael in CBC mode under a key derived
 * from the class's static pass phrase and salt, and writes the Base64 ciphertext to a file.
 * DecryptXML reverses this by reading the whole file and decrypting it back to XML text.
 * EncryptString and DecryptString take every setting as a parameter, and both XML methods pass
 * them the same static fields, so a file only round-trips while those fields stay unchanged.
 * DecryptString returns an empty string on any failure instead of throwing.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Security.Cryptography;

namespace PelbeRix
{
    public class Encryption
    {
        /// <summary>
        /// These static fields are the shared key settings; EncryptXML and DecryptXML both read
        /// them, so changing any one makes files written earlier come back as "" from DecryptXML.
        /// </summary>
        static String passPhrase = "YOUR_PASS_PHRASE";        // can be any string
        static String saltValue = "YOUR_SALT_VALUE";        // can be any string
        static String hashAlgorithm = "SHA1";
        static int passwordIterations = 2;                  // can be any number
        /// <summary>
        /// With RijndaelManaged's default 128-bit block, CreateEncryptor and CreateDecryptor reject
        /// an ASCII-encoded IV of any other length.
        /// </summary>
        static String initVector = "YOUR_IV_16_BYTES"; // must be 16 bytes
        /// <summary>
        /// In bits; EncryptString and DecryptString divide it by 8, so 256 asks PasswordDeriveBytes
        /// for 32 key bytes.
        /// </summary>
        static int keySize = 256;

        public static void EncryptXML(string filePath, XmlDocument xmlDoc)
        {
            // The XmlTextWriter writes into the StringWriter, so the whole document is held in
            // memory as one string before it is encrypted.
            StringWriter sw = new StringWriter();
            XmlTextWriter xmlTextWriter = new XmlTextWriter(sw);
            xmlDoc.WriteTo(xmlTextWriter);
            
            string toEncrypt = sw.ToString();
            
            string encrypted = EncryptString(toEncrypt, 
                passPhrase, 
                saltValue, 
                hashAlgorithm, 
                passwordIterations, 
                initVector, 
                keySize);

            // Starts as null so the finally block closes the writer only if CreateText succeeded.
            StreamWriter sr = null;
            try
            {
                // Any failure after the delete is passed to the caller, though the file may end up
                // missing or partial.
                if (System.IO.File.Exists(filePath))
                    System.IO.File.Delete(filePath);

                sr = System.IO.File.CreateText(filePath);
                sr.Write(encrypted);
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }
            GC.Collect();
        }

        public static string DecryptXML(string filePath)
        {
            // A missing or unreadable file throws to the caller here; only failures inside
            // DecryptString are turned into "".
            StreamReader sr = new StreamReader(filePath);
            string fromEncrypted = sr.ReadToEnd();            
            sr.Close();

            GC.Collect();
            return DecryptString(fromEncrypted,
                passPhrase,
                saltValue,
                hashAlgorithm,
                passwordIterations,
                initVector,
                keySize);
        }

        /// <summary>
        /// ASCIIEncoding turns any character outside 7-bit ASCII into '?', so such strings do not
        /// round-trip.
        /// </summary>
        public static byte[] StrToByteArray(string str)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetBytes(str);
        }

        public static string EncryptString(string PlainText, string Password,
            string Salt, string HashAlgorithm, int PasswordIterations,
            string InitialVector, int KeySize)
        {
            // The IV and salt are ASCII, while the text is UTF-8 so non-ASCII XML content
            // survives; DecryptString must decode with the same encodings.
            byte[] initialVectorBytes = Encoding.ASCII.GetBytes(InitialVector);
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(Salt);
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(PlainText);

            // PasswordDeriveBytes produces the same byte sequence for the same password, salt,
            // hash name and iteration count, which is how decryption rebuilds the identical key.
            PasswordDeriveBytes password = new PasswordDeriveBytes(Password,
                saltValueBytes, HashAlgorithm, PasswordIterations);

            byte[] keyBytes = password.GetBytes(KeySize / 8);

            RijndaelManaged symmetricKey = new RijndaelManaged();
            // ISO10126 padding always adds 1 to 16 bytes to fill the last 16-byte block: 13
            // plaintext bytes give 16 ciphertext bytes, and 16 give 32. The decryptor must use the
            // same padding mode.
            symmetricKey.Padding = PaddingMode.ISO10126;
            symmetricKey.Mode = CipherMode.CBC;

            ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes,
                initialVectorBytes);

            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream,
                            encryptor, CryptoStreamMode.Write);
            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            // Writes the padded final block; without it the last block would be missing from
            // memoryStream.ToArray().
            cryptoStream.FlushFinalBlock();

            byte[] cipherTextBytes = memoryStream.ToArray();

            memoryStream.Close();
            cryptoStream.Close();

            GC.Collect();
            // Base64 turns the binary ciphertext into text that EncryptXML can write with a text
            // writer.
            return Convert.ToBase64String(cipherTextBytes);
        }


        public static string DecryptString(string CipherText, string Password,
          string Salt, string HashAlgorithm, int PasswordIterations,
          string InitialVector, int KeySize)
        {
            // Bad Base64, a wrong key or IV, or a padding mismatch all throw inside this try and
            // end up as "".
            try
            {
                byte[] initialVectorBytes = Encoding.ASCII.GetBytes(InitialVector);
                byte[] saltValueBytes = Encoding.ASCII.GetBytes(Salt);
                byte[] cipherTextBytes = Convert.FromBase64String(CipherText);

                PasswordDeriveBytes password = new PasswordDeriveBytes(Password,
                    saltValueBytes, HashAlgorithm, PasswordIterations);
                byte[] keyBytes = password.GetBytes(KeySize / 8);

                RijndaelManaged symmetricKey = new RijndaelManaged();
                symmetricKey.Padding = PaddingMode.ISO10126;
                symmetricKey.Mode = CipherMode.CBC;
                ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initialVectorBytes);

                MemoryStream memoryStream = new MemoryStream(cipherTextBytes);
                CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);

                // The ciphertext is never shorter than the plaintext because padding only adds
                // bytes, so this buffer is large enough.
                byte[] plainTextBytes = new byte[cipherTextBytes.Length];
                // Only decryptedByteCount bytes are decoded below, so the unused tail of the
                // buffer is ignored.
                int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                memoryStream.Close();
                cryptoStream.Close();

                GC.Collect();
                return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
            }
            catch
            {
                // An empty result means either that the plaintext was empty or that decryption
                // failed.
                return "";
            }
        }
    }
}
