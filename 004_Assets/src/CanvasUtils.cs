using UnityEngine;

/// <summary>
/// Canvas search from a GameObject upward.
/// </summary>
public static class CanvasUtils
{
	/// <summary>
	/// Returns the first canvas found on a gameObject or its parents
	/// </summary>
	/// <param name="gameObject">The gameobject to search from.</param>
	/// <returns>The found canvas or null.</returns>
	public static Canvas getRootCanvas(GameObject gameObject)
	{
		Canvas canvas = gameObject.GetComponent<Canvas>();
		// Stops at the nearest canvas, which may be nested and not the top one. Returns null when
		// no ancestor has a canvas.
		if (canvas == null && gameObject.transform.parent != null)
		{
			canvas = getRootCanvas(gameObject.transform.parent.gameObject);
		}
		return canvas;
	}
}
