/*
 * Holds editable data types for quests and their supporting pieces: card price tables, match
 * conditions, a dynamic value and a reward item. QuestData ties them together, pairing an id and
 * type with flags, a trigger, a weight, tags and a list of rewards. Conditions form a small
 * hierarchy under AbstractCondition and AbstractMatchCondition, with concrete checks on game type
 * or on the god used. All members are plain fields behind get/set properties, with no logic beyond
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Pelnerix.Core;
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Games.Common;

namespace com.pelnerix.omg.data
{
	/// <summary>
	/// Prices for one rarity, split into normal and foil, each with a selling and a buying price.
	/// </summary>
	[EditionName("CardPrice")]
	public class CardPriceData
	{
		private CardRarity m_rarity;
		private int m_normalSellingPrice;
		private int m_normalBuyingPrice;
		private int m_foilSellingPrice;
		private int m_foilBuyingPrice;

		public CardPriceData()
		{
		}

		public CardPriceData(CardRarity rarity, int normalSellingPrice, int normalBuyingPrice, int foilSellingPrice, int foilBuyingPrice)
		{
			m_rarity = rarity;
			m_normalSellingPrice = normalSellingPrice;
			m_normalBuyingPrice = normalBuyingPrice;
			m_foilSellingPrice = foilSellingPrice;
			m_foilBuyingPrice = foilBuyingPrice;
		}

		public CardRarity Rarity
		{
			get
			{
				return m_rarity;
			}

			set
			{
				m_rarity = value;
			}
		}

		public int NormalSellingPrice
		{
			get
			{
				return m_normalSellingPrice;
			}

			set
			{
				m_normalSellingPrice = value;
			}
		}

		public int NormalBuyingPrice
		{
			get
			{
				return m_normalBuyingPrice;
			}

			set
			{
				m_normalBuyingPrice = value;
			}
		}

		public int FoilSellingPrice
		{
			get
			{
				return m_foilSellingPrice;
			}

			set
			{
				m_foilSellingPrice = value;
			}
		}

		public int FoilBuyingPrice
		{
			get
			{
				return m_foilBuyingPrice;
			}

			set
			{
				m_foilBuyingPrice = value;
			}
		}

	}

	/// <summary>
	/// Marker DynamicValue for the target's current attack, with no fields.
	/// </summary>
	[EditionName("TargetCurrentAttack")]
	[Description("Current attack of the target")]
	public class TargetCurrentAttackValue : DynamicValue
	{
		public TargetCurrentAttackValue()
			: base()
		{
		}
	}


	[EditionName("AbstractCondition")]
	public abstract class AbstractCondition
	{
		public AbstractCondition()
		{
		}
	}

	/// <summary>
	/// Intermediate base for conditions checked against a match; the concrete conditions below
	/// derive from it.
	/// </summary>
	[EditionName("AbstractMatchCondition")]
	public abstract class AbstractMatchCondition : AbstractCondition
	{
		public AbstractMatchCondition()
			: base()
		{
		}
	}

	[EditionName("GameTypeCondition")]
	public class GameTypeCondition : AbstractMatchCondition
	{
		/// <summary>
		/// Per its description, the list is read as alternatives: any one of the listed game types
		/// matches.
		/// </summary>
		[Description("type1 OU type2 OU ...")]
		private List<GameType> m_gameTypes = new List<GameType>();

		public GameTypeCondition()
			: base()
		{
		}

		public List<GameType> GameTypes
		{
			get
			{
				return m_gameTypes;
			}

			set
			{
				m_gameTypes = value;
			}
		}
	}

	/// <summary>
	/// Each quest owns its own tags and rewards lists, created per instance.
	/// </summary>
	[EditionName("Quest")]
	public class QuestData
	{
		private QuestId m_id;
		private QuestType m_type;
		private bool m_disabled;
		private bool m_hidden;
		private bool m_canBeRestartInTheSameDay;

		/// <summary>
		/// A new quest defaults to a WinGameQuestTrigger, so Trigger is non-null unless null is
		/// assigned or passed.
		/// </summary>
		private QuestTrigger m_trigger = new WinGameQuestTrigger();

		/// <summary>
		/// Default weight of 100 for quests built without one.
		/// </summary>
		private int m_weight = 100;
		private List<QuestTag> m_tags = new List<QuestTag>();

		/// <summary>
		/// MaxSize(1u) marks the rewards list as limited to a single entry.
		/// </summary>
		[MaxSize(1u)]
		private List<AbstractRewardItemData> m_rewards = new List<AbstractRewardItemData>();

		public QuestData()
		{
		}

		/// <summary>
		/// Tags and rewards are not parameters here; they keep their fresh empty lists.
		/// </summary>
		public QuestData(QuestId id, QuestType type, bool disabled, bool hidden, bool canBeRestartInTheSameDay, QuestTrigger trigger, int weight)
		{
			m_id = id;
			m_type = type;
			m_disabled = disabled;
			m_hidden = hidden;
			m_canBeRestartInTheSameDay = canBeRestartInTheSameDay;
			m_trigger = trigger;
			m_weight = weight;
		}

		public QuestId Id
		{
			get
			{
				return m_id;
			}

			set
			{
				m_id = value;
			}
		}

		public QuestType Type
		{
			get
			{
				return m_type;
			}

			set
			{
				m_type = value;
			}
		}

		public bool Disabled
		{
			get
			{
				return m_disabled;
			}

			set
			{
				m_disabled = value;
			}
		}

		public bool Hidden
		{
			get
			{
				return m_hidden;
			}

			set
			{
				m_hidden = value;
			}
		}

		public bool CanBeRestartInTheSameDay
		{
			get
			{
				return m_canBeRestartInTheSameDay;
			}

			set
			{
				m_canBeRestartInTheSameDay = value;
			}
		}

		public QuestTrigger Trigger
		{
			get
			{
				return m_trigger;
			}

			set
			{
				m_trigger = value;
			}
		}

		public int Weight
		{
			get
			{
				return m_weight;
			}

			set
			{
				m_weight = value;
			}
		}

		public List<QuestTag> Tags
		{
			get
			{
				return m_tags;
			}

			set
			{
				m_tags = value;
			}
		}

		public List<AbstractRewardItemData> Rewards
		{
			get
			{
				return m_rewards;
			}

			set
			{
				m_rewards = value;
			}
		}
	}

	/// <summary>
	/// Match condition on one specific god.
	/// </summary>
	[EditionName("UsingGodCondition")]
	public class UsingGodCondition : AbstractMatchCondition
	{
		private God m_god;

		public UsingGodCondition()
			: base()
		{
		}

		public UsingGodCondition(God god)
			: base()
		{
			m_god = god;
		}

		public God God
		{
			get
			{
				return m_god;
			}

			set
			{
				m_god = value;
			}
		}
	}

	/// <summary>
	/// Match condition holding two gods, God1 and God2.
	/// </summary>
	[EditionName("UsingGodOrGodCondition")]
	public class UsingGodOrGodCondition : AbstractMatchCondition
	{
		private God m_god1;
		private God m_god2;

		public UsingGodOrGodCondition()
			: base()
		{
		}

		public UsingGodOrGodCondition(God god1, God god2)
			: base()
		{
			m_god1 = god1;
			m_god2 = god2;
		}

		public God God1
		{
			get
			{
				return m_god1;
			}

			set
			{
				m_god1 = value;
			}
		}

		public God God2
		{
			get
			{
				return m_god2;
			}

			set
			{
				m_god2 = value;
			}
		}
	}

	/// <summary>
	/// Reward item naming one god; the parameterless constructor leaves it at its default value.
	/// </summary>
	[EditionName("GodUnlockedRewardItem")]
	public class GodUnlockedRewardItemData : AbstractRewardItemData
	{
		private God m_god;

		public GodUnlockedRewardItemData()
		{
		}

		public GodUnlockedRewardItemData(God god)
		{
			m_god = god;
		}

		public God God
		{
			get
			{
				return m_god;
			}

			set
			{
				m_god = value;
			}
		}
	}

	/// <summary>
	/// Match condition with no parameters.
	/// </summary>
	[EditionName("UsingEachGodCondition")]
	public class UsingEachGodCondition : AbstractMatchCondition
	{
		public UsingEachGodCondition()
			: base()
		{
		}
	}
}
