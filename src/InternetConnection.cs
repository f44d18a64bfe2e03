using System;
using UnityEngine;

public static class InternetConnection {
	/// <summary>
	/// What the player was about to do when the connection was found lost.
	/// </summary>
	public enum LostInternetMessage {
		transition
	}

	public static void CheckConnection(Action onSuccess, Action onFailed, LostInternetMessage message) {
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			if (onSuccess != null) onSuccess();
			return;
		}
		Debug.LogWarning(string.Format("No internet connection ({0})", message));
		if (onFailed != null) onFailed();
	}
}
