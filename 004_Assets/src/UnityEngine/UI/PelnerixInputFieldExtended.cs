using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    /// <summary>
    /// PelnerixInputField whose keys can be taken over while it has the focus: an overridden key
    /// (with its ctrl/alt/shift state) runs its action instead of editing the text, and Return
    /// runs the return key listeners.
    /// </summary>
    public class PelnerixInputFieldExtended : PelnerixInputField
    {
        private struct KeyOverride
        {
            public Action action;
            public KeyCode key;
            public bool ctrl;
            public bool alt;
            public bool shift;
            public char character;
        }

        private readonly List<KeyOverride> m_overrides = new List<KeyOverride>();
        private readonly List<Action> m_returnKeyListeners = new List<Action>();

        public void OverrideAction(Action action, KeyCode key, bool ctrl, bool alt, bool shift, char character)
        {
            m_overrides.Add(new KeyOverride { action = action, key = key, ctrl = ctrl, alt = alt, shift = shift, character = character });
        }

        public void RemoveOverridenAction(Action action, KeyCode key, bool ctrl, bool alt, bool shift)
        {
            m_overrides.RemoveAll(o => o.action == action && o.key == key && o.ctrl == ctrl && o.alt == alt && o.shift == shift);
        }

        public void AddReturnKeyListener(Action listener)
        {
            m_returnKeyListeners.Add(listener);
        }

        public override void OnUpdateSelected(EventSystems.BaseEventData eventData)
        {
            if (!isFocused)
            {
                base.OnUpdateSelected(eventData);
                return;
            }
            bool ctrl = Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl);
            bool alt = Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt);
            bool shift = Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift);
            // The last override of a key wins (a screen opened later takes the key over).
            for (int i = m_overrides.Count - 1; i >= 0; i--)
            {
                KeyOverride o = m_overrides[i];
                if (Input.GetKeyDown(o.key) && o.ctrl == ctrl && o.alt == alt && o.shift == shift)
                {
                    o.action();
                    return;
                }
            }
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
                foreach (Action listener in m_returnKeyListeners.ToArray())
                {
                    listener();
                }
                return;
            }
            base.OnUpdateSelected(eventData);
        }
    }
}
