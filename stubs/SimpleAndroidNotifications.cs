// Stand-in for Simple Android Notifications, not the package and no device: only the members that
// the project calls. It keeps the scheduled notifications in a list for the host to read.
using System;
using System.Collections.Generic;
using Assets.SimpleAndroidNotifications.Example;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications {
	public sealed class ScheduledNotification {
		public TimeSpan Delay;
		public string Title;
		public string Message;
	}

	public static class NotificationManager {
		public static readonly List<ScheduledNotification> Scheduled = new List<ScheduledNotification>();

		public static void SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon) {
			Scheduled.Add(new ScheduledNotification { Delay = delay, Title = title, Message = message });
			Console.WriteLine("Notification in {0:F0} s: {1}: {2}", delay.TotalSeconds, title, message);
		}

		public static void CancelAll() {
			Scheduled.Clear();
		}
	}
}

namespace Assets.SimpleAndroidNotifications.Example {
	public enum NotificationIcon {
		notifyiconsmall
	}
}
