using System;
using System.CodeDom.Compiler;
using System.Configuration;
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

public sealed class TimeUtil
{
    public TimeUtil()
    {
    }

    public static long GetUnixTimestamp(bool milliseconds)
    {
        DateTime now;
        long timestamp;
        if (milliseconds)
        {
            now = DateTime.Now.ToUniversalTime();
            timestamp = (now.Ticks - 621355968000000000L) / 10000L;
        }
        else
        {
            now = DateTime.Now.ToUniversalTime();
            timestamp = (now.Ticks - 621355968000000000L) / 10000000L;
        }
        return timestamp;
    }

    public static DateTime FromUnixTimestamp(long timestamp, bool milliseconds)
    {
        DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        DateTime result;
        if (milliseconds)
        {
            result = startTime.AddTicks(timestamp * 10000L);
        }
        else
        {
            result = startTime.AddTicks(timestamp * 10000000L);
        }
        return result;
    }
}

public sealed class AppGlobal
{
    /// <summary>
    /// 从资源读取字符串
    /// </summary>
    /// <param name="name">资源名</param>
    /// <returns>字符串</returns>
    public static string GetString(string name)
    {
        return AppResources.ResourceManager().GetString(name, AppResources.Culture());
    }
}

namespace StableDiffusionBatchRunner.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        public Settings()
        {
        }

        private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

        public static Settings GetDefaultInstance()
        {
            return defaultInstance;
        }
    }
}
