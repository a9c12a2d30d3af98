/*
 * Gives the current time as seconds from the 1970 epoch and formats second counts as text,
 * appending a TextManager string after each number.
 */
using System;

public static class DateTimeHelper
{
    // 返回UTC时间
    static public long utcNow
    {
        get
        {
            // Subtract compares ticks only, so the result is the whole number of UTC seconds since
            // the epoch, with the fraction truncated.
            System.DateTime dtStart = new System.DateTime(1970, 1, 1, 0, 0, 0);
            return (long)(System.DateTime.UtcNow.Subtract(dtStart)).TotalSeconds;
        }
    }
    public static long Now
    {
        get
        {
            var dt = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Subtracts the epoch from local time, so the value is ahead of utcNow by the local
            // UTC offset; in UTC+8 it is 28800 greater.
            return (long)(System.DateTime.Now.Subtract(dt)).TotalSeconds;
        }
    }


    public static string getAllDay(long time)
    {
        return TimeSpan.FromSeconds(time).Days.ToString();
    }

    public static string getAllHour(long time)
    {
        TimeSpan span = TimeSpan.FromSeconds(time);
        // Whole days are folded into the hours: 90000 seconds is 1 day 1 hour, giving 25.
        return (span.Hours + (span.Days * 24)).ToString();
    }
    public static string getMinute(long time)
    {
        return TimeSpan.FromSeconds(time).Minutes.ToString();
    }
    /// <summary>
    /// Filled from TextManager when the type's static fields are initialized; the methods below
    /// look the same keys up again on each call.
    /// </summary>
    public static string HOUR = Singleton<TextManager>.Instance["TXT_00088"];
    public static string MINUTE = Singleton<TextManager>.Instance["TXT_00089"];

    /// <summary>
    /// Zero parts are skipped: 3725 gives 1 hour 2 minutes 5 seconds, while 3600 gives only the
    /// hour part.
    /// </summary>
    public static string getTimeStr(long time)
    {
        TimeSpan span = TimeSpan.FromSeconds(time);
        string str = string.Empty;
        if (span.Hours > 0 || span.Days > 0)
        {
            str += getAllHour(time) + Singleton<TextManager>.Instance["TXT_00088"];
        }
        if (span.Minutes > 0)
        {
            str += getMinute(time) + Singleton<TextManager>.Instance["TXT_00089"];
        }
        if (time % 60 > 0)
            str += time % 60 + Singleton<TextManager>.Instance["TXT_00155"];
        return str;
    }

    public static string getTimeStr2(long time)
    {
        TimeSpan span = TimeSpan.FromSeconds(time);
        string str = string.Empty;
        // Once an hour or day is present, seconds are dropped and the minute part is always
        // written, so 3600 gives 1 hour 0 minutes.
        if (span.Hours > 0 || span.Days > 0)
        {
            str += getAllHour(time) + Singleton<TextManager>.Instance["TXT_00088"];
            str += getMinute(time) + Singleton<TextManager>.Instance["TXT_00089"];
            return str;
        }
        if (span.Minutes > 0)
        {
            str += getMinute(time) + Singleton<TextManager>.Instance["TXT_00089"];
        }
        if (time % 60 > 0)
            str += time % 60 + Singleton<TextManager>.Instance["TXT_00155"];
        return str;
    }
    //活动剩余时间显示
    public static string getDayAndHourStr(long time)
    {
        TimeSpan span = TimeSpan.FromSeconds(time);
        string str = string.Empty;
        // For non-negative input both tests pass, so days and hours are always written; 3600 gives
        // 0 days 1 hour.
        if (span.Days >= 0)
        {
            str += span.Days + Singleton<TextManager>.Instance["TXT_00226"];
        }
        if (span.Hours >= 0)
        {
            str += span.Hours + Singleton<TextManager>.Instance["TXT_00227"];
        }
        return str;
    }
    public static string getDayHourMinuteStr(long time)
    {
        TimeSpan span = TimeSpan.FromSeconds(time);
        string str = string.Empty;
        // Days are not written here: 90061 gives 1 hour 1 minute 1 second.
        if (span.Hours >= 0)
        {
            str += span.Hours + Singleton<TextManager>.Instance["TXT_00227"];
        }
        if (span.Minutes >= 0)
        {
            str += span.Minutes + Singleton<TextManager>.Instance["TXT_00278"];
        }
        if (time % 60 >= 0)
            str += time % 60 + Singleton<TextManager>.Instance["TXT_00279"];
        return str;
    }
}
