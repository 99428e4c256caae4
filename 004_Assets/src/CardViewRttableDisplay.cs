/*
 * Holds the references to one card display's UI parts and offers setters that callers use to fill
 * it: sprites, rarity gem, description, families, stats, counter progression and the silenced
 * marker. Stat values are drawn as text and colored by comparing each one with the card's base
 * stat. Illustration and background sprites go through SetSpriteOnGraphic, which handles both
 * Image and RawImage targets. Awake, or ForceEditorAwake in the editor, must run before
 * SetIllustrationSprite, because it captures the illustration's default UV rect.
 */
using Pelnerix.Framework.i18n;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Games.Summons;
using Assets.Code.Game.Datas.Cards;
using Assets.Code.Game.Cards;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class CardViewRttableDisplay : MonoBehaviour
{
	[SerializeField] [Space( 5.0f )] Image m_shadow;
	[SerializeField] Graphic m_background;
	[SerializeField] Graphic m_illustration;
	[SerializeField] Image m_rarityGem;
	[SerializeField] Image m_propertyIcon;
	[SerializeField] CardCounterProgression m_progessionCompletion;
	[SerializeField] [Space( 5.0f )] Text m_description;
	[SerializeField] Text m_family;
	[SerializeField] Text m_name;
	[SerializeField] [Space( 5.0f )] UISpriteTextRenderer m_actionPoint;
	[SerializeField] UISpriteTextRenderer m_movementPoint;
	[SerializeField] UISpriteTextRenderer m_healthPoint;
	[SerializeField] UISpriteTextRenderer m_attackPoint;
	[SerializeField] [Space( 5.0f )] GameObject m_silenced;

	/// <summary>
	/// The RawImage's original uvRect. It is restored for unpacked sprites so they draw with the
	/// prefab's framing. It stays at its default value if the illustration is not a RawImage.
	/// </summary>
	private Rect m_illustrationRect;

	public Graphic Shadow
	{
		get { return m_shadow; }
	}

	public Graphic Background
	{
		get { return m_background; }
	}

	public Graphic Illustration
	{
		get { return m_illustration; }
	}

	public Graphic RarityGem
	{
		get { return m_rarityGem; }
	}

	public Graphic PropertyIcon
	{
		get { return m_propertyIcon; }
	}

	public Text Description
	{
		get { return m_description; }
	}

	public Text Family
	{
		get { return m_family; }
	}

	public Text Name
	{
		get { return m_name; }
	}

	public UISpriteTextRenderer ActionPoint
	{
		get { return m_actionPoint; }
	}

	public UISpriteTextRenderer MovementPoint
	{
		get { return m_movementPoint; }
	}

	public UISpriteTextRenderer HealthPoint
	{
		get { return m_healthPoint; }
	}

	public UISpriteTextRenderer AttackPoint
	{
		get { return m_attackPoint; }
	}

	protected void Awake()
	{
		// I save the UIRect because when we are using this prefab in editor we need to recompute it.
		var rawImage = m_illustration as RawImage;
		if ( rawImage != null )
		{
			m_illustrationRect = rawImage.uvRect;
		}

		if ( m_silenced != null )
		{
			m_silenced.SetActive( false );
		}
	}

	/// <summary>
	/// A null asset is ignored. Otherwise the sprites are applied through CardView.SetSprites and
	/// the counter progression is made visible, until SetCounter hides it again.
	/// </summary>
	public void SetCardInstance( TradingCardAsset tradingCard )
	{
		if ( null == tradingCard )
		{
			return;
		}

		CardView.SetSprites( tradingCard, this );

		m_progessionCompletion.gameObject.SetActive( true );
	}

	/// <summary>
	/// Clears the illustration, gem and background so they stop referencing their sprites and
	/// textures. The background goes through the same path as other sprite changes.
	/// </summary>
	public void DisposeImagesRef()
	{
		SetIllustrationSprite( null );
		m_rarityGem.sprite = null;
		SetBackgroundFrontSprite( null );
	}

	public void SetCardRarity( CardRarity rarity, God god )
	{
		var gemSprite = OmgMain.DeckConfiguration.GetCardGem( rarity, god );
		// The gem is hidden when the deck configuration has no sprite for this rarity and god.
		// SetNativeSize runs only when there is a sprite to size from.
		m_rarityGem.gameObject.SetActive( gemSprite != null );
		m_rarityGem.sprite = gemSprite;
		if ( gemSprite != null )
		{
			m_rarityGem.SetNativeSize();
		}
	}

	public void SetDescription( string value )
	{
		m_description.text = value;
	}

	public void SetActionPoints( int value, CardCharac cardData )
	{
		m_actionPoint.text = value.ToString( CultureInfo.InstalledUICulture );
		// Action point cost is the only stat colored with lessIsBetter, so a cost below the card's
		// CostAP is shown as a bonus.
		m_actionPoint.color = CaracModif.GetStatusColor( value, cardData.CostAP, lessIsBetter: true );
	}

	public void SetAttackPoints( int value, CardCharac cardData )
	{
		m_attackPoint.text = value.ToString( CultureInfo.InstalledUICulture );
		m_attackPoint.color = CaracModif.GetStatusColor( value, cardData.Attack, lessIsBetter: false );
	}

	public void SetLifePoints( int value, CardCharac cardData )
	{
		m_healthPoint.text = value.ToString( CultureInfo.InstalledUICulture );
		m_healthPoint.color = CaracModif.GetStatusColor( value, cardData.Life, lessIsBetter: false );
	}

	public void SetMovementPoints( int value, CardCharac cardData, bool hasMovement )
	{
		if ( !hasMovement )
		{
			m_movementPoint.text = "-";
			// A card without movement shows "-" and the color for two equal values, which makes it
			// read as unmodified.
			m_movementPoint.color = CaracModif.GetStatusColor( 0, 0, lessIsBetter: false );
		}
		else
		{
			m_movementPoint.text = value.ToString( CultureInfo.InstalledUICulture );
			m_movementPoint.color = CaracModif.GetStatusColor( value, cardData.MovementPoint, lessIsBetter: false );
		}
	}

	public void SetCounter( CardCounter counter, Transform parent )
	{
		if ( counter != null )
		{
			m_progessionCompletion.gameObject.SetActive( true );
			m_progessionCompletion.setInfo( counter, parent );
		}
		else
		{
			m_progessionCompletion.gameObject.SetActive( false );
		}
	}

	public void SetSilenced( bool value )
	{
		if ( null != m_silenced )
		{
			m_silenced.SetActive( value );
		}
	}

	public void SetFamilies( List< SummonFamily > families )
	{
		IEnumerable< string > result = families.Select( x => i18n.DisplayedText( x ) );
		// Family names are localized and joined with " / ". An empty list gives an empty label.
		m_family.text = string.Join( " / ", result.ToArray() );
	}

	public void SetIllustrationSprite( Sprite illu )
	{
		SetSpriteOnGraphic( m_illustration, illu, m_illustrationRect );
	}

	public void SetBackgroundFrontSprite( Sprite backgroundFront )
	{
		SetSpriteOnGraphic( m_background, backgroundFront, new Rect( 0, 0, 1, 1 ) );
	}

	/// <summary>
	/// An Image target only gets its sprite swapped. A RawImage target gets the sprite's whole
	/// texture, so its uvRect must select the sprite's area. A null sprite clears the texture but
	/// leaves the uvRect as it was. Any other Graphic is left unchanged.
	/// </summary>
	public static void SetSpriteOnGraphic( Graphic graphic, Sprite sprite, Rect defaultUVRect )
	{
		var image = graphic as Image;
		if ( image != null )
		{
			image.sprite = sprite;
		}
		else
		{
			var rawImage = graphic as RawImage;
			if ( rawImage != null )
			{
				if ( sprite == null )
				{
					rawImage.texture = null;
				}
				else
				{
					rawImage.texture = sprite.texture;
					if ( sprite.packed )
					{
						// For a packed sprite, textureRect min and size are each passed through
						// DivBy with the texture's pixel size, and the results become the uvRect.
						var textureSize = new Vector2( sprite.texture.width, sprite.texture.height );
						var min = sprite.textureRect.min.DivBy( textureSize );
						var size = sprite.textureRect.size.DivBy( textureSize );
						rawImage.uvRect = new Rect( min, size );
					}
					else
					{
						rawImage.uvRect = defaultUVRect;
					}
				}
			}
		}
	}

	public void ForceEditorAwake()
	{
		Awake();
	}

	public void SetPropertyIcon( List< CardCapacity > capacities )
	{
		// The property icon is shown only when the capacities include Phorzerker, and it is hidden
		// for every other list, empty included.
		if ( capacities.Contains( CardCapacity.Phorzerker ) )
		{
			m_propertyIcon.enabled = true;
		}
		else m_propertyIcon.enabled = false;
	}
}
