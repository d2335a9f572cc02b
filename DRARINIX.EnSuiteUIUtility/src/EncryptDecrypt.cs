/*
 * Turns strings and files into AES ciphertext and back, with the key and IV derived from a pass
 * phrase. Each public method goes through Transform, which builds a new algorithm for every call
 * and runs the whole buffer through one TransformFinalBlock. The string methods add UTF-8 and
 * Base64 around the bytes. The file methods read the whole source and write the whole target. The
 * exception types named in each catch filter come back as DRARINIX_FAIL instead of being thrown.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Encrypts a string (the remembered password) or a file (the work-offline licence file) with AES; the key is
    /// made from the given pass phrase and the library's salt. A string is kept as Base64 text.
    /// </summary>
    public static class EncryptDecrypt
    {
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("DRARINIX.EnSuiteUIUtility.EncryptDecrypt");

        private static SymmetricAlgorithm CreateAlgorithm(string passPhrase)
        {
            Aes aes = Aes.Create();
            // PBKDF2 with 10000 iterations over the fixed salt. A null pass phrase counts as
            // empty, so the same pass phrase always gives the same key and IV.
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(passPhrase ?? string.Empty, Salt, 10000))
            {
                // The key is taken first (32 bytes, AES-256) and the IV takes the next 16 bytes of
                // the same derived stream. Swapping the two calls would change both and stop
                // earlier ciphertext from decrypting.
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
            }
            return aes;
        }

        private static byte[] Transform(byte[] data, string passPhrase, bool encrypt)
        {
            // The algorithm is disposed after each call, so nothing carries over between calls.
            using (SymmetricAlgorithm aes = CreateAlgorithm(passPhrase))
            using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
                return transform.TransformFinalBlock(data, 0, data.Length);
        }

        public static int EncryptString(string plainText, ref string cipherText, string passPhrase)
        {
            try
            {
                // A null plain text is encrypted as empty. cipherText is assigned only when the
                // transform succeeds.
                cipherText = Convert.ToBase64String(Transform(Encoding.UTF8.GetBytes(plainText ?? string.Empty), passPhrase, true));
                return DRARINIXErrors.DRARINIX_OK;
            }
            catch (CryptographicException)
            {
                return DRARINIXErrors.DRARINIX_FAIL;
            }
        }

        public static int DecryptString(string cipherText, ref string plainText, string passPhrase)
        {
            try
            {
                // Bad Base64 throws FormatException and a wrong pass phrase typically fails on
                // padding with CryptographicException. Both return DRARINIX_FAIL and leave
                // plainText unchanged.
                plainText = Encoding.UTF8.GetString(Transform(Convert.FromBase64String(cipherText ?? string.Empty), passPhrase, false));
                return DRARINIXErrors.DRARINIX_OK;
            }
            catch (Exception e) when (e is CryptographicException || e is FormatException)
            {
                return DRARINIXErrors.DRARINIX_FAIL;
            }
        }

        /// <summary>Writes the encrypted copy of a file; 0 on success.</summary>
        public static int EncryptFile(string sourceFile, string targetFile, string passPhrase)
        {
            return TransformFile(sourceFile, targetFile, passPhrase, true);
        }

        /// <summary>Writes the decrypted copy of a file; 0 on success.</summary>
        public static int DecryptFile(string sourceFile, string targetFile, string passPhrase)
        {
            return TransformFile(sourceFile, targetFile, passPhrase, false);
        }

        private static int TransformFile(string sourceFile, string targetFile, string passPhrase, bool encrypt)
        {
            try
            {
                // The target is written only after the whole source has been transformed in
                // memory.
                File.WriteAllBytes(targetFile, Transform(File.ReadAllBytes(sourceFile), passPhrase, encrypt));
                return DRARINIXErrors.DRARINIX_OK;
            }
            catch (Exception e) when (e is CryptographicException || e is IOException || e is UnauthorizedAccessException)
            {
                return DRARINIXErrors.DRARINIX_FAIL;
            }
        }
    }
}
