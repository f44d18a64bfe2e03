using System.Collections.Generic;
using Common.Utils.Encryption;
using UnityEngine;

/// <summary>
/// What a scene of the game would hold: builds its objects as loading the scene does, and touches them.
/// </summary>
public static class Scene {
	/// <summary>
	/// Adds T to a new object and sets its inspector fields (name, value pairs) before activating it.
	/// </summary>
	public static T Create<T>(params object[] fields) where T : Component {
		GameObject gameObject = new GameObject(typeof(T).Name);
		gameObject.SetActive(false);
		T component = gameObject.AddComponent<T>();
		for (int i = 0; i < fields.Length; i += 2) {
			Engine.SetField(component, (string)fields[i], fields[i + 1]);
		}
		gameObject.SetActive(true);
		return component;
	}

	/// <summary>
	/// The scene's SoundManager with the game's clips; gives the AudioSource it plays through.
	/// </summary>
	public static AudioSource CreateSoundManager() {
		AudioSource source = Create<AudioSource>();
		var clips = new List<AudioClip> { new AudioClip { name = "ui_click" }, new AudioClip { name = "wrong_place" } };
		Create<SoundManager>("_audioSource", source, "_clips", clips);
		return source;
	}

	public static void Tap(Component touchable) {
		tk2dUIItem item = touchable.GetComponent<tk2dUIItem>();
		item.Press();
		item.Release();
	}

	public static void Drag(Component draggable, Vector3 to) {
		tk2dUIItem item = draggable.GetComponent<tk2dUIItem>();
		item.Press();
		draggable.transform.position = to;
		Engine.Run(1f / 60f);
		item.Release();
	}
}

public class DragPiece : AbstractDragAndDropItem<int, DropSlot> {
	[SerializeField] private int _pieceId;

	public DropSlot PlacedOn;

	protected override int _id {
		get { return _pieceId; }
	}

	protected override void OnTargetPlace(DropSlot target) {
		PlacedOn = target;
	}

	protected override void SoundWrongPlace() {
		SoundManager.PlaySound("wrong_place");
	}
}

[RequireComponent(typeof(BoxCollider))]
public class DropSlot : AbstractDragAndDropTarget<int> {
	[SerializeField] private int _slotId;

	public override bool Compare(int id) {
		return id == _slotId;
	}
}

public class KeyPairEncryptionService : AESEncryptionService {
	private readonly byte[] _publicKey;
	private readonly byte[] _privateKey;

	public KeyPairEncryptionService(byte[] publicKey, byte[] privateKey) {
		_publicKey = publicKey;
		_privateKey = privateKey;
	}

	public override byte[] GetPublicKey() {
		return _publicKey;
	}

	protected override byte[] GetPrivateKey() {
		return _privateKey;
	}
}
