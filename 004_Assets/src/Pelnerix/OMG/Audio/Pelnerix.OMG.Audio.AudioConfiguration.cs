/*
 * Asset listing audio banks with bundle name, category and localization flag; GetAllBankInfos
 * filters the banks by category. For a localized bank, the language code is the last two
 * characters of its name, so a bank named music_fr yields fr.
 */
using System;
using UnityEngine;

namespace Pelnerix.OMG.Audio
{
	public class AudioConfiguration : ScriptableObject
	{
		public enum Category
		{
			None,
			Master,
			All,
			Fight,
			Menu,
			Tutorial,
			Environment = 10,
			God,
			Summon,
			Aoe,
		}

		[Serializable]
		public class BankInfo
		{
			public string name;
			public string bundleName;
			public Category category;
			public bool localized;

			public string languageCode
			{
				get { return localized ? name.Substring(name.Length - 2) : string.Empty; }
			}
		}
		public BankInfo[] banks;

		public BankInfo[] GetAllBankInfos(Category category)
		{
			return Array.FindAll(banks, b => b.category == category);
		}
	}
}
