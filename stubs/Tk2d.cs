// Stand-in for 2D Toolkit (tk2d), not the package: only the members that the project, the example
// and the tests call. The host touches an item with Press and Release and moves a dragged item's
// transform itself.
using System;
using UnityEngine;

public class tk2dUIManager {
	private static readonly tk2dUIManager _instance = new tk2dUIManager();

	public bool InputEnabled = true;

	public static tk2dUIManager Instance {
		get { return _instance; }
	}
}

public class tk2dUIItem : MonoBehaviour {
	public event Action OnDown;
	public event Action OnClick;
	public event Action OnRelease;

	public void Press() {
		if (Touchable() && OnDown != null) OnDown();
	}

	public void Release() {
		if (!Touchable()) return;
		if (OnClick != null) OnClick();
		if (OnRelease != null) OnRelease();
	}

	private bool Touchable() {
		Collider collider = GetComponent<Collider>();
		return tk2dUIManager.Instance.InputEnabled && collider != null && collider.enabled;
	}
}

public class tk2dBaseSprite : MonoBehaviour {
	public Color color = Color.white;
}

public class tk2dUIDragItem : MonoBehaviour {
}

public class tk2dCamera : MonoBehaviour {
}

public class tk2dUICamera : MonoBehaviour {
}
