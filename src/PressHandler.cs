/*
 * Invokes OnPress as soon as a pointer goes down on this object, instead of waiting for release as
 * a Button click does.
 */
using UnityEngine;

public class PressHandler : MonoBehaviour, UnityEngine.EventSystems.IPointerDownHandler
{
    /// <summary>
    /// Serializable so the event's listeners can be assigned in the Inspector.
    /// </summary>
    [System.Serializable]
    public class ButtonPressEvent : UnityEngine.Events.UnityEvent { }

    public ButtonPressEvent OnPress = new ButtonPressEvent();

    public void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData)
    {
        OnPress.Invoke();
    }
}
