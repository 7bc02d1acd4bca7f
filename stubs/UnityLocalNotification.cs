// Stand-in for the phone's local notifications, not the plug-in: it keeps each scheduled
// notification under its id and logs it; no phone shows it.
using System.Collections.Generic;
using UnityEngine;

public static class UnityLocalNotification
{
	public enum NotificationExecuteMode
	{
		Inexact,
	}

	public static readonly Dictionary<int, (long delay, string title, string message)> scheduled = new Dictionary<int, (long, string, string)>();

	public static void SendNotification(int id, long delay, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon, NotificationExecuteMode executeMode)
	{
		scheduled[id] = (delay, title, message);
		Debug.Log("Notification " + id + " in " + delay + " s: " + title + ": " + message);
	}
}
