/*
 * A drop target that decides, per id, whether a dragged item belongs here.
 */
using UnityEngine;

public abstract class AbstractDragAndDropTarget<T> : MonoBehaviour {
	public abstract bool Compare(T id);
}
