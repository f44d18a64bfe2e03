/*
 * When pressed, the button starts an internet connection check and hands it InternetSuccesses,
 * which logs and opens the publisher link.
 */
using UnityEngine;

/// <summary>
/// Кнопка перехода в страницу издателя
/// </summary>
public class PublisherButton : AbstractButton
{
    protected override void ButtonAction()
    {
        // No failure callback is passed.
        InternetConnection.CheckConnection(InternetSuccesses,
                                           null,
                                           InternetConnection.LostInternetMessage.transition);
    }

    protected void InternetSuccesses()
    {
       "Переход по ссылке на издателя".LogEditor(Color.green);
       Application.OpenURL("");
    }
}
