/*
 * Serializable inspector data that pairs a Transform with a show and a hide Vector3, exposed
 * read-only.
 */
using UnityEngine;

[System.Serializable]
public class LoadscreenDoorPartData
{
	[SerializeField] private Transform _part;
	[SerializeField] private Vector3 _showWp;
	[SerializeField] private Vector3 _hideWp;

	public Transform Part { get { return _part; } }
	public Vector3 ShowWp { get { return _showWp; } }
	public Vector3 HideWp { get { return _hideWp; } }
}
