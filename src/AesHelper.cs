/*
 * Encrypts a string with AES in ECB mode and PKCS7 padding and returns Base64, and reverses that.
 * The key is always the UTF-8 bytes of a key string. Encrypt writes text through a StreamWriter
 * into a CryptoStream over a MemoryStream. Decrypt feeds the Base64-decoded bytes back through a
 * CryptoStream and a StreamReader. Both methods are static and share no state, so a round trip
 * only needs the same key string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public sealed class AesHelper
{
    public AesHelper()
    {
    }

    public static string Encrypt(string input, string key)
    {
        // Null and empty input both raise ArgumentNullException, so an empty string can never be
        // encrypted.
        if (input == null || !(input.Length > 0))
        {
            throw new ArgumentNullException("input");
        }
        if (key == null || !(key.Length > 0))
        {
            throw new ArgumentNullException("key");
        }
        byte[] encrypted;
        using (Aes aes = Aes.Create())
        {
            aes.Mode = CipherMode.ECB;
            aes.Padding = PaddingMode.PKCS7;
            // The key string must encode to 16, 24 or 32 UTF-8 bytes or setting Key throws; 16
            // ASCII characters give AES-128, while each non-ASCII character adds extra bytes.
            aes.Key = Encoding.UTF8.GetBytes(key);
            ICryptoTransform encryptor = aes.CreateEncryptor();
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                {
                    using (StreamWriter writer = new StreamWriter(cryptoStream))
                    {
                        writer.Write(input);
                    }
                    // Disposing the writer first also closes the CryptoStream, which writes the
                    // final padded block; ToArray still works on the closed MemoryStream.
                    encrypted = memoryStream.ToArray();
                }
            }
        }
        return Convert.ToBase64String(encrypted);
    }

    public static string Decrypt(string cipherText, string key)
    {
        if (cipherText == null || !(cipherText.Length > 0))
        {
            throw new ArgumentNullException("cipherText");
        }
        if (key == null || !(key.Length > 0))
        {
            throw new ArgumentNullException("key");
        }
        // Text that is not valid Base64 throws FormatException here, before any decryption.
        byte[] cipherBytes = Convert.FromBase64String(cipherText);
        string plainText = null;
        using (Aes aes = Aes.Create())
        {
            aes.Mode = CipherMode.ECB;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = Encoding.UTF8.GetBytes(key);
            ICryptoTransform decryptor = aes.CreateDecryptor();
            using (MemoryStream memoryStream = new MemoryStream(cipherBytes))
            {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                {
                    using (StreamReader reader = new StreamReader(cryptoStream))
                    {
                        plainText = reader.ReadToEnd();
                    }
                }
            }
        }
        return plainText;
    }
}
