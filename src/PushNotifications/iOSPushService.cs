using UnityEngine;
using System;


namespace PushNotifications
{
	/// <summary>
	/// Сервис для управления пуш-уведомлениями для платформы iOS
	/// </summary>
    public class iOSPushService : IPushService
    {
        /// <summary>
        /// On iOS nothing is scheduled or cancelled; both methods are empty.
        /// </summary>
        public void CreateLocalPush(string title, string body, DateTime fireTime)
        {
        }

        public void CancelAllLocalNotifications()
        {
        }

    }
}
