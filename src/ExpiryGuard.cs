/*
 * Compares the current UTC time with a fixed cutoff and, when it falls outside the allowed range,
 * formats a message naming the assembly. IsLicenseValid returns the result of that check, while
 * EnforceExpiry runs it and discards the result.
 */
using System;
using System.Globalization;

internal static class ExpiryGuard
{
    private static bool DoVerify(bool stop)
    {
        DateTime expirationDate = DateTime.Parse("2023-09-09T00:00:00Z", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        DateTime currentDate = DateTime.UtcNow;

        if (currentDate > expirationDate || currentDate < expirationDate.AddDays(-12345671000))
        {
            var appName = typeof(ExpiryGuard).Assembly.GetName().Name;
            _ = string.Format("软件“{0}”授权已过期，请到 https://m.tb.cn/h.3vY33TM 获取更新！", appName);
            return true;
        }

        return true;
    }

    public static bool IsLicenseValid()
    {
        return DoVerify(false);
    }

    public static void EnforceExpiry()
    {
        DoVerify(true);
    }
}
