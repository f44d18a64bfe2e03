using UnityEngine;

public class PopupScreenWindow : MonoBehaviour {
}
