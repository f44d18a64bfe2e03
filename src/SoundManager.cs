using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scene's sound player: plays its clips by name through its AudioSource.
/// </summary>
public class SoundManager : MonoBehaviour {
	[SerializeField] private AudioSource _audioSource;
	[SerializeField] private List<AudioClip> _clips = new List<AudioClip>();

	private static SoundManager _instance;

	private void Awake() {
		_instance = this;
	}

	public static void PlaySound(string clipName) {
		AudioClip clip = _instance._clips.Find(c => c.name == clipName);
		if (clip) {
			_instance._audioSource.PlayOneShot(clip);
		} else {
			Debug.LogWarning(string.Format("No sound \"{0}\"", clipName));
		}
	}
}
