/*
 * Clipping contract: set a Vector4 clip rectangle or recalculate clipping.
 */
using UnityEngine;

public interface IRendererClippable
{
	void RecalculateClipping();

	void SetClipRect(Vector4 value);
}
