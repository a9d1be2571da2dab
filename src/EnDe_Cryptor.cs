/*
 * Turns a string into Base64 ciphertext and back with a symmetric cipher whose key is derived from
 * a pass phrase and salt. Encrypt and Decrypt share one builder for the transform, so both ends
 * must receive the same pass phrase, salt, hash name, iteration count, vector and key size.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EksportImport
{
    /// <summary>
    /// Szyfrowanie i deszyfracja tekstu licencji: klucz o długości keySize bitów wyprowadzony
    /// z hasła i soli (algorytm skrótu, liczba iteracji), Rijndael w trybie CBC z wektorem initVector.
    /// </summary>
    public static class EnDe_Cryptor
    {
        public static string Encrypt(string plainText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            using (ICryptoTransform encryptor = UtworzSzyfr(passPhrase, saltValue, hashAlgorithm, passwordIterations, initVector, keySize, true))
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                {
                    cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                    // Writes the final padded block; without it the last partial block would be
                    // missing from the stream when ToArray reads it.
                    cryptoStream.FlushFinalBlock();
                }
                // The ciphertext is binary, so Base64 keeps it storable as text.
                return Convert.ToBase64String(memoryStream.ToArray());
            }
        }

        public static string Decrypt(string cipherText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            // Input that is not valid Base64 throws FormatException here, before any decryption
            // starts.
            byte[] cipherTextBytes = Convert.FromBase64String(cipherText);
            using (ICryptoTransform decryptor = UtworzSzyfr(passPhrase, saltValue, hashAlgorithm, passwordIterations, initVector, keySize, false))
            using (MemoryStream memoryStream = new MemoryStream(cipherTextBytes))
            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
            using (StreamReader reader = new StreamReader(cryptoStream, Encoding.UTF8))
            {
                // The bytes are read back as UTF-8, the encoding Encrypt used.
                return reader.ReadToEnd();
            }
        }

        private static ICryptoTransform UtworzSzyfr(string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize, bool szyfruj)
        {
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
            PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
            // keySize is in bits, so 256 yields 32 key bytes and 128 yields 16.
            byte[] keyBytes = password.GetBytes(keySize / 8);
            RijndaelManaged symmetricKey = new RijndaelManaged();
            symmetricKey.Mode = CipherMode.CBC;
            // The ASCII vector must fit the default 128-bit block size, which means 16 characters,
            // or creating the transform throws.
            return szyfruj ? symmetricKey.CreateEncryptor(keyBytes, initVectorBytes) : symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);
        }
    }
}
