/*
 * Produces MD5 digests of bytes, text or a stream as 32-character lowercase hex strings. All three
 * public methods share GetMd5Hash for the formatting.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public sealed class Fingerprint
{
    /// <summary>
    /// 从字节数据创建哈希
    /// </summary>
    /// <param name="b">字节数据</param>
    /// <returns>哈希</returns>
    public static String ComputeHash(Byte[] b)
    {
        using (MD5 md5Hash = MD5.Create())
        {
            byte[] data = md5Hash.ComputeHash(b);
            return GetMd5Hash(data);
        }
    }

    /// <summary>
    /// 格式化为十六进制字符串
    /// </summary>
    /// <param name="b">字节数据</param>
    /// <returns>十六进制字符串</returns>
    private static String GetMd5Hash(Byte[] b)
    {
        StringBuilder sBuilder = new StringBuilder();
        for (int i = 0; i < b.Length; i++)
        {
            // "x2" writes two lowercase hex digits per byte with zero padding, so byte 10 becomes
            // "0a" and the 16-byte digest becomes 32 characters.
            sBuilder.Append(b[i].ToString("x2"));
        }
        return sBuilder.ToString();
    }

    /// <summary>
    /// 从字符串创建哈希
    /// </summary>
    /// <param name="s">字符串</param>
    /// <returns>哈希</returns>
    public static String ComputeHashOfText(String s)
    {
        // Text is hashed as UTF-8, so the result depends only on the characters and not on the
        // system code page.
        Byte[] b = System.Text.Encoding.UTF8.GetBytes(s);
        String hash = ComputeHash(b);
        return hash;
    }

    /// <summary>
    /// 从流创建哈希
    /// </summary>
    /// <param name="s">流</param>
    /// <returns>哈希</returns>
    public static String ComputeHashOfStream(Stream s)
    {
        using (MD5 md5Hash = MD5.Create())
        {
            // Reads from the stream's current position to its end and leaves the stream open,
            // positioned at the end.
            byte[] data = md5Hash.ComputeHash(s);
            return GetMd5Hash(data);
        }
    }
}
