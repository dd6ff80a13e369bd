/*
 * Formats second counts as padded clock strings, day-prefixed times and coarse localized
 * durations, and turns millisecond epoch values into local DateTime values and date strings. The
 * clock formatters build on the private two-digit padder. The day and duration formatters split
 * off whole days of 86400 seconds first. Labels for units pass through
 * I18nMessagesManager.gettext, so the text shown depends on that lookup.
 */
using cn.gecko.player;
using System;

public class DateUtil
{

    /// <summary>
    /// Pads only values below 10, so 7 gives "07" while 123 stays "123".
    /// </summary>
    private static String toTwoWei(int n)
    {
        if (n < 10)
        {
            return "0" + n;
        }

        return n + "";
    }
    /// <summary>
    /// Hours are not capped, so 3725 gives "01:02:05" and 360000 gives "100:00:00". With withHour
    /// false, minutes are not capped either: 3725 gives "62:05".
    /// </summary>
    public static String getTimeString(int time, Boolean withHour = true)
    {
        // Zero and negative input both give an all-zero string, so the arithmetic below only sees
        // positive values.
        if (time <= 0)
        {
            return withHour ? "00:00:00" : "00:00";
        }
        else
        {
            if (withHour)
            {
                return toTwoWei(time / 60 / 60) + ":" + toTwoWei(time / 60 % 60) + ":" + toTwoWei(time % 60);
            }
            else
            {
                return toTwoWei(time / 60) + ":" + toTwoWei(time % 60);
            }
        }
    }

    public static String getDayTime(int time)
    {
        // Values under one day need no day prefix. For example, 90061 gives 1 day and a remainder
        // of 3661, so the result is "1", the day label and then "01:01:01".
        if (time < 86400)
        {
            return getTimeString(time);
        }

        int day = time / 86400;
        return day + I18nMessagesManager.gettext("天") + getTimeString(time % 86400);
    }

    /// <summary>
    /// Shows only the two largest units. 90000 seconds gives 1 day and 1 hour, and 5400 gives 1
    /// hour and 30 minutes.
    /// </summary>
    public static String getVipTime(int time)
    {
        int day = time / 86400;
        time = time % 86400;
        int hour = time / 60 / 60 % 24;
        int min = time / 60 % 60;
        int sec = time % 60;
        if (day >= 1)
        {
            // Once a day has passed, an hour of 0 is shown as 1. For example, 86400 gives 1 day
            // and 1 hour.
            if (hour == 0)
            {
                hour = 1;
            }
            return day + I18nMessagesManager.gettext("天") + hour + I18nMessagesManager.gettext("小时");
        }
        else if (hour >= 1)
        {
            return hour + I18nMessagesManager.gettext("小时") + min + I18nMessagesManager.gettext("分钟");
        }
        else if (min >= 1)
        {
            return min + I18nMessagesManager.gettext("分钟");
        }
        else
        {
            return sec + I18nMessagesManager.gettext("秒");
        }
    }


    /// <summary>
    /// Follows the same steps as the int overload, but with long arithmetic.
    /// </summary>
    public static String getVipTime(long time)
    {
        long day = time / 86400;
        time = time % 86400;
        long hour = time / 60 / 60 % 24;
        long min = time / 60 % 60;
        long sec = time % 60;
        if (day >= 1)
        {
            if (hour == 0)
            {
                hour = 1;
            }
            return day + I18nMessagesManager.gettext("天") + hour + I18nMessagesManager.gettext("小时");
        }
        else if (hour >= 1)
        {
            return hour + I18nMessagesManager.gettext("小时") + min + I18nMessagesManager.gettext("分钟");
        }
        else if (min >= 1)
        {
            return min + I18nMessagesManager.gettext("分钟");
        }
        else
        {
            return sec + I18nMessagesManager.gettext("秒");
        }
    }

    public static String getDate(long time)
    {
        DateTime date = getDateTime(time);
        return String.Format("{0:yyyy-MM-dd}", date);
    }

    /// <summary>
    /// time is in milliseconds. Multiplying by 10000 turns it into 100-nanosecond ticks, which are
    /// added to the 1970-01-01 tick count. ToLocalTime treats the unspecified kind as UTC, so the
    /// result is in the machine's local zone.
    /// </summary>
    public static DateTime getDateTime(long time)
    {
        DateTime start = new DateTime(1970, 1, 1);
        long ticksStart = start.Ticks;
        long ticksEnd = ticksStart + time * 10000;
        DateTime date = new DateTime(ticksEnd).ToLocalTime();
        return date;
    }

    public static String getActivityDate(long time)
    {
        DateTime date = getDateTime(time);
        // The format pattern itself goes through gettext, so a translation can change the order of
        // the fields.
        return String.Format(I18nMessagesManager.gettext("{0:MM月dd日 HH:mm}"), date);
    }

    public static long getCurrentTimeStamp()
    {
        return SystemTimeManager.Instance.GetUTCTimeStamp();
    }
}
