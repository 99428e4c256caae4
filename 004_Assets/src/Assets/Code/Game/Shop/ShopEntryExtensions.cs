/*
 * Turns shop items from the shop protocol into shop entries and offers read helpers over them.
 * ToShopEntry yields a BackofficeShopEntry when a back-office key is present, otherwise a
 * ShopEntry holding booster, god, customisation and wheel-token items. The helpers cast an
 * AbstractShopEntry to ShopEntry, and validity is checked against the current player profile.
 */
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Shop
{
	public static class ShopEntryExtensions
	{
		/// <summary>
		/// Each call builds a new list that keeps only items of the matching runtime type.
		/// </summary>
		public static List<ShopBooster> BoostersList(this ShopEntry entry)
		{
			return entry.Items.OfType<ShopBooster>().ToList();
		}

		public static List<ShopWheelToken> WheelTokensList(this ShopEntry entry)
		{
			return entry.Items.OfType<ShopWheelToken>().ToList();
		}

		public static List<ShopCustomisation> CustomisationsList(this ShopEntry entry)
		{
			return entry.Items.OfType<ShopCustomisation>().ToList();
		}

		public static bool IsValid(this AbstractShopEntry entry)
		{
			var shopEntry = entry as ShopEntry;
			// An entry that is not a ShopEntry counts as valid, and TrueForAll is true for an
			// empty Items list, so an entry with no items also passes.
			return shopEntry == null || shopEntry.Items.TrueForAll(IsValid);
		}

		// a customisation in the shop is valid only if player don't have this customisation
		static bool IsValid(com.pelnerix.omg.data.ShopItem item)
		{
			if (item is ShopCustomisation)
			{
				var shopCustomisation = item as ShopCustomisation;
				// This reads the global player profile, so an entry turns invalid once the player
				// owns one of its customisations.
				if (OmgMain.PlayerProfile.HasCustomisation(shopCustomisation.CustomisationId))
				{
					return false;
				}
			}
			return true;
		}

		public static int PurchaseLimit(this AbstractShopEntry entry)
		{
			var shopEntry = entry as ShopEntry;
			// Entries that are not a ShopEntry, such as back-office ones, report 0, and Price
			// below follows the same rule.
			return shopEntry == null ? 0 : shopEntry.PurchaseLimit;
		}

		public static int Price(this AbstractShopEntry entry)
		{
			var shopEntry = entry as ShopEntry;
			return shopEntry == null ? 0 : shopEntry.Price;
		}

		public static AbstractShopEntry ToShopEntry(this Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.ShopItem shopItem)
		{
			// A back-office key takes precedence, and none of the item's content fields are read
			// in that case.
			if (shopItem.HasBackOfficeItemKey)
				return new BackofficeShopEntry(shopItem.BackOfficeItemKey);

			var item = shopItem.Item;
			var shopEntry = new ShopEntry((int)item.Quantity, (int)item.Price, (int)item.PurchaseLimit) { Id = (ShopEntryId)item.Id };

			// Items are appended in a fixed order: boosters, then gods, then customisations, then
			// wheel tokens.
			for (int i = 0, n = item.BoostersCount; i < n; ++i)
			{
				var boosterItem = item.BoostersList[i];
				shopEntry.Items.Add(new ShopBooster((int)boosterItem.BoosterCount, new BoosterId(boosterItem.BoosterType)));
			}

			for (int i = 0, n = item.GodIdsCount; i < n; ++i)
			{
				var godId = item.GodIdsList[i];
				shopEntry.Items.Add(new ShopGod((God)godId));
			}

			for (int i = 0, n = item.CustomisationIdsCount; i < n; ++i)
			{
				var customId = item.CustomisationIdsList[i];
				shopEntry.Items.Add(new ShopCustomisation(new CustomisationId(customId)));
			}

			for (int i = 0, n = item.WheelTokenCount; i < n; ++i)
			{
				var token = item.WheelTokenList[i];
				shopEntry.Items.Add(new ShopWheelToken((int)token));
			}


			return shopEntry;
		}
	}
}
