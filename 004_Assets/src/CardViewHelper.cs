/*
 * Builds the rich-text card descriptions shown in card views by replacing "@key@" or "@key:n@"
 * markers in localized text with values read from the card's effect data. The first
 * ParseCardDescription overload reads only static card data. The second overload also takes the
 * live card instance, its fighter and the board object, and uses them to show boosted damage, the
 * current range, resistance and counter values. Both overloads clear and then fill one shared
 * static StringBuilder, and each helper appends to it, so the helpers give usable output only
 * while one of the overloads is running. A value that differs from the card's base value is
 * wrapped in the bonus or malus color tag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.Games.Summons;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using UnityEngine;

public static class CardViewHelper
{
	const string m_bonusColorPrefix = "<color=#008c00ff>";
	const string m_malusColorPrefix = "<color=#d90000ff>";
	const string m_disabledColorPrefix = "<color=#00000040>";
	const string m_colorPostfix = "</color>";

	/// <summary>
	/// Shared buffer for every parse. Each ParseCardDescription call clears it first, so a returned
	/// string has to be taken before the next call.
	/// </summary>
	private static StringBuilder m_stringBuilder = new StringBuilder();

	public static string ParseCardDescription( CardDataAsset cardData )
	{
		string withDynamicKeys = i18n.DisplayedDescription( cardData );

		int indexDynamicKey = withDynamicKeys.IndexOf( '@' );
		if ( indexDynamicKey >= 0 )
		{
			int endIndexDynamicKey = -1;

			// The builder is cleared only when a marker is present. Text with no '@' is returned
			// as it is and never touches the builder.
			m_stringBuilder.Remove( 0, m_stringBuilder.Length );
			do
			{
				// Copies the literal text between the end of the previous marker and this '@'. On
				// the first pass endIndexDynamicKey is -1, so the copy starts at index 0.
				m_stringBuilder.Append( withDynamicKeys, endIndexDynamicKey + 1, indexDynamicKey - endIndexDynamicKey - 1 );

				// skip the 'key' part
				endIndexDynamicKey = withDynamicKeys.IndexOf( '@', indexDynamicKey + 1 );
				if ( endIndexDynamicKey >= 0 )
				{
					string dynamicKey = withDynamicKeys.Substring( indexDynamicKey + 1, endIndexDynamicKey - indexDynamicKey - 1 );
					string[] tokens = dynamicKey.Split( ':' );
					string keyType = tokens[0];
					// "damage:1" gives counter 1, which selects the second DamageData effect.
					// int.Parse throws if that token is not a number, and any tokens after the
					// second are ignored.
					int counter = ( tokens.Length == 1 ) ? 0 : int.Parse( tokens[1] );

					if ( keyType.Equals( "damage", StringComparison.OrdinalIgnoreCase ) )
					{
						var damageData = GetEffectData< DamageData >( cardData, counter );
						if ( damageData != null )
						{
							int damage = damageData.Damage.Value;
							string damageTxt = GameSingleton.GetText( i18nTextKey.CARD_DYNDESC_DAMAGE, damage );
							m_stringBuilder.Append( damageTxt );
						}
					}
					else if (keyType.Equals("counter_turn", StringComparison.OrdinalIgnoreCase))
					{
						ParseCardDescriptionCounterTurnInitial(cardData, counter);
					}
				}
				else
				{
					// if for any reason the string is not formatted properly (missing a '@'), we stop here and use the full string
					m_stringBuilder.Append( withDynamicKeys, indexDynamicKey, withDynamicKeys.Length - indexDynamicKey );
					// An unpaired '@' is copied through with everything after it, and parsing
					// stops there.
					return m_stringBuilder.ToString();
				}

				indexDynamicKey = withDynamicKeys.IndexOf( '@', endIndexDynamicKey + 1 );
			}
			while ( indexDynamicKey >= 0 );

			// Appends the tail after the last closing '@'. In "Hit @damage@ now" the marker ends
			// at index 11, so the four characters from index 12 are copied.
			m_stringBuilder.Append( withDynamicKeys, endIndexDynamicKey + 1, withDynamicKeys.Length - endIndexDynamicKey - 1 );
			return m_stringBuilder.ToString();
		}
		else
		{
			return withDynamicKeys;
		}
	}

	/// <summary>
	/// Live version of the parser. Same marker syntax, but each key goes to a helper that may
	/// compare the current value against the base value. An unknown key logs a warning and adds no
	/// text. The card must be non-null, because card.TradingCard is read for most keys and also in
	/// the warning.
	/// </summary>
	public static string ParseCardDescription( string text, ICardInstance card, Fighter fighter, WithCardInstance withCardInstance )
	{
		int indexDynamicKey = text.IndexOf( '@' );
		if ( indexDynamicKey >= 0 )
		{
			int endIndexDynamicKey = -1;

			m_stringBuilder.Remove( 0, m_stringBuilder.Length );
			do
			{
				m_stringBuilder.Append( text, endIndexDynamicKey + 1, indexDynamicKey - endIndexDynamicKey - 1 );

				// skip the 'key' part
				endIndexDynamicKey = text.IndexOf( '@', indexDynamicKey + 1 );
				if ( endIndexDynamicKey >= 0 )
				{
					string dynamicKey = text.Substring( indexDynamicKey + 1, endIndexDynamicKey - indexDynamicKey - 1 );
					string[] tokens = dynamicKey.Split( ':' );
					string keyType = tokens[0];
					int counter = ( tokens.Length == 1 ) ? 0 : int.Parse( tokens[1] );
					if ( keyType.Equals( "damage", StringComparison.OrdinalIgnoreCase ) )
					{
						ParseCardDescriptionDamage( counter, card.TradingCard.CardDataAsset, card, fighter );
					}
					else if ( keyType.StartsWith( "dice damage=", StringComparison.OrdinalIgnoreCase ) )
					{
						// The dice expression is the part of the first token after "dice damage=".
						// Because the key is split on ':' first, the expression cannot contain a
						// colon.
						string dice = keyType.Substring( "dice damage=".Length );
						ParseCardDescriptionDiceDamage( dice, card, fighter );
					}
					else if ( keyType.Equals( "range", StringComparison.OrdinalIgnoreCase ) )
					{
						ParseCardDescriptionRange( counter, card.TradingCard.CardDataAsset, withCardInstance );
					}
					else if ( keyType.Equals( "resistance", StringComparison.OrdinalIgnoreCase ) )
					{
						ParseCardDescriptionResistance( counter, card.TradingCard.CardDataAsset, withCardInstance );
					}
					else if ( keyType.Equals( "counter_turn", StringComparison.OrdinalIgnoreCase ) )
					{
						ParseCardDescriptionCounterTurn(counter, card, withCardInstance );
					}
					else
					{
						Debug.LogWarning($"[i18n] Unhandled dynamic key '{keyType}' for card '{card.TradingCard.name}'.");
					}
				}
				else
				{
					// if for any reason the string is not formatted properly (missing a '@'), we stop here and use the full string
					m_stringBuilder.Append( text, indexDynamicKey, text.Length - indexDynamicKey );
					return m_stringBuilder.ToString();
				}

				indexDynamicKey = text.IndexOf( '@', endIndexDynamicKey + 1 );
			}
			while ( indexDynamicKey >= 0 );

			m_stringBuilder.Append( text, endIndexDynamicKey + 1, text.Length - endIndexDynamicKey - 1 );
			return m_stringBuilder.ToString();
		}
		else
		{
			return text;
		}
	}

	/// <summary>
	/// Shows the base damage plus the fighter's boost, clamped at zero, and colors it against the
	/// base. Example: damage 3 with boost -5 shows 0 in the malus color. Without both a fighter and
	/// an instance, the plain base damage text is shown.
	/// </summary>
	static void ParseCardDescriptionDamage( int counter, CardDataAsset card, ICardInstance cardInstance, Fighter fighter )
	{
		if ( fighter != null && cardInstance != null )
		{
			int damageBoost = fighter.GetDamageBoostFor( cardInstance );
			var damageData = GetEffectData< DamageData >( card, counter );
			if ( damageData != null )
			{
				int damage = damageData.Damage.Value;
				int value = Mathf.Max( 0, damage + damageBoost );
				ParseCardDescriptionAppendValue( i18nTextKey.CARD_DYNDESC_DAMAGE, value, damage );
			}
		}
		else
		{
			var damageData = GetEffectData< DamageData >( card, counter );
			if ( damageData != null )
			{
				int damage = damageData.Damage.Value;
				string damageTxt = GameSingleton.GetText( i18nTextKey.CARD_DYNDESC_DAMAGE, damage );
				m_stringBuilder.Append( damageTxt );
			}
		}
	}

	/// <summary>
	/// Appends the dice expression followed by a signed boost. With a boost of 2, "1d6" becomes
	/// "1d6+2" in the bonus color. A negative boost gets its minus sign from the number itself, and
	/// a zero boost leaves the expression plain.
	/// </summary>
	static void ParseCardDescriptionDiceDamage( string key, ICardInstance cardInstance, Fighter fighter )
	{
		if ( fighter != null && cardInstance != null )
		{
			int damageBoost = fighter.GetDamageBoostFor( cardInstance );

			if (damageBoost != 0)
			{
				m_stringBuilder.Append(damageBoost > 0 ? m_bonusColorPrefix : m_malusColorPrefix);
				m_stringBuilder.Append(key);
				if (damageBoost > 0)
				{
					m_stringBuilder.Append('+');
				}
				m_stringBuilder.Append(damageBoost);
				m_stringBuilder.Append(m_colorPostfix);
			}
			else
			{
				m_stringBuilder.Append(key);
			}

		}
		else
		{
			m_stringBuilder.Append(key);
		}
	}

	/// <summary>
	/// For a FightObject that has summon state on the board, shows the synchronized range against
	/// the data defaults. If the range is unset, the defaults are shown in the disabled color. In
	/// every other case the static "min-max" from ShooterRangeData is shown, or nothing if that
	/// data is missing.
	/// </summary>
	static void ParseCardDescriptionRange( int counter, CardDataAsset card, WithCardInstance withCardInstance )
	{
		if ( withCardInstance != null )
		{
			var fightObject = withCardInstance as FightObject;

			if ( null != fightObject )
			{
				var summonState = OmgMain.BoardSynchronizedState.Get< SummonSynchronizedState >( fightObject.Id );
				if ( summonState != null )
				{
					int defaultMin = 0;
					int defaultMax = 0;

					var data = GetEffectData< ShooterRangeData >( card, counter );
					if ( data != null )
					{
						defaultMin = data.RangeMin.Value;
						defaultMax = data.RangeMax.Value;
					}

					if ( summonState.range.HasValue )
					{
						var rangeValue = summonState.range.Value;
						// Min is compared with lessIsBetter set, so a smaller minimum than the
						// default reads as a bonus. Max uses the normal direction.
						ParseCardDescriptionAppendValue( rangeValue.Min, defaultMin, true );
						m_stringBuilder.Append( '-' );
						ParseCardDescriptionAppendValue( rangeValue.Max, defaultMax );
					}
					else
					{
						ParseCardDescriptionAppendDisabledValue( defaultMin );
						m_stringBuilder.Append( '-' );
						ParseCardDescriptionAppendDisabledValue( defaultMax );
					}
					// Returning here keeps the static fallback block below from appending a second
					// range.
					return;
				}
			}
		}

		{
			var data = GetEffectData< ShooterRangeData >( card, counter );
			if ( data != null )
			{
				int min = data.RangeMin.Value;
				int max = data.RangeMax.Value;

				m_stringBuilder.Append( min );
				m_stringBuilder.Append( '-' );
				m_stringBuilder.Append( max );
			}
		}
	}

	/// <summary>
	/// Same structure as the range helper. If the card has no BoostResistanceData, the synchronized
	/// resistance is shown uncolored, because there is no default to compare it with.
	/// </summary>
	static void ParseCardDescriptionResistance( int counter, CardDataAsset card, WithCardInstance withCardInstance )
	{
		if ( withCardInstance != null )
		{
			var fightObject = withCardInstance as FightObject;

			if ( null != fightObject )
			{
				var summonState = OmgMain.BoardSynchronizedState.Get< SummonSynchronizedState >( fightObject.Id );
				if ( summonState != null )
				{
					var data = GetEffectData< BoostResistanceData >( card, counter );
					if ( data != null )
					{
						int defaultValue = data.Boost.Value;
						ParseCardDescriptionAppendValue( summonState.resistance, defaultValue );
					}
					else
					{
						m_stringBuilder.Append( summonState.resistance );
					}

					return;
				}
			}
		}

		{
			var data = GetEffectData< BoostResistanceData >( card, counter );
			if ( data != null )
			{
				int value = data.Boost.Value;
				m_stringBuilder.Append( value );
			}
		}
	}

	/// <summary>
	/// Starts from the counter's initial value and replaces it with the live counter stored under
	/// card.Id when one exists. A higher current value than the initial one reads as a bonus.
	/// </summary>
	static void ParseCardDescriptionCounterTurn( int counter, ICardInstance card, WithCardInstance withCardInstance )
	{
		var counterData = GetEffectData< CreateCardCounterData >( card.TradingCard.CardDataAsset, counter );
		if ( counterData != null )
		{
			int value = counterData.InitialValue;
			if ( OmgMain.DynamicCardValuesDictionary != null )
			{
				var cardCounter = OmgMain.DynamicCardValuesDictionary.GetCounter( card.Id );
				if ( cardCounter != null )
				{
					value = cardCounter.CurrentValue;
				}
			}

			ParseCardDescriptionAppendValue( i18nTextKey.CARD_DYNDESC_COUNTER_TURN, value, counterData.InitialValue );
		}
	}

	static void ParseCardDescriptionCounterTurnInitial( CardDataAsset cardData, int counter )
	{
		var counterData = GetEffectData< CreateCardCounterData >( cardData, counter );
		if ( counterData != null )
		{
			int value = counterData.InitialValue;
			string damageTxt = GameSingleton.GetText( i18nTextKey.CARD_DYNDESC_COUNTER_TURN, value );
			m_stringBuilder.Append( damageTxt );
		}
	}

	static void ParseCardDescriptionAppendDisabledValue( int value )
	{
		m_stringBuilder.Append( m_disabledColorPrefix );
		m_stringBuilder.Append( value );
		m_stringBuilder.Append( m_colorPostfix );
	}

	/// <summary>
	/// The color test is (value &gt; default) != lessIsBetter. Example: value 2 against default 3
	/// with lessIsBetter true gives false != true, which selects the bonus color. Equal values are
	/// appended with no tag.
	/// </summary>
	static void ParseCardDescriptionAppendValue( int value, int defaultValue, bool lessIsBetter = false )
	{
		if ( value == defaultValue )
		{
			m_stringBuilder.Append( value );
		}
		else
		{
			m_stringBuilder.Append( ( value > defaultValue ) != lessIsBetter ? m_bonusColorPrefix : m_malusColorPrefix );
			m_stringBuilder.Append( value );
			m_stringBuilder.Append( m_colorPostfix );
		}
	}

	/// <summary>
	/// Same coloring rule as the numeric overload, but the localized text for the key is wrapped
	/// instead of the bare number.
	/// </summary>
	static void ParseCardDescriptionAppendValue( i18nTextKey textKey, int value, int defaultValue, bool lessIsBetter = false )
	{
		string damageTxt = GameSingleton.GetText( textKey, value );
		if ( value == defaultValue )
		{
			m_stringBuilder.Append( damageTxt );
		}
		else
		{
			m_stringBuilder.Append( ( value > defaultValue ) != lessIsBetter ? m_bonusColorPrefix : m_malusColorPrefix );
			m_stringBuilder.Append( damageTxt );
			m_stringBuilder.Append( m_colorPostfix );
		}
	}

	/// <summary>
	/// Returns the zero-based counter-th effect that is a T, subclasses included, in list order. If
	/// there are too few matches, or counter is negative, it logs a warning and returns null.
	/// Callers then skip appending or fall back to defaults.
	/// </summary>
	static T GetEffectData< T >( CardDataAsset cardData, int counter ) where T : EffectData
	{
		var effects = cardData.Data.Effects;
		int effectCount = effects.Count;
		for ( int iEffect = 0; iEffect < effectCount; ++iEffect )
		{
			var effect = effects[ iEffect ];

			if ( effect is T )
			{
				if ( counter == 0 )
				{
					return ( T )effect;
				}
				else
				{
					counter--;
				}
			}
		}

		Debug.LogWarning( $"[CardViewHelper] Could not find {typeof( T ).Name} for card '{cardData.name}'." );
		return null;
	}
}
