/*
 * Checks the helper classes one by one: both ciphers decrypt what they encrypted, the hash
 * function, the JSON helper's handling of bad input, and TimeUtil's epoch arithmetic.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class HelperTests
{
    [Fact]
    public void AesCipherRoundTripsAndNeedsTheSameKey()
    {
        string cipher = AesCipher.Encrypt("url=a||ver=1.0", "1700000000");
        Assert.Equal("url=a||ver=1.0", AesCipher.Decrypt(cipher, "1700000000"));
        // A key one digit away must fail to decrypt. The test accepts any exception for this, not
        // a wrong string.
        Assert.ThrowsAny<Exception>(() => AesCipher.Decrypt(cipher, "1700000001"));
    }

    [Fact]
    public void AesHelperRoundTripsAndRefusesEmptyInput()
    {
        string key = "0123456789abcdef0123456789abcdef";
        Assert.Equal("モデル", AesHelper.Decrypt(AesHelper.Encrypt("モデル", key), key));
        // An empty plaintext and a null key are both rejected with ArgumentNullException, not with
        // an empty result.
        Assert.Throws<ArgumentNullException>(() => AesHelper.Encrypt("", key));
        Assert.Throws<ArgumentNullException>(() => AesHelper.Decrypt("abc", null));
    }

    [Fact]
    public void FingerprintIsLowercaseMd5Hex()
    {
        // This is the well-known MD5 of "abc", written as lowercase hex with no separators.
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Fingerprint.ComputeHashOfText("abc"));
    }

    [Fact]
    public void JsonSerializerGivesNullForBadInput()
    {
        // Malformed JSON yields null rather than an exception, so callers must check for null.
        Assert.Null(JsonSerializer.FromJson<Dictionary<string, string>>("{not json"));
        var back = JsonSerializer.FromJson<Dictionary<string, string>>(JsonSerializer.ToJson(new Dictionary<string, string> { { "a", "b" } }));
        Assert.Equal("b", back["a"]);
    }

    [Fact]
    public void TimeUtilCountsFromTheUnixEpoch()
    {
        long seconds = TimeUtil.GetUnixTimestamp(false);
        Assert.InRange(seconds - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), -2, 2);
        // The millisecond count divided by 1000 may be up to two seconds later than the second
        // count, because the two calls happen one after the other.
        Assert.InRange(TimeUtil.GetUnixTimestamp(true) / 1000 - seconds, 0, 2);
        Assert.Equal(TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(90), TimeUtil.FromUnixTimestamp(90, false));
    }
}
