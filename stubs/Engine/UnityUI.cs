// Stands in for Unity UI (UnityEngine.UI), UnityEngine.Events, UnityEngine.EventSystems and TextMesh Pro
// (TMPro). Nothing is drawn; texts, images and controls keep their state, and the host presses them.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> calls = new List<Delegate>();

        /// <summary>Copy for Instantiate: listeners on objects inside the copied hierarchy follow to the copies.</summary>
        internal UnityEventBase Clone(Dictionary<Object, Object> map)
        {
            var e = (UnityEventBase)Activator.CreateInstance(GetType(), true);
            foreach (Delegate d in calls)
                e.calls.Add(d.Target is Object o && map.TryGetValue(o, out Object n) ? Delegate.CreateDelegate(d.GetType(), n, d.Method) : d);
            return e;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { calls.Add(call); }
        public void Invoke() { foreach (UnityAction a in calls.ToArray()) a(); }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { calls.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in calls.ToArray()) a(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }

    public class PointerEventData
    {
        /// <summary>
        /// The event system argument is dropped and no pointer data is kept, unlike Unity's, which
        /// records the event system and carries position and button data.
        /// </summary>
        public PointerEventData(EventSystem eventSystem) { }
    }

    /// <summary>Pointer enter/exit is sent by PlayerLoop.Frame.</summary>
    public class EventSystem : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;
        internal bool Pressable { get { return interactable && isActiveAndEnabled; } }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        /// <summary>Not Unity: what a click does; nothing when not interactable, inactive or disabled.</summary>
        public void Press() { if (Pressable) PlayerLoop.Catch(onClick.Invoke); }
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        bool _isOn = true;

        public bool isOn
        {
            get { return _isOn; }
            set
            {
                if (_isOn == value) return;
                _isOn = value;
                PlayerLoop.Catch(() => onValueChanged.Invoke(value));
            }
        }

        /// <summary>Not Unity: what a click does: flips isOn.</summary>
        public void Press() { if (Pressable) isOn = !isOn; }
    }

    public class ScrollRect : MonoBehaviour { }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        string _text = "";
        public string text
        {
            get { return _text; }
            set
            {
                if (_text == (value ?? "")) return;
                _text = value ?? "";
                PlayerLoop.Catch(() => onValueChanged.Invoke(_text));
            }
        }
    }
}

namespace TMPro
{
    using UnityEngine;
    using UnityEngine.UI;

    public class TMP_Text : Graphic
    {
        public string text = "";
    }

    public class TextMeshProUGUI : TMP_Text { }

    public class TMP_InputField : InputField
    {
        static TMP_InputField focused;
        public bool isFocused { get { return focused == this && isActiveAndEnabled; } }
        public void Select() { focused = this; }
    }
}
