/*
 * Converts between the current time and Unix timestamps, in seconds or milliseconds. The big
 * constant is the .NET tick count at 1970-01-01 UTC.
 */
using System;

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
            // A tick is 100 ns, so dividing by 10000 gives milliseconds, and dividing by 10000000
            // in the other branch gives seconds.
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
        // The epoch is read as UTC and shifted to local time, so the result is local. For example,
        // in UTC+9 a value of 90 seconds gives 1970-01-01 09:01:30.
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
