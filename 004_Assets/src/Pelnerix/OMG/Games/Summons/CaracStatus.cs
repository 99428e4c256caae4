/*
 * Internal cleanliness states for a summon characteristic, with explicit values 0 to 2.
 */
using Pelnerix.OMG.Games.Data;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Pelnerix.OMG.Games.Summons
{
	enum CaracStatus
	{
		CLEAN = 0,
		CLEAN_AT_MODIFIED_MAX = 1,
		NOT_CLEAN = 2
	}
}
