/*
 * Drives the bonus action-point card: it holds the reserve count, writes it into every PA label,
 * and picks star, mask and particle prefabs for the current count tier and side. setPaReserve is
 * the main entry. It may play the set effect, then stores the count, refreshes the labels and
 * visuals, and refreshes the highlight. The set and use effect prefabs are stored by setVisual, so
 * they come from the most recent visual update. Before the first update they are null and no
 * effect is spawned.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using System;
using Assets.Code.Game.Main;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CardView_BonusPa : CardView
{
	[SerializeField] [Space( 5.0f )]
	protected Text m_descriptionText;
	[SerializeField]
	protected Text m_nameText;

	[Header( "Pa reserve stuff" )]
	[SerializeField] [Space( 5.0f )] Text[] m_paTexts;
	[SerializeField] Image m_backStar;
	[SerializeField] Image m_frontStar;
	[SerializeField] Transform m_fxParent;
	[SerializeField] [Header( "Resources" )] ParticleSystem m_appearanceFx;
	private int m_bonusPaCount = 0;
	/// <summary>
	/// The owner's side is detected by whether the Front object is active in the hierarchy, and
	/// that decides which tier table updateVisual uses.
	/// </summary>
	public bool IsMine { get { return this.Front.activeInHierarchy; } }
	public int BonusPaCount { get { return m_bonusPaCount; } }

	[SerializeField] [Header( "Resources" )] private int m_mobileOverrideFontSize = 300;

	internal void ChangeFont()
	{
		foreach (var item in m_paTexts)
		{
			item.fontSize = m_mobileOverrideFontSize;
		}
	}

	public override void SetCardInstance( ICardInstance card, Fighter fighter = null, WithCardInstance withCardInstance = null )
	{
		// The card must be a CardInstance, because this reference cast throws for any other
		// ICardInstance.
		this.m_card = ( CardInstance )card;
		m_nameText.text = GameSingleton.GetText( i18nTextKey.BONUS_PA );
		m_descriptionText.text = GameSingleton.GetText( i18nTextKey.BONUS_PA_DESCRIPTION );
	}

	public void lauchAppearanceFx()
	{
		launchFx( m_appearanceFx );
	}

	public void setPaReserve( int count, bool withFX = true )
	{
		if ( m_bonusPaCount != count && withFX )
		{
			// The effect is launched before updateVisual runs, so it uses the set prefab from the
			// previous tier. A reset to the same count plays nothing.
			launchFx( m_fxSet );
		}

		m_bonusPaCount = count;
		updatePaText( m_bonusPaCount );
		updateVisual();
		RefreshHighlight();
	}
	public int getPaReserve()
	{
		return m_bonusPaCount;
	}

	/// <summary>
	/// Shows zero on the labels but leaves m_bonusPaCount, and therefore Playable, unchanged.
	/// </summary>
	public void usePaReserve( bool withFX = true )
	{
		updatePaText( 0 );
		if ( withFX )
		{
			launchFx( m_fxUse );
		}
	}

	private ParticleSystem m_fxSet, m_fxUse;
	/// <summary>
	/// Coroutine: zeroes the labels and plays the use effect, waits 1 s, hides the visual for 0.2
	/// s, then re-shows it with the appearance effect. The visual's local position and rotation are
	/// reset before the callback runs.
	/// </summary>
	public IEnumerator usePaReserve( Action callback )
	{
		updatePaText( 0 );
		launchFx( m_fxUse );

		yield return new WaitForSeconds( 1.0f );
		this.Visual.gameObject.SetActive( false );
		yield return new WaitForSeconds( 0.2f );
		this.Visual.gameObject.SetActive( true );

		this.launchFx( m_appearanceFx );
		this.Visual.transform.localPosition = Vector3.zero;
		this.Visual.transform.localRotation = Quaternion.identity;
		callback.SafeInvoke();
	}

	private void launchFx( ParticleSystem prefab )
	{
		if ( prefab != null )
		{
			ParticleSystem instance = Instantiate( prefab );
			instance.transform.SetParent( this.m_fxParent, false );
		}
	}

	public override bool Playable
	{
		get
		{
			return m_bonusPaCount > 0;
		}
	}

	void updatePaText( int count )
	{
		for ( int i = 0; i < m_paTexts.Length; i++ )
		{
			m_paTexts[ i ].text = count.ToStringSigned();
		}
	}

	/// <summary>
	/// Own-side tiers: 0, 1-3, 4-6, 7-9, then 10 and above, mapped to indices 0 to 4. For example,
	/// a count of 5 selects index 2. The opponent side only tells zero from non-zero. A negative
	/// count on the own side matches no branch, so the current visuals stay.
	/// </summary>
	void updateVisual()
	{
		if ( IsMine )
		{
			if ( m_bonusPaCount == 0 )
			{
				setVisual( FightSide.Allied, 0 );
			}
			else if ( m_bonusPaCount >= 1 && m_bonusPaCount <= 3 )
			{
				setVisual( FightSide.Allied, 1 );
			}
			else if ( m_bonusPaCount >= 4 && m_bonusPaCount <= 6 )
			{
				setVisual( FightSide.Allied, 2 );
			}
			else if ( m_bonusPaCount >= 7 && m_bonusPaCount <= 9 )
			{
				setVisual( FightSide.Allied, 3 );
			}
			else if ( m_bonusPaCount >= 10 )
			{
				setVisual( FightSide.Allied, 4 );
			}
		}
		else
		{
			if ( m_bonusPaCount == 0 )
			{
				setVisual( FightSide.Opponent, 0 );
			}
			else
			{
				setVisual( FightSide.Opponent, 1 );
			}
		}

	}

	void setVisual( FightSide side, int index )
	{
		var cardDataAsset = OmgMain.DeckConfiguration.CardPaResources.GetBonusPaData( side, index );

		// If no data exists for this side and tier, every sprite and effect prefab keeps its
		// previous value.
		if ( cardDataAsset == null )
		{
			return;
		}

		if ( side.IsMine() )
		{
			m_frontStar.sprite = cardDataAsset.Star;
		}
		else
		{
			m_backStar.sprite = cardDataAsset.Star;
		}

		m_highlight.sprite = cardDataAsset.Mask;
		m_shadow.sprite = cardDataAsset.Mask;
		m_fxSet = cardDataAsset.FxSet;
		m_fxUse = cardDataAsset.FxUse;
	}
}
