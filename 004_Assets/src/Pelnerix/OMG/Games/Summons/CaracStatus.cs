using Pelnerix.OMG.Games.Data;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using UnityEngine;
using Ability = Com.Pelnerix.Omg.GameProtocol.Ability;
using Aura = Com.Pelnerix.Omg.GameProtocol.Aura;
using Boost = Com.Pelnerix.Omg.GameProtocol.Boost;
using Card = Com.Pelnerix.Omg.GameProtocol.Card;
using Mod = Com.Pelnerix.Omg.GameProtocol.Mod;
using Status = Com.Pelnerix.Omg.GameProtocol.Status;
using Trap = Com.Pelnerix.Omg.GameProtocol.Trap;
using Transform = Com.Pelnerix.Omg.GameProtocol.Transform;
using FightLocation = com.pelnerix.omg.data.Location;

namespace Pelnerix.OMG.Games.Summons
{
	/// <summary>
	/// The values are fixed explicitly, so reordering members keeps their numbers. CLEAN is 0 and
	/// is the default.
	/// </summary>
	enum CaracStatus
	{
		CLEAN = 0,
		CLEAN_AT_MODIFIED_MAX = 1,
		NOT_CLEAN = 2
	}
}
