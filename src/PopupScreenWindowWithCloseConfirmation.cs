/// <summary>
/// Base for popup windows that ask before closing; AskToClosePopup does nothing here.
/// </summary>
public class PopupScreenWindowWithCloseConfirmation : PopupScreenWindow
{
	public virtual void AskToClosePopup(System.Action OnSuccess, System.Action OnFailed)
	{
	}
}
