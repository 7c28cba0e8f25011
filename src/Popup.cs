using UnityEngine;

namespace LanbeVio
{
    public delegate void ButtonHandler();

    /// <summary>
    /// Base of the game's popups: Show activates the popup's object, so its OnEnable runs, and Hide
    /// deactivates it.
    /// </summary>
    public class Popup : MonoBehaviour
    {
        public ButtonHandler ButtonHandler_OK;

        public virtual void Show()
        {
            gameObject.SetActive(true);
        }

        public virtual void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
