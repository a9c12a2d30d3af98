// Stand-in for the Unity engine (UnityEngine.UI): the controls (Selectable, Button, Toggle, Slider, InputField, Dropdown) with their values and events.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;

        /// <summary>
        /// Unity also requires the enclosing CanvasGroups to allow interaction; this stub checks
        /// only interactable.
        /// </summary>
        protected bool IsPressable()
        {
            return IsActive() && interactable;
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        /// <summary>
        /// The pointer button is ignored here, while Unity's Button reacts only to the left button.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (IsPressable())
            {
                onClick.Invoke();
            }
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        /// <summary>
        /// A plain value in this stub: Unity's Toggle reports a change of isOn through
        /// onValueChanged, which is missing here.
        /// </summary>
        public bool isOn { get; set; }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (IsPressable())
            {
                isOn = !isOn;
            }
        }
    }

    public class Slider : Selectable, IPointerDownHandler, IDragHandler
    {
        public enum Direction
        {
            LeftToRight,
            RightToLeft,
            BottomToTop,
            TopToBottom
        }

        public class SliderEvent : UnityEvent<float>
        {
        }

        public Direction direction { get; set; }

        private float m_Value;

        public SliderEvent onValueChanged { get; } = new SliderEvent();

        // Between the default minValue 0 and maxValue 1; a change is reported to the listeners.
        public float value
        {
            get { return m_Value; }
            set
            {
                float newValue = Mathf.Clamp01(value);
                if (newValue == m_Value)
                {
                    return;
                }
                m_Value = newValue;
                onValueChanged.Invoke(newValue);
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            UpdateDrag(eventData);
        }

        public void OnDrag(PointerEventData eventData)
        {
            UpdateDrag(eventData);
        }

        // As Unity's Slider: a press or a drag sets the value from the pointer's place along the slider's rectangle.
        void UpdateDrag(PointerEventData eventData)
        {
            var rect = transform as RectTransform;
            Vector2 local;
            // Unity measures along the handle or fill container with the event's press camera;
            // this stub uses the slider's own rectangle and no camera.
            if (!IsPressable() || rect == null || !RectTransformUtility.ScreenPointToLocalPointInRectangle(rect, eventData.position, null, out local))
            {
                return;
            }
            local -= rect.rect.position;
            bool horizontal = direction == Direction.LeftToRight || direction == Direction.RightToLeft;
            float along = Mathf.Clamp01(horizontal ? local.x / rect.rect.width : local.y / rect.rect.height);
            value = direction == Direction.RightToLeft || direction == Direction.TopToBottom ? 1f - along : along;
        }
    }

    public class InputField : Selectable
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        public class SubmitEvent : UnityEvent<string>
        {
        }

        private string m_Text = "";

        public string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }

        public OnValidateInput onValidateInput { get; set; }

        public SubmitEvent onEndEdit { get; } = new SubmitEvent();

        // As the keyboard types: each character passes onValidateInput, which drops it by returning '\0'.
        internal void Type(string input)
        {
            if (!IsPressable())
            {
                return;
            }
            m_Text = "";
            foreach (char c in input)
            {
                char added = onValidateInput != null ? onValidateInput(m_Text, m_Text.Length, c) : c;
                if (added != '\0')
                {
                    m_Text += added;
                }
            }
            onEndEdit.Invoke(m_Text);
        }
    }

    public class Dropdown : Selectable
    {
        public int value { get; set; }
    }
}
