/*
 * Maps the inherited touch callbacks onto button hooks: a press calls ButtonPressed, and an action
 * plays the click sound when enabled, then calls ButtonAction.
 */
using UnityEngine;

[RequireComponent(typeof(tk2dUIItem))]
[RequireComponent(typeof(BoxCollider))]
public abstract class AbstractButton : AbstractToucheObject {
	[SerializeField]private bool _touchSound=true;
	protected override void Presed() {
		ButtonPressed();
	}
	protected override void Action() {
		if (_touchSound) {
			SoundManager.PlaySound("ui_click");
		}
		ButtonAction();
	}
	protected override void Released() {
		
	}

	protected virtual void ButtonPressed() {
		
	}
	protected virtual void ButtonAction() {
		
	}

    /// <summary>
    /// Runs ButtonAction directly, without the click sound.
    /// </summary>
    public void SimulateClick()
    {
        ButtonAction();
    }
}
