/*
 * Encrypts and decrypts strings with AES under a key built from a password. NormalizeKey turns
 * KeyPrefix plus the password into exactly 32 characters, whose UTF-8 bytes become the key.
 * Encrypt turns UTF-8 plaintext into Base64 ciphertext and Decrypt reverses it, both using ECB
 * with PKCS7 padding, so decryption needs the same prefix and password.
 */
using System;
using System.Security.Cryptography;
using System.Text;

public sealed class AesCipher
{
    /// <summary>
    /// Shared by every call, so changing it changes every derived key.
    /// </summary>
    public static string KeyPrefix = StringDecoder.bu(1930750726);

    public static byte[] NormalizeKey(string key)
    {
        bool flag = string.IsNullOrEmpty(key);
        if (flag)
        {
            throw new ArgumentNullException(StringDecoder.bu(1930750772), StringDecoder.bu(1930750767));
        }
        // Short keys are right-padded with '0', so "ab" becomes "ab" followed by thirty '0'
        // characters.
        bool flag2 = key.Length < 32;
        if (flag2)
        {
            key = key.PadRight(32, '0');
        }
        bool flag3 = key.Length > 32;
        if (flag3)
        {
            key = key.Substring(0, 32);
        }
        // Non-ASCII characters can make this longer than 32 bytes, which AES rejects when Key is
        // set.
        return Encoding.UTF8.GetBytes(key);
    }

    public static string Decrypt(string cipherText, string password)
    {
        string result;
        using (AesCryptoServiceProvider aesCryptoServiceProvider = new AesCryptoServiceProvider())
        {
            aesCryptoServiceProvider.Key = NormalizeKey(AesCipher.KeyPrefix + password);
            aesCryptoServiceProvider.Mode = CipherMode.ECB;
            aesCryptoServiceProvider.Padding = PaddingMode.PKCS7;
            using (ICryptoTransform cryptoTransform = aesCryptoServiceProvider.CreateDecryptor())
            {
                // Input that is not valid Base64 throws here, before any decryption.
                byte[] array = Convert.FromBase64String(cipherText);
                byte[] bytes;
                try
                {
                    // A wrong password usually fails here with a padding error rather than
                    // returning garbage.
                    bytes = cryptoTransform.TransformFinalBlock(array, 0, array.Length);
                }
                finally
                {
                    // Runs even when the transform throws.
                    aesCryptoServiceProvider.Clear();
                }
                string @string = Encoding.UTF8.GetString(bytes);
                result = @string;
            }
        }
        return result;
    }

    public static string Encrypt(string plainText, string password)
    {
        string result;
        using (AesCryptoServiceProvider aesCryptoServiceProvider = new AesCryptoServiceProvider())
        {
            aesCryptoServiceProvider.Key = NormalizeKey(AesCipher.KeyPrefix + password);
            aesCryptoServiceProvider.Mode = CipherMode.ECB;
            aesCryptoServiceProvider.Padding = PaddingMode.PKCS7;
            using (ICryptoTransform cryptoTransform = aesCryptoServiceProvider.CreateEncryptor())
            {
                byte[] bytes = Encoding.UTF8.GetBytes(plainText);
                byte[] array;
                try
                {
                    array = cryptoTransform.TransformFinalBlock(bytes, 0, bytes.Length);
                }
                finally
                {
                    aesCryptoServiceProvider.Clear();
                    aesCryptoServiceProvider.Dispose();
                }
                result = Convert.ToBase64String(array, 0, array.Length);
            }
        }
        return result;
    }
}
