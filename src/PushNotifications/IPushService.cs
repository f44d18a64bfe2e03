using System;

namespace PushNotifications
{
	public interface IPushService
	{
		void CreateLocalPush(string title, string body, DateTime fireTime);
		void CancelAllLocalNotifications();
	}
}
