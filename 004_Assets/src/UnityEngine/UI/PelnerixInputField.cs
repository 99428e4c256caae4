using System;

namespace UnityEngine.UI
{
    /// <summary>
    /// The project's input field: an InputField that can validate the whole text (onValidateText,
    /// a rejected text is not taken), can be changed without raising onValueChanged
    /// (ActiveOnValueChanged), edits only the message part of its text on the touch keyboard, and
    /// tells where a character ends (to place widgets over the text).
    /// </summary>
    public class PelnerixInputField : InputField
    {
        public Func<string, bool> onValidateText;

        private bool m_activeOnValueChanged = true;
        private Func<string, string> m_getTouchKeyboardText;
        private Func<string, string> m_setTouchKeyboardText;
        private TouchScreenKeyboard m_touchKeyboard;

        public bool ActiveOnValueChanged
        {
            get { return m_activeOnValueChanged; }
            set { m_activeOnValueChanged = value; }
        }

        public new string text
        {
            get { return base.text; }
            set
            {
                if (onValidateText != null && !onValidateText(value ?? string.Empty))
                {
                    return;
                }
                if (m_activeOnValueChanged)
                {
                    base.text = value;
                    return;
                }
                // Listeners are put aside while the text changes, so they hear nothing.
                OnChangeEvent listeners = onValueChanged;
                onValueChanged = new OnChangeEvent();
                base.text = value;
                onValueChanged = listeners;
            }
        }

        /// <summary>
        /// The touch keyboard shows getText(text) and its result goes back through setText, so the
        /// player edits only part of the text (the message after the recipient).
        /// </summary>
        public void InitializeTouchKeyboard(Func<string, string> getText, Func<string, string> setText)
        {
            m_getTouchKeyboardText = getText;
            m_setTouchKeyboardText = setText;
        }

        public bool TouchKeyboardActive
        {
            get { return m_touchKeyboard != null && m_touchKeyboard.active; }
        }

        public override void OnSelect(EventSystems.BaseEventData eventData)
        {
            base.OnSelect(eventData);
            if (TouchScreenKeyboard.isSupported && m_getTouchKeyboardText != null)
            {
                m_touchKeyboard = TouchScreenKeyboard.Open(m_getTouchKeyboardText(text));
            }
        }

        public override void OnUpdateSelected(EventSystems.BaseEventData eventData)
        {
            base.OnUpdateSelected(eventData);
            if (m_touchKeyboard != null && m_setTouchKeyboardText != null)
            {
                text = m_setTouchKeyboardText(m_touchKeyboard.text);
                if (m_touchKeyboard.done)
                {
                    m_touchKeyboard.active = false;
                    m_touchKeyboard = null;
                }
            }
        }

        /// <summary>
        /// Bottom right corner of the character at index, from the left of the text, on one line
        /// (glyph advances of the text's font). A negative index gives the start of the text.
        /// </summary>
        public Vector2 GetBottomRightPositionFromCharaterIndex(int index)
        {
            Text label = textComponent;
            if (label == null || index < 0)
            {
                return Vector2.zero;
            }
            string content = text;
            float x = 0f;
            for (int i = 0; i <= index && i < content.Length; i++)
            {
                CharacterInfo info;
                if (label.font != null && label.font.GetCharacterInfo(content[i], out info, label.fontSize))
                {
                    x += info.advance;
                }
                else
                {
                    x += label.fontSize * 0.5f;
                }
            }
            return new Vector2(x, -label.fontSize);
        }
    }
}
