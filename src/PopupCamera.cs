/*
 * Holds the popup camera references and dims popups with a dummy sprite. ShowDummy and HideDummy
 * tween the sprite's alpha with DOTween while switching the dummy collider, so touches stay
 * blocked through both fades. A new fade kills any dummy fade still playing.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Родительский класс для камер, испоьзуемых в попапах
/// </summary>
public class PopupCamera : MonoBehaviour
{
    [Header("Camera")]
    [SerializeField]
    private Camera      camera              = null;
    [SerializeField]
    private tk2dCamera  tk2dCamera          = null;
    [SerializeField]
    private tk2dUICamera  tk2dUiCamera      = null;

    [SerializeField]
    private tk2dBaseSprite dummySprite      = null;
    [SerializeField]
    private Collider dummyCollider          = null;

    private Tween dummyTween                = null;


    /// <summary>
    /// Ссылка на камеру попапов
    /// </summary>
    public Camera   Camera
    {
        get { return camera;}
    }

    /// <summary>
    /// Ссылка на tk2d камеру у попапов
    /// </summary>
    public tk2dCamera Tk2dCamera
    {
        get{ return tk2dCamera; }
    }

    public tk2dUICamera Tk2dUiCamera
    {
        get { return tk2dUiCamera; }
    }

    /// <summary>
    /// Получить или установить свойство, которое отвечает за доступность
    /// работы тачь интерфейса элементов в попапах
    /// </summary>
    public bool InputEnabled
    {
        // Reads and writes the shared tk2dUIManager instance, so this switches touch input for
        // every tk2d UI element, not just this popup.
        get { return tk2dUIManager.Instance.InputEnabled; }
        set { tk2dUIManager.Instance.InputEnabled = value; } 
    }

    /// <summary>
    /// Включен ли блокирующий коллайдер
    /// </summary>
    public bool BlockColliderEnabled
    {
        get { return dummyCollider.enabled; }
        set { dummyCollider.enabled = value; }
    }

    [Space(10)]
    [Header("Dummy")]
    [SerializeField]
    private float       dummyAlpha          = 0.70f;
    [SerializeField]
    private float       dummyShowTime       = 0.20f;
    [SerializeField]
    private float       dummyHideTime       = 0.10f;

    public virtual void ShowDummy()
    {
        // Killing the running fade stops two alpha tweens from fighting over the sprite; a killed
        // hide tween skips its OnComplete, so the collider stays enabled.
        if(dummyTween != null && dummyTween.IsPlaying())
        {
            dummyTween.Kill();
        }

        dummyTween = dummySprite.SetAlpha(dummyAlpha, dummyShowTime)
            .OnStart(() =>
            {
                // Enabled as the fade-in starts, so input is blocked before the sprite is fully
                // visible.
                BlockColliderEnabled = true;
            })
            .OnComplete(() =>
            {
                dummyTween = null;
            });
    }

    public virtual void HideDummy()
    {
        if(dummyTween != null && dummyTween.IsPlaying())
        {
            dummyTween.Kill();
        }

        dummyTween = dummySprite.SetAlpha(0f, dummyHideTime)
            .OnComplete(() =>
            {
                dummyTween = null;
                // Disabled only after the fade-out completes, so touches stay blocked while the
                // sprite is still visible.
                BlockColliderEnabled = false;
            });
    }
}
