// Stand-in for the LocalNotification plugin: there is no device to notify, so each call logs one line.
using System;
using UnityEngine;

public static class LocalNotification
{
    public static void SendNotification(int id, TimeSpan delay, string title, string message, Color32 bgColor,
        bool sound = true, bool vibrate = true, bool lights = true)
    {
        Debug.Log("LocalNotification: " + id + " in " + delay + ": " + title + " - " + message);
    }

    public static void CancelNotification(int id)
    {
        Debug.Log("LocalNotification: cancel " + id);
    }
}
