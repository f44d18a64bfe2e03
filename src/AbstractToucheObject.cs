using UnityEngine;

/// <summary>
/// Hooks the object's tk2dUIItem touches to Presed (down), Action (click) and Released (release).
/// </summary>
[RequireComponent(typeof(tk2dUIItem))]
public abstract class AbstractToucheObject : MonoBehaviour {
	private tk2dUIItem _uiItem;
	private Collider _collider;

	protected Collider Collider {
		get { return _collider; }
	}

	protected void Awake() {
		_uiItem = GetComponent<tk2dUIItem>();
		_collider = GetComponent<Collider>();
		_uiItem.OnDown += Presed;
		_uiItem.OnClick += Action;
		_uiItem.OnRelease += Released;
	}

	protected abstract void Presed();
	protected abstract void Action();
	protected abstract void Released();
}
