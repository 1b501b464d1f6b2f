/*
 * Static helpers for device state: local clock text, the time left until the next local midnight,
 * network reachability and battery level.
 */
using System;
using UnityEngine;

public static class  DevInfo  {

    public enum NetWorkType
    {
        NETWORK_UNAVAILABLE,
        NetWork_3G_4G,
        NETWORK_WIFI
    }

   public static string GetLocalTime()
    {
        return DateTime.Now.ToString("HH:mm");
    }

    public static string GetNextDayLocalTime()
    {
        System.DateTime now = System.DateTime.Now;
        System.DateTime nowplus = System.DateTime.Now.AddDays(1);//第二天此刻
        nowplus = new DateTime(nowplus.Year, nowplus.Month, nowplus.Day);//第二天凌晨
        TimeSpan span = nowplus.Subtract(now);
        // Seconds are dropped. At 22:15:30 the span is 1:44:30, giving "01:44"; the span is under
        // a day, so Hours is enough.
        string formatStr = string.Format("{0:D2}:{1:D2}", span.Hours, span.Minutes);
        Debug.Log(formatStr);
        return formatStr;
    }

    public static NetWorkType GetNetWorkType()
    {
        // Any local area network connection is reported as NETWORK_WIFI.
        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            return NetWorkType.NETWORK_WIFI;
        else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            return NetWorkType.NetWork_3G_4G;
        else
            return NetWorkType.NETWORK_UNAVAILABLE;

    }

    public static float GetBatteryLevel()
    {
        return SystemInfo.batteryLevel;
    }
}
