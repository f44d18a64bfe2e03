using DG.Tweening;
using UnityEngine;

public static class Extensions {
	public static void LogEditor(this string message, Color color) {
		Debug.Log(string.Format("<color=#{0:X2}{1:X2}{2:X2}>{3}</color>",
			(int)(color.r * 255), (int)(color.g * 255), (int)(color.b * 255), message));
	}

	public static Tween SetAlpha(this tk2dBaseSprite sprite, float alpha, float duration) {
		return DOTween.To(() => sprite.color.a, a => {
			Color color = sprite.color;
			color.a = a;
			sprite.color = color;
		}, alpha, duration);
	}
}
