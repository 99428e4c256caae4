using System;

using com.pelnerix.omg.data;
using Assets.Code.Core.Graphics;
using UnityEngine;
using Object = UnityEngine.Object;
using Assets.Code.Game.UI.Dungeon;

#if EDITOR
#endif

namespace Assets.Code.Game.Main
{
	public interface WithCardTargetLocation
	{
		CardTargetLocation GetCardTargetLocation();
	}
}
