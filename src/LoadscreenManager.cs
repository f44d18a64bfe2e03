/*
 * Shows and hides a load screen by switching a screen object and a collider together through the
 * IsLoadScreenShowed setter. Show and Hide each start a coroutine and return its configured delay
 * at once, so callers can schedule work around the transition. Each callback, if given, runs only
 * after that delay.
 */
using System.Collections;
using UnityEngine;


public class LoadscreenManager : MonoBehaviour
{
    [SerializeField] protected bool _loadScreenDefaultState;
	[SerializeField] protected GameObject _screen;
	[SerializeField] protected Collider _collider;

    [SerializeField] protected float LoadScreenShowTime = 0.1f;
    [SerializeField] protected float LoadScreenHideTime = 0.1f;

    protected bool isLoadScreenShowed;
    public virtual bool IsLoadScreenShowed {
        get { return isLoadScreenShowed; }
        // The setter keeps the flag, the screen's active state and the collider's enabled state in
        // step.
        protected set {
            isLoadScreenShowed = value;
            _screen.SetActive(IsLoadScreenShowed);
            _collider.enabled = IsLoadScreenShowed;
        }
    }

    /// <summary>
    /// Applies the inspector default through the setter, so the screen and collider match it from
    /// the start.
    /// </summary>
    protected virtual void Start() {
        IsLoadScreenShowed = _loadScreenDefaultState;
    }

    public float Show(LevelId nextLevel, System.Action callback) {
        StartCoroutine(ShowCoroutine(nextLevel, callback));
		return LoadScreenShowTime;
    }

    protected virtual IEnumerator ShowCoroutine(LevelId nextLevel, System.Action callback) {
        IsLoadScreenShowed = true;
        yield return new WaitForSeconds(LoadScreenShowTime);

        if (callback != null)
            callback();
    }

    public float Hide(System.Action callback) {
        StartCoroutine(HideCoroutine(callback));
		return LoadScreenHideTime;
    }

    /// <summary>
    /// This is the reverse of showing: the screen stays up for the hide time, then disappears
    /// before the callback runs.
    /// </summary>
    protected virtual IEnumerator HideCoroutine(System.Action callback) {
        yield return new WaitForSeconds(LoadScreenHideTime);
        IsLoadScreenShowed = false;

        if (callback != null)
            callback();
    }
}
