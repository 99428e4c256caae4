/*
 * Exposes Unity's child-list change message as an OnChildrenChanged callback.
 */
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

public class ChildrenChangeEvent : MonoBehaviour
{
	public System.Action OnChildrenChanged;

	private void OnTransformChildrenChanged()
	{
		OnChildrenChanged.SafeInvoke();
	}
}
