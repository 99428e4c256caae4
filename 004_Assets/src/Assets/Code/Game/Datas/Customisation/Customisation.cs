/*
 * Base class for each customisation item. It keeps a uuid exposed as a typed id and saves its data
 * under "customisation/<uuid>.json". Each subclass supplies the CustomisationType written into new
 * data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Datas.Customisation
{
	public abstract class Customisation : SerializableData<CustomisationData>
	{
		/// <summary>
		/// Built once from every value of the slot enum, so AllSlotsDico returns a dictionary with
		/// one entry per slot, each value produced by getValue for that slot.
		/// </summary>
		public static readonly CustomisationSlotType[] SLOTS = Enums.GetValues<CustomisationSlotType>().ToArray();

		public static readonly uint NO_CUSTO = 0u;

		[NonEditable]
		[UnityEngine.SerializeField]
		private uint m_uuid;

		public CustomisationId Id => (CustomisationId)m_uuid;

		public abstract CustomisationType GetCustomType();

		public static Dictionary<CustomisationSlotType, T> AllSlotsDico<T>(Func<CustomisationSlotType, T> getValue)
		{
			return SLOTS.ToDictionary((CustomisationSlotType s) => s, getValue);
		}

		public override string GetFileName()
		{
			return "customisation/" + m_uuid + ".json";
		}

		/// <summary>
		/// New items start as a god-less item unlocked by a quest.
		/// </summary>
		public override CustomisationData CreateNewData()
		{
			return new CustomisationData(Id, GetCustomType(), com.pelnerix.omg.data.God.None, new UnlockWithQuestData());
		}
	}
}
