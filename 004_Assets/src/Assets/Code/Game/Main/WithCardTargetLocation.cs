using System;

using Pelnerix.Utilities;
using com.pelnerix.omg.data;
using Assets.Code.Core.Graphics;
using UnityEngine;
using DgGfxHandler = com.pelnerix.omg.solo.DgGfxHandler;
using Object = UnityEngine.Object;
using com.pelnerix.omg.solo;
using Assets.Code.Game.Game.UI.Main;
using Assets.Code.Core.Services.Exception;
using Assets.Code.Game.UI.Dungeon;
using Assets.Code.Core.Services.Log;
using Assets.Code.Core.Services;
using Assets.Code.Core.Haapi.model.common;

#if EDITOR
using Pelnerix.Text.Runtime;
using Pelnerix.Text.Services;
#endif

namespace Assets.Code.Game.Main
{
	public interface WithCardTargetLocation
	{
		CardTargetLocation GetCardTargetLocation();
	}
}
