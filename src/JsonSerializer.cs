/*
 * Wraps Newtonsoft.Json to turn objects into indented JSON text and back, returning empty or
 * default values instead of throwing.
 */
using RestSharp;
using System;
using System.Security.Cryptography;

public sealed class JsonSerializer
{
    /// <summary>
    /// 把对象序列化为Json字符串
    /// </summary>
    /// <typeparam name="T">对象类型</typeparam>
    /// <param name="v">对象</param>
    /// <returns>Json字符串</returns>
    public static String ToJson<T>(T v)
    {
        String s = String.Empty;
        try
        {
            // Indented output; if serialization throws, the empty string set above is returned.
            s = Newtonsoft.Json.JsonConvert.SerializeObject(v, Newtonsoft.Json.Formatting.Indented);
        }
        catch { }
        return s;
    }

    /// <summary>
    /// 把Json字符串反序列化为对象
    /// </summary>
    /// <typeparam name="T">对象类型</typeparam>
    /// <param name="v">Json字符串</param>
    /// <returns>对象</returns>
    public static T FromJson<T>(String v)
    {
        try
        {
            return (T)Newtonsoft.Json.JsonConvert.DeserializeObject(v, typeof(T));
        }
        catch { }
        // Reached only when deserialization throws; default(T) is null for reference types.
        return default(T);
    }
}
