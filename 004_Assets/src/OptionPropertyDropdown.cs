/*
 * Dropdown that keeps its input blocker under itself and lets the Cancel shortcut close the open
 * list. The shortcut is registered when the list is created and unregistered when it is destroyed,
 * so it acts only while the list exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionPropertyDropdown : Dropdown
{
    // Fix for the overlay blocker, it defaults as a child of canvas
    protected override GameObject CreateBlocker(Canvas rootCanvas)
    {
        GameObject blocker = base.CreateBlocker(rootCanvas);
        // Passing true keeps the blocker's world placement while it is reparented under this
        // dropdown.
        blocker.transform.SetParent(transform, true);
        return blocker;
    }

    protected override GameObject CreateDropdownList(GameObject template)
    {
        ShortcutManager.Register(Shortcut.Cancel, OnBackShortcutTriggered);

        return base.CreateDropdownList(template);
    }

    protected override void DestroyDropdownList(GameObject dropdownList)
    {
        ShortcutManager.Unregister(Shortcut.Cancel, OnBackShortcutTriggered);

        base.DestroyDropdownList(dropdownList);
    }

    protected bool OnBackShortcutTriggered(Shortcut shortcut)
    {
        Hide();
        return true;
    }
}
