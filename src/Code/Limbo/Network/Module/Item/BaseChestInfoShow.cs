/*
 * Tracks whether the panel is showing. Show also activates the linked ChestsInfoShow object, while
 * Close hides only this panel.
 */
using UnityEngine;

namespace Code.Limbo.Network.Module.Item
{
    public class BaseChestInfoShow : MonoBehaviour
    {
        public ChestsInfoShow chestInfoShow;
        protected bool showing;
        public virtual void Close()
        {
            showing = false;
            gameObject.SetActive(false);
        }

        public virtual void Show()
        {
            showing = true;
            chestInfoShow.gameObject.SetActive(true);
            gameObject.SetActive(true);
        }
    }
}
