/*
 * Asset that maps each god to its dialog asset. GetAssets returns null for a god with no entry
 * instead of throwing.
 */
using System;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.UI.GodDialogs;
using com.pelnerix.omg.data;
using UnityEngine;

[CreateAssetMenu]
public class GodDialogsDictionary : ScriptableObject
{
	[Serializable]
	public class GodDialogsDict : SerializableDictionary<God, GodDialogAsset>
	{
	}

	[SerializeField]
	protected GodDialogsDict m_godDictionary = new GodDialogsDict();

	public GodDialogAsset GetAssets(God god)
	{
		return m_godDictionary.GetIfExists(god, null);
	}
}
