/*
 * Small helpers, written as extension methods on Unity objects, UI graphics, numbers and lists,
 * grouped into several static classes. Hierarchy helpers move through transforms in one of three
 * ways: up through parents, down by recursion, or through GetComponentsInChildren. The two bounds
 * methods grow a single Bounds from the four corners of every rectangle they visit. Some helpers
 * build on others: addEventTriggerEntry uses GetOrAddComponent, and the GameObject overload of
 * DestroyAllChildren and the Component overload of Highlightable forward to their other overload.
 * The only shared state is the animator parameter hash, computed once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Pelnerix.Framework.Helpers.Extensions
{
    public static class GameObjectExtensions
    {
        /// <summary>
        /// Returns the existing T when there is one and adds it otherwise, so calling this twice
        /// never stacks two components.
        /// </summary>
        public static T GetOrAddComponent<T>(this GameObject gameObject) where T : Component
        {
            T component = gameObject.GetComponent<T>();
            return component != null ? component : gameObject.AddComponent<T>();
        }

        /// <summary>
        /// Sets this object first, then recurses into every child, active or not, so the whole
        /// subtree ends on the layer. The recursion is as deep as the hierarchy.
        /// </summary>
        public static void SetLayerRecursively(this GameObject gameObject, int layer)
        {
            gameObject.layer = layer;
            foreach (Transform child in gameObject.transform)
            {
                child.gameObject.SetLayerRecursively(layer);
            }
        }

        /// <summary>
        /// Whether the graphics under the object can be cut by a mask.
        /// </summary>
        public static void SetMaskable(this GameObject gameObject, bool maskable)
        {
            // The true argument includes inactive objects, and the search covers the object itself
            // as well as all its descendants.
            foreach (MaskableGraphic graphic in gameObject.GetComponentsInChildren<MaskableGraphic>(true))
            {
                graphic.maskable = maskable;
            }
        }

        /// <summary>
        /// True when the object is the transform's object or lies under it.
        /// </summary>
        public static bool HasAncestor(this GameObject gameObject, Transform ancestor)
        {
            // Starts at the object's own transform, so passing that transform gives true. A null
            // ancestor gives false, because the loop stops before comparing against null.
            for (Transform t = gameObject.transform; t != null; t = t.parent)
            {
                if (t == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds the callback to the object's EventTrigger (added if missing) for that event type.
        /// </summary>
        public static void addEventTriggerEntry(this GameObject gameObject, EventTriggerType type, UnityEngine.Events.UnityAction<BaseEventData> callback)
        {
            EventTrigger trigger = gameObject.GetOrAddComponent<EventTrigger>();
            // Reuses the first entry for that event type, so several callbacks for one type pile
            // onto one entry instead of adding more entries.
            EventTrigger.Entry entry = trigger.triggers.Find(e => e.eventID == type);
            if (entry == null)
            {
                entry = new EventTrigger.Entry { eventID = type };
                trigger.triggers.Add(entry);
            }
            entry.callback.AddListener(callback);
        }

        public static void removeEventTriggerEntry(this GameObject gameObject, EventTriggerType type, UnityEngine.Events.UnityAction<BaseEventData> callback)
        {
            // Uses GetComponent rather than GetOrAddComponent, so removing never adds a trigger.
            // An entry left without listeners stays in the list.
            EventTrigger trigger = gameObject.GetComponent<EventTrigger>();
            if (trigger == null)
            {
                return;
            }
            EventTrigger.Entry entry = trigger.triggers.Find(e => e.eventID == type);
            if (entry != null)
            {
                entry.callback.RemoveListener(callback);
            }
        }
    }

    public static class HighlightExtensions
    {
        /// <summary>
        /// Hashed once for the class so each call skips the string hashing. It names the bool
        /// parameter set on the animator.
        /// </summary>
        private static readonly int HighlightableHash = Animator.StringToHash("Highlightable");

        /// <summary>
        /// Turns the tutorial highlight of the object's animator on or off.
        /// </summary>
        public static void Highlightable(this GameObject gameObject, bool highlight)
        {
            // Objects without an Animator are left unchanged.
            Animator animator = gameObject.GetComponent<Animator>();
            if (animator != null)
            {
                animator.SetBool(HighlightableHash, highlight);
            }
        }

        public static void Highlightable(this Component component, bool highlight)
        {
            component.gameObject.Highlightable(highlight);
        }
    }

    public static class UnityObjectExtensions
    {
        /// <summary>
        /// Unity's null: also true for a destroyed object.
        /// </summary>
        public static bool IsNotNull(this UnityEngine.Object obj)
        {
            // Goes through UnityEngine.Object's overloaded inequality, which treats a destroyed
            // object as equal to null, so such an object gives false here.
            return obj != null;
        }
    }

    public static class TransformExtensions
    {
        public static void DestroyAllChildren(this Transform transform)
        {
            // Runs from the last child down, so every index stays valid whatever happens to the
            // child list. Unity defers Destroy to the end of the frame, so childCount does not
            // drop during the loop.
            for (int i = transform.childCount - 1; i >= 0; i--)
            {
                UnityEngine.Object.Destroy(transform.GetChild(i).gameObject);
            }
        }

        public static void DestroyAllChildren(this GameObject gameObject)
        {
            gameObject.transform.DestroyAllChildren();
        }

        /// <summary>
        /// The T components of the direct children, in child order.
        /// </summary>
        public static IEnumerable<T> AllChildren<T>(this Transform transform) where T : Component
        {
            // Lazy: children are read only as the caller enumerates, and childCount is re-read at
            // each step. Children without a T are skipped.
            for (int i = 0; i < transform.childCount; i++)
            {
                T component = transform.GetChild(i).GetComponent<T>();
                if (component != null)
                {
                    yield return component;
                }
            }
        }

        /// <summary>
        /// The rectangles of the children (the whole hierarchy below), in this transform's space.
        /// </summary>
        public static Bounds getChildrenLocalBounds(this RectTransform rectTransform)
        {
            // One corners array is reused for every rectangle, and any records whether bounds has
            // been seeded yet.
            var corners = new Vector3[4];
            bool any = false;
            var bounds = new Bounds();
            // Includes inactive descendants and skips the rectangle itself, so only what lies
            // below it counts.
            foreach (RectTransform child in rectTransform.GetComponentsInChildren<RectTransform>(true))
            {
                if (child == rectTransform)
                {
                    continue;
                }
                child.GetWorldCorners(corners);
                for (int i = 0; i < 4; i++)
                {
                    Vector3 local = rectTransform.InverseTransformPoint(corners[i]);
                    if (!any)
                    {
                        // The first corner seeds a zero-size box so the origin is not pulled in.
                        // With no children, the default Bounds (zero centre, zero size) comes
                        // back. Example: one child spanning local x -50..50 and y -20..20 gives
                        // centre (0,0,0) and size (100,40,0).
                        bounds = new Bounds(local, Vector3.zero);
                        any = true;
                    }
                    else
                    {
                        bounds.Encapsulate(local);
                    }
                }
            }
            return bounds;
        }

        /// <summary>
        /// The world rectangle of the object (and of its children when asked), leaving out objects
        /// without a visible graphic unless includeInvisible.
        /// </summary>
        public static Bounds getCanvasBounds(this GameObject gameObject, bool includeChildren, bool includeInvisible)
        {
            var corners = new Vector3[4];
            bool any = false;
            var bounds = new Bounds();
            // Without includeChildren the array holds only the object's own RectTransform, which
            // may be null. GetComponentsInChildren here leaves out inactive objects but includes
            // the object itself.
            RectTransform[] rects = includeChildren
                ? gameObject.GetComponentsInChildren<RectTransform>()
                : new[] { gameObject.GetComponent<RectTransform>() };
            foreach (RectTransform rect in rects)
            {
                // A rectangle counts as visible when it carries any Graphic, whatever its colour
                // or alpha.
                if (rect == null || (!includeInvisible && rect.GetComponent<Graphic>() == null))
                {
                    continue;
                }
                // World corners are used as they are, so unlike getChildrenLocalBounds the result
                // is in world space.
                rect.GetWorldCorners(corners);
                for (int i = 0; i < 4; i++)
                {
                    if (!any)
                    {
                        bounds = new Bounds(corners[i], Vector3.zero);
                        any = true;
                    }
                    else
                    {
                        bounds.Encapsulate(corners[i]);
                    }
                }
            }
            return bounds;
        }

        /// <summary>
        /// Back to the parent's origin, unrotated, at scale one.
        /// </summary>
        public static void Reset(this Transform transform)
        {
            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.identity;
            transform.localScale = Vector3.one;
        }
    }

    public static class GraphicExtensions
    {
        public static void WithAlpha(this Graphic graphic, float alpha)
        {
            // Color is a struct, so a copy is changed and written back. Assigning graphic.color.a
            // directly would not compile.
            Color color = graphic.color;
            color.a = alpha;
            graphic.color = color;
        }

        public static void WithAlpha(this SpriteRenderer renderer, float alpha)
        {
            Color color = renderer.color;
            color.a = alpha;
            renderer.color = color;
        }

        /// <summary>
        /// Takes the colour's red, green and blue and keeps the graphic's alpha.
        /// </summary>
        public static void WithRGB(this Graphic graphic, Color rgb)
        {
            // Example: rgb (1,0,0,0.2) on a graphic with alpha 0.5 gives (1,0,0,0.5).
            graphic.color = new Color(rgb.r, rgb.g, rgb.b, graphic.color.a);
        }
    }

    public static class NumberExtensions
    {
        /// <summary>
        /// "+3", "-3", "0".
        /// </summary>
        public static string ToStringSigned(this int value)
        {
            // Only positive values get a plus sign; negatives already carry their minus. Invariant
            // culture keeps the digits and the minus sign the same in every locale.
            return value > 0 ? "+" + value.ToString(CultureInfo.InvariantCulture) : value.ToString(CultureInfo.InvariantCulture);
        }
    }

    public static class ListExtensions
    {
        /// <summary>
        /// The item as a sequence of one.
        /// </summary>
        public static IEnumerable<T> Yield<T>(this T item)
        {
            // Nothing runs until the sequence is enumerated. Each enumeration then yields the item
            // exactly once, even when it is null.
            yield return item;
        }

        public static void AddRepeated<T>(this List<T> list, T item, int count)
        {
            // A count of zero or less adds nothing. Every slot holds the same item, so for a
            // reference type all the entries share one object.
            for (int i = 0; i < count; i++)
            {
                list.Add(item);
            }
        }
    }
}
