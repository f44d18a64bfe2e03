/*
 * On release, a drag item searches near itself for a drop target whose Compare accepts this item's
 * id. A hit is handed to OnTargetPlace. Otherwise the item tweens back to its origin and stays
 * undraggable until the tween ends.
 */
using System.Linq;
using DG.Tweening;
using UnityEngine;

public abstract class AbstractDragAndDropItem<T, U> : AbstractDragItem where U : AbstractDragAndDropTarget<T> {
	protected virtual T _id { get { return default(T); } }
	protected abstract void OnTargetPlace(U target);

	protected override void StartDrag() {

    }
	
	protected override void EndDrag() {
		// Dragging is switched off first, and only the return tween's callback turns it back on,
		// so after a successful placement it stays off unless OnTargetPlace enables it.
		DragEnabled = false;
		if(FindTarget())return;
		GoToOriginPos();
		SoundWrongPlace();
	}

	protected virtual void SoundWrongPlace() {}

	protected void GoToOriginPos() {
		GoToOriginPosStart();
		transform.DOLocalMove(GetOriginPos(), 0.5f).OnComplete(() => {
			DragEnabled = true;
			GoToOriginPosEnd();
		});
	}
	protected virtual Vector3 GetOriginPos() {
		return Vector3.zero;
	}
	protected virtual bool FindTarget() {
		var targetList = Physics.SphereCastAll(GetCastPoint(), 0.5f, Vector3.forward).ToList();
		foreach (var hit in targetList) {
			U target = hit.collider.GetComponents<U>().FirstOrDefault(a => a.Compare(_id));
			if (target == null) continue;
			OnTargetPlace(target);
			return true;
		}
		return false;
	}

	protected virtual Vector3 GetCastPoint() {
		return transform.position;
	}

	protected virtual void GoToOriginPosStart() {}
	protected virtual void GoToOriginPosEnd() {}
}
