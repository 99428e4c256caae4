/*
 * Singleton MonoBehaviour that turns key presses into Shortcut events, dispatched to one callback
 * list per Shortcut value. Awake stores the instance and adds an empty list for every enum value.
 * Register and Unregister do nothing until Awake has run. Each frame Update checks Escape, Enter,
 * Tab (with Shift for backward) and the arrow keys. Trigger then walks the matching list from the
 * most recently registered callback down, stopping at the first that returns true.
 */
using System;

public class ShortcutManager : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Returning true marks the shortcut as handled and hides it from callbacks registered earlier.
    /// </summary>
    public delegate bool Callback(Shortcut shortcut);
    private static ShortcutManager m_instance;

    /// <summary>
    /// Equality and hash come straight from the enum's integer value.
    /// </summary>
    private class ShortcutTypeComparer : System.Collections.Generic.IEqualityComparer<Shortcut>
    {
        public bool Equals(Shortcut x, Shortcut y)
        {
            return x == y;
        }

        public int GetHashCode(Shortcut obj)
        {
            return (int)obj;
        }
    }

    private static System.Collections.Generic.Dictionary<Shortcut, System.Collections.Generic.List<Callback>> m_stacks;

    public static ShortcutManager Instance { get { return m_instance; } }
    public static bool HasInstance { get { return null != m_instance; } }

    private void Awake()
    {
        // A second ShortcutManager's Awake replaces both the instance and every list, dropping
        // earlier registrations.
        m_instance = this;
        var shortcuts = Enum.GetValues(typeof(Shortcut));
        m_stacks = new System.Collections.Generic.Dictionary<Shortcut, System.Collections.Generic.List<Callback>>(shortcuts.Length, new ShortcutTypeComparer());
        foreach (var shortcut in shortcuts)
        {
            // first integer is the default capacity of each list
            m_stacks.Add((Shortcut)shortcut, new System.Collections.Generic.List<Callback>(4));
        }
    }

    private void Update()
    {
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
        {
            Trigger(Shortcut.Cancel);
        }
        // Both the main Enter key and keypad Enter map to Submit.
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Return) || UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.KeypadEnter))
        {
            Trigger(Shortcut.Submit);
        }

        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Tab))
        {
            // Either Shift key held with Tab gives backward navigation.
            if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.RightShift) || UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftShift))
            {
                Trigger(Shortcut.NavigationBackward);
            }
            else
            {
                Trigger(Shortcut.NavigationForward);
            }
        }

        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.UpArrow))
        {
            Trigger(Shortcut.Up);
        }
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.DownArrow))
        {
            Trigger(Shortcut.Down);
        }

        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.LeftArrow))
        {
            Trigger(Shortcut.Left);
        }
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.RightArrow))
        {
            Trigger(Shortcut.Right);
        }
    }
    private void Trigger(Shortcut shortcut)
    {
        // The indexer always finds a list, because Awake added one for every enum value.
        var stack = m_stacks[shortcut];
        int count = stack.Count;
        // we invert the order so that the last shortcut opened
        // does have the priority (useful for panels for instance)
        if (count > 0)
        {
            for (int i = count - 1; i >= 0; --i)
            {
                // Example: with A then B registered, Escape calls B first, and A runs only if B
                // returns false.
                if (stack[i](shortcut))
                    break;
            }
        }
    }

    public static void Register(Shortcut shortcut, Callback callback)
    {
        if (!HasInstance)
            return;
        if (m_stacks == null)
            return;

        // The same callback can be added twice; each Unregister removes one copy.
        m_stacks[shortcut].Add(callback);
    }
    public static void Unregister(Shortcut shortcut, Callback callback)
    {
        if (!HasInstance)
            return;
        if (m_stacks == null)
            return;

        var stack = m_stacks[shortcut];
        int count = stack.Count;
        if (count == 0)
        {
            UnityEngine.Debug.LogWarningFormat("[ShortcutManager] Tried to unregister for shortcut {0} but nothing is registered for this shortcut.", shortcut);
            return;
        }

        // Searches from the end, so of duplicate copies the most recent is removed first.
        for (int i = count -1; i >= 0; --i)
        {
            if (stack[i] == callback)
            {
                stack.RemoveAt(i);
                return;
            }
        }
        // Reached only when the list is non-empty but holds no matching callback.
        UnityEngine.Debug.LogWarningFormat("[ShortcutManager] Tried to unregister a callback which is not registered for shortcut {0}.", shortcut);
    }
}
