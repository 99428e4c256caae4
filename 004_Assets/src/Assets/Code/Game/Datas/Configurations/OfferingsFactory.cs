/*
 * Builds offering list items for the UI. CreateItem picks a prefab path by the offering's type,
 * loads it synchronously from the "ui/offerings" bundle, clones it and hands the offering to the
 * clone. Each of the seven offering types has its own serialized prefab path, and a type outside
 * these seven throws instead of returning null.
 */
using System;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.bundle;
using UnityEngine;

namespace Assets.Code.Game.Datas.Configurations
{
	public class OfferingsFactory : ScriptableObject
	{
		[SerializeField]
		private PrefabPath m_bonusPrefabPath;

		[SerializeField]
		private PrefabPath m_booksPrefabPath;

		[SerializeField]
		private PrefabPath m_puzzlePrefabPath;

		[SerializeField]
		private PrefabPath m_storyPrefabPath;

		[SerializeField]
		private PrefabPath m_videoPrefabPath;

		[SerializeField]
		private PrefabPath m_eliacubePrefabPath;

		[SerializeField]
		private PrefabPath m_questPrefabPath;

		/// <summary>
		/// Returns null when the prefab failed to load or has no OfferingItemUI, so callers must
		/// check. Otherwise the new instance is filled through Set before it is returned.
		/// </summary>
		public OfferingItemUI CreateItem(Offering offering, bool inCollection)
		{
			OfferingItemUI prefab = SelectPrefab(offering.Type);
			if (prefab == null)
			{
				return null;
			}
			OfferingItemUI item = UnityEngine.Object.Instantiate(prefab);
			item.Set(offering, inCollection);
			return item;
		}

		private OfferingItemUI SelectPrefab(OfferingType type)
		{
			GameObject gameObject;
			switch (type)
			{
			case OfferingType.Story:
				gameObject = m_storyPrefabPath.LoadImmediate("ui/offerings");
				break;
			case OfferingType.Puzzle:
				gameObject = m_puzzlePrefabPath.LoadImmediate("ui/offerings");
				break;
			case OfferingType.Book:
				gameObject = m_booksPrefabPath.LoadImmediate("ui/offerings");
				break;
			case OfferingType.Video:
				gameObject = m_videoPrefabPath.LoadImmediate("ui/offerings");
				break;
			case OfferingType.Treasure:
				gameObject = m_bonusPrefabPath.LoadImmediate("ui/offerings");
				break;
			case OfferingType.Eliacube:
				gameObject = m_eliacubePrefabPath.LoadImmediate("ui/offerings");
				break;
			case OfferingType.Quest:
				gameObject = m_questPrefabPath.LoadImmediate("ui/offerings");
				break;
			default:
				throw new NotImplementedException("[OfferingsFactory] Unhandled OfferingType '" + type + "'.");
			}
			// A missing asset returns null here instead of causing a NullReferenceException in
			// GetComponent.
			if (null == gameObject)
			{
				return null;
			}
			return gameObject.GetComponent<OfferingItemUI>();
		}
	}
}
