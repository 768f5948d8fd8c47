/*
 * Static helpers for Unity code: a numeric network state from reachability, UTF-8 encoding,
 * descending integer sorts, a shared random generator, MD5 hex digests, conversions between
 * millisecond timestamps and local DateTime values, short display strings for times and durations,
 * and a decimal-packed colour decoder. GetTime and getConvertDateTime use the same local-time 1970
 * epoch, so millisecond values round-trip between them. getShowTime builds on GetTime.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Text;
using System.Collections.Generic;





public class CommonUtils : MonoBehaviour
{

    /// <summary>
    /// Returns 0 when unreachable, 1 on carrier data and 2 on a local network; any other
    /// reachability value also gives 2.
    /// </summary>
    public static int getNetState()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            return 0;
        }
        else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            return 1;
        }
        else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            return 2;
        }
        return 2;
    }

    public static byte[] StringToUTF8ByteArray(String pXmlString)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        return encoding.GetBytes(pXmlString);
    }

    /// <summary>
    /// Bubble sort in place that swaps when the left value is smaller, so the result is descending,
    /// e.g. {3,9,1} becomes {9,3,1}.
    /// </summary>
    public static void intsSort(int[] values)
    {
        for (int i = 0; i < values.Length; i++)
        {
            for (int j = 0; j < values.Length - i - 1; j++)
            {
                int temp = 0;
                if (values[j] < values[j + 1])
                {
                    temp = values[j];
                    values[j] = values[j + 1];
                    values[j + 1] = temp;
                }

            }
        }
    }
    /// <summary>
    /// Sorts descending by way of an array, then refills the same list object.
    /// </summary>
    public static void listSort(List<int> list)
    {
        int[] temp = list.ToArray();
        intsSort(temp);
        list.Clear();
        list.AddRange(temp);
    }


    // One generator for every call, so calls close together still differ.
    private static System.Random ran = new System.Random();

    //获取随机数
    public static int getRandom(int min, int max)
    {
        // max is exclusive: getRandom(1, 4) yields 1, 2 or 3.
        return ran.Next(min, max);
    }


    /// <summary>
    /// Returns the digest of the UTF-8 bytes as 32 lowercase hex characters.
    /// </summary>
    public static string Md5(string str)
    {
        String pwd = String.Empty;
        MD5 md5 = MD5.Create();
        byte[] hashBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
        for (int i = 0; i < hashBytes.Length; i++)
        {
            pwd += hashBytes[i].ToString("x2");
        }
        return pwd;


    }

    public static DateTime GetTime(string timeStamp)
    {
        DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        // Appending four zeros multiplies the millisecond value by 10000 into 100-nanosecond
        // ticks; "1500" becomes 15000000 ticks, 1.5 seconds. Non-numeric text makes long.Parse
        // throw.
        long lTime = long.Parse(timeStamp + "0000");
        TimeSpan toNow = new TimeSpan(lTime);
        return dateTimeStart.Add(toNow);
    }

    public static long getConvertDateTime(DateTime time)
    {
        DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
        return (time.Ticks - dateTimeStart.Ticks) / TimeSpan.TicksPerMillisecond;
    }


    public static long getConvertNowDateTime()
    {
        return getConvertDateTime(System.DateTime.Now);
    }


    //计算两个日期相差的天数
    public static int getGeDays(DateTime befor, DateTime now)
    {
        // TimeSpan.Days counts whole days, truncated toward zero; the result is negative when now
        // is before befor.
        return new TimeSpan(now.Ticks - befor.Ticks).Days;
    }



    /// <summary>
    /// time is in milliseconds as GetTime expects, and 0 means now. The same day of month as today
    /// gives "HH:mm" such as "09:05"; a different day of month gives "M-dd" such as "3-07".
    /// </summary>
    public static string getShowTime(long time)
    {
        System.DateTime localTime = System.DateTime.Now;
        bool outDay = false;
        if (time != 0)
        {
            localTime = GetTime(time + "");

            System.DateTime nowTime = System.DateTime.Now;
            if (localTime.Day != nowTime.Day)
            {
                outDay = true;
            }


        }
        string shijian = null;
        if (!outDay)
        {
            string minute = localTime.Minute + "";
            if (localTime.Minute < 10)
            {
                minute = 0 + minute;
            }

            string h = localTime.Hour + "";
            if (localTime.Hour < 10)
            {
                h = 0 + h;
            }
            shijian = h + ":" + minute;
        }
        else
        {
            string d = localTime.Day + "";
            if (localTime.Day < 10)
            {
                d = 0 + d;
            }
            shijian = localTime.Month + "-" + d;
        }

        return shijian;
    }


    /// <summary>
    /// Hours are unpadded, minutes and seconds two digits; 3725 gives 1, 2 and 5, so "1:02:05".
    /// </summary>
    public static string getLenTime(int lenSecond)
    {
        int hour = lenSecond / 3600;
        int minute = (lenSecond / 60) % 60;
        int second = lenSecond % 60;
        string timeString = hour + "";
        timeString = hour + ":";
        if (minute < 10)
        {
            timeString += "0";
        }
        timeString = timeString + minute + ":";
        if (second < 10)
        {
            timeString += "0";
        }
        timeString += second;
        return timeString;

    }


    //解析颜色
    public static Color getColorByLong(long color)
    {
        // The long packs each channel as three decimal digits, RRRGGGBBB; 255128000 gives 255, 128
        // and 0, each divided by 255 into the 0-1 range.
        float red = color / 1000000 / 255.0f;
        float green = (color % 1000000) / 1000 / 255.0f;
        float blue = ((color % 1000000) % 1000) / 255.0f;
        return new Color(red, green, blue);
    }

 }
