/*
 * Small helpers for Unity values: vectors copied with one component replaced, component-wise
 * multiply and divide, rounding to board Coords and back, sizing and moving transforms, a ForEach
 * over any sequence, and a coroutine runner that flattens nested coroutines and logs their
 * exceptions. Each vector helper returns a new value, and the Transform setters write one
 * component back through those helpers. None of the classes keeps state, so calls can come in any
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class Vector3Extensions
{
    public static Vector3 WithX(this Vector3 v, float x)
    {
        return new Vector3(x, v.y, v.z);
    }

    public static Vector3 WithY(this Vector3 v, float y)
    {
        return new Vector3(v.x, y, v.z);
    }

    public static Vector3 WithZ(this Vector3 v, float z)
    {
        return new Vector3(v.x, v.y, z);
    }

    public static Vector3 MulBy(this Vector3 v, Vector3 factor)
    {
        return new Vector3(v.x * factor.x, v.y * factor.y, v.z * factor.z);
    }

    public static Vector3 DivBy(this Vector3 v, Vector3 divisor)
    {
        // A zero divisor component follows float rules with no exception: (1,2,3) divided by
        // (1,0,3) gives (1, +infinity, 1).
        return new Vector3(v.x / divisor.x, v.y / divisor.y, v.z / divisor.z);
    }

    /// <summary>
    /// The number divided by each component, e.g. a uniform scale expressed in a parent's scale.
    /// </summary>
    public static Vector3 DivBy(this float f, Vector3 divisor)
    {
        return new Vector3(f / divisor.x, f / divisor.y, f / divisor.z);
    }

    public static Vector3 ClampX(this Vector3 v, float min, float max)
    {
        return new Vector3(Mathf.Clamp(v.x, min, max), v.y, v.z);
    }

    /// <summary>
    /// The board cell at the nearest whole x and y.
    /// </summary>
    public static Coords ToCoords(this Vector3 v)
    {
        // Mathf.RoundToInt sends halves to the even integer, so (2.5, 3.5) gives the cell (2, 4).
        return new Coords(Mathf.RoundToInt(v.x), Mathf.RoundToInt(v.y));
    }
}

public static class Vector2Extensions
{
    public static Vector2 WithX(this Vector2 v, float x)
    {
        return new Vector2(x, v.y);
    }

    public static Vector2 WithY(this Vector2 v, float y)
    {
        return new Vector2(v.x, y);
    }

    public static Vector2 DivBy(this Vector2 v, Vector2 divisor)
    {
        return new Vector2(v.x / divisor.x, v.y / divisor.y);
    }

    public static Vector2 Ceil(this Vector2 v)
    {
        return new Vector2(Mathf.Ceil(v.x), Mathf.Ceil(v.y));
    }

    /// <summary>
    /// The board cell at the nearest whole x and y.
    /// </summary>
    public static Coords ToCoords(this Vector2 v)
    {
        return new Coords(Mathf.RoundToInt(v.x), Mathf.RoundToInt(v.y));
    }
}

public static class CoordsExtensions
{
    public static Vector2 ToVector(this Coords coords)
    {
        return new Vector2(coords.x, coords.y);
    }
}

public static class RectTransformExtensions
{
    public static RectTransform rectTransform(this GameObject gameObject)
    {
        // The cast throws InvalidCastException when the object carries a plain Transform instead
        // of a RectTransform.
        return (RectTransform)gameObject.transform;
    }

    public static void SetWidth(this RectTransform rectTransform, float width)
    {
        // The size is applied against the current anchors, so with stretched anchors the size
        // delta is adjusted until the rect is this wide.
        rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width);
    }

    public static void SetHeight(this RectTransform rectTransform, float height)
    {
        rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, height);
    }
}

public static class TransformPositionExtensions
{
    /// <summary>
    /// Moves the transform under the parent, at that local position and scale.
    /// </summary>
    public static void SetParent(this Transform transform, Transform parent, Vector3 localPosition, Vector3 localScale)
    {
        // Passing false keeps local values as they are instead of recomputing them to hold the
        // world pose.
        transform.SetParent(parent, false);
        transform.localPosition = localPosition;
        transform.localScale = localScale;
    }

    public static void SetX(this Transform transform, float x)
    {
        // Works on the world position; y and z are read back unchanged.
        transform.position = transform.position.WithX(x);
    }

    public static void SetY(this Transform transform, float y)
    {
        transform.position = transform.position.WithY(y);
    }

    public static void SetXLocal(this Transform transform, float x)
    {
        transform.localPosition = transform.localPosition.WithX(x);
    }

    public static void SetYLocal(this Transform transform, float y)
    {
        transform.localPosition = transform.localPosition.WithY(y);
    }
}

public static class EnumerableForEachExtensions
{
    public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
    {
        // The action runs at once, in the sequence's order, and an exception from it ends the
        // loop.
        foreach (T item in source)
        {
            action(item);
        }
    }
}

public static class CoroutineExtensions
{
    /// <summary>
    /// Runs the coroutine, nested coroutines included, and logs an exception any of them throws
    /// instead of letting it stop the caller: the run then just ends.
    /// </summary>
    public static IEnumerator SafeExecute(this IEnumerator routine)
    {
        // A yielded IEnumerator is pushed and stepped here instead of being handed to Unity, so
        // its exceptions reach the catch below. If A yields B and B throws, the exception is
        // logged and the whole run ends without resuming A.
        var stack = new Stack<IEnumerator>();
        stack.Push(routine);
        while (stack.Count > 0)
        {
            IEnumerator top = stack.Peek();
            bool more;
            try
            {
                // C# allows no yield inside a try that has a catch, so only MoveNext is guarded
                // and its result is kept for after the block.
                more = top.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                yield break;
            }

            if (!more)
            {
                // With the inner routine done, the next pass resumes its parent just after the
                // yield that started it.
                stack.Pop();
                continue;
            }

            var nested = top.Current as IEnumerator;
            if (nested != null)
            {
                stack.Push(nested);
                continue;
            }
            // Any other yielded value, such as null or a wait instruction, passes through to
            // Unity's scheduler.
            yield return top.Current;
        }
    }
}
