/*
 * Helpers that send a pointer click to a given object, and that detect a left or right mouse press
 * or release on the current frame, optionally ignoring clicks over a given transform. The
 * detection reads Input state for this frame only, so it must be polled every frame, for example
 * from Update.
 */
using System;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Assets.Code.Core.UI
{
    public static class EventsUtils
    {
        public static void SimulatePointerClickOn(this GameObject gameObject)
        {
            PointerEventData pointerEvent = new PointerEventData(EventSystem.current);
            // ExecuteEvents.Execute reaches only this object's click handlers; it does not bubble
            // to parents.
            ExecuteEvents.Execute(gameObject, pointerEvent, ExecuteEvents.pointerClickHandler);
        }

        public static void SimulatePointerClickOn(this UIBehaviour ui)
        {
            SimulatePointerClickOn(ui.gameObject);
        }

        public static void ClickAnyWhere(Action action)
        {
            ClickAnyWhereExcept(null, action);
        }

        public static void ClickAnyWhere(Action action, bool onRelease)
        {
            ClickAnyWhereExcept(null, action, onRelease);
        }
        
        public static void ClickAnyWhereExcept(this Transform transform, Action action, bool onRelease = false)
        {
            if (ClickAnyWhereExcept(transform, onRelease))
                action.SafeInvoke();
        }

        public static bool ClickAnyWhereExcept(Transform transform, bool onRelease = false)
        {
            if (onRelease && !Input.GetMouseButtonUp(MouseButtons.Left) &&
                !Input.GetMouseButtonUp(MouseButtons.Right))
                return false;
            if (!onRelease && !Input.GetMouseButtonDown(MouseButtons.Left) &&
                !Input.GetMouseButtonDown(MouseButtons.Right))
                return false;
            // With no excluded transform, any qualifying click counts. With one but no
            // EventSystem, the click is ignored.
            if (transform == null)
                return true;
            if (EventSystem.current == null)
                return false;
            // The click counts only if nothing under the pointer is the excluded transform or one
            // of its descendants.
            var hit = RaycasterManager.Instance.RaycastAll().Any(r => r.gameObject.HasAncestor(transform));
            return !hit;
        }
    }
}
