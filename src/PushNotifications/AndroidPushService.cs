/*
 * Schedules Android local notifications with the app icon, turning an absolute fire time into a
 * delay from now.
 */
using UnityEngine;
using System;
using Assets.SimpleAndroidNotifications;
using Assets.SimpleAndroidNotifications.Example;

namespace PushNotifications
{
	/// <summary>
	/// Сервис для управления пуш-уведомлениями для платформы Android
	/// </summary>
    public sealed class AndroidPushService : IPushService
    {
        public void CreateLocalPush(string title, string body, DateTime fireTime)
        {
            // Fire times now or in the past are dropped silently, since the delay would be zero or
            // negative.
            if (fireTime.CompareTo(DateTime.Now) <= 0)
                return;

            NotificationManager.SendWithAppIcon(fireTime - DateTime.Now, title, body, Color.gray,
                NotificationIcon.notifyiconsmall);
        }

        public void CancelAllLocalNotifications()
        {
            NotificationManager.CancelAll();
        }
    }
}
