/*
 * A Unity component that shows one card. It keeps the card's stats, description, counter, families
 * and silence state in fields, and writes them onto a CardViewRttableDisplay in one of two ways.
 * It either writes them directly, or, when render-to-texture is enabled and in use for this card,
 * it queues a re-render with CardRttManager and later receives the finished texture in
 * ApplyRttTexture. Awake captures every child Graphic's original color and material into
 * GraphicColor records, and all later tinting, effect materials and highlight/shadow fading work
 * from those records. LateUpdate moves the visual to a follow position and flips between front and
 * back from the camera direction. Callers normally set the instance with SetCardInstance before
 * using stat, counter or description members.
 */
using Pelnerix.Framework.i18n;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Core.Extensions;
using Pelnerix.OMG.Games.Summons;
using Assets.Code.Game.Cards;
using Assets.Code.Game.Datas.Cards;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;

/// <summary>
/// Unity also runs this component's callbacks in edit mode, so Awake and LateUpdate execute in the
/// editor as well.
/// </summary>
[ExecuteInEditMode]
[RequireComponent(typeof(RectTransform))]
public class CardView : MonoBehaviour
{
    /// <summary>
    /// Easing curve applied to every highlight alpha tween started by TweenHighlightAlpha.
    /// </summary>
    [SerializeField]
    private AnimationCurve m_highlightFading = AnimationCurve.EaseInOut(0, 0, 1, 1);

    [SerializeField]
    private GameObject m_visual;

    /// <summary>
    /// When left unassigned, Awake fills this with the first BoxCollider found among the children.
    /// </summary>
    [SerializeField]
    private BoxCollider m_collider;

	/// <summary>
	/// The shadow is kept out of the general tint list and gets its own modifier with material
	/// effects disallowed; its alpha is driven by UpdateShadowColor as the inverse of the highlight
	/// alpha.
	/// </summary>
	[SerializeField]
	protected Image m_shadow;

	/// <summary>
	/// Awake records this image's starting color as the default highlight color and also sets its
	/// starting visibility from that color.
	/// </summary>
	[SerializeField]
    protected Image m_highlight;

    /// <summary>
    /// The front and back are toggled opposite each other by UpdateBackOrFront, and the front also
    /// receives a CanvasGroup used for fading while render-to-texture is enabled.
    /// </summary>
    [Space(5)]
    [SerializeField]
    private GameObject m_front;

    [SerializeField]
    private GameObject m_back;

    [Space(5)]
    [SerializeField]
    private Image m_cardBack;

    /// <summary>
    /// Optional coroutine animator that can wrap an action point update; RefreshActionPoints forces
    /// its animate flag to false, so the direct branch is the one taken.
    /// </summary>
    [Space(5)]
    [SerializeField]
    private CaracValueAnimator m_actionPointCaracAnimator;

    [SerializeField]
    private CaracValueAnimator m_counterAnimator;

    /// <summary>
    /// The widget holding names, texts, icons and images; it is either shown live or hidden behind
    /// a rendered texture of itself.
    /// </summary>
    [Space(5)]
    [SerializeField]
    private CardViewRttableDisplay m_rttableDisplay;

    /// <summary>
    /// Set by SetCardInstance; members such as CardInstanceId, TradingCard, SetCounter,
    /// RefreshDamageBoost and RefreshActionPoints dereference it without a null check, so it must
    /// be set before they are called.
    /// </summary>
    protected ICardInstance m_card;
    /// <summary>
    /// Optional in-game object for this card; when it is a SummonController, its live movement,
    /// families and silence state are used instead of the card data.
    /// </summary>
    protected WithCardInstance m_cardReprensentation;

    [NonSerialized]
    public bool IsBeingPlayed;
    [NonSerialized]
    public bool IsInMovementAnimation;

    public float ZPosition;

    public GameObject Visual
    {
        get { return m_visual; }
    }
    public GameObject Front
    {
        get { return m_front; }
    }
    public CardViewRttableDisplay RttableDisplay
    {
        get { return m_rttableDisplay; }
    }

    public Graphic CardBack
    {
        get { return m_cardBack; }
    }

    public Image HighlightImage
    {
        get { return m_highlight; }
    }

    /// <summary>
    /// These accessors forward to parts of m_rttableDisplay, so they require that field to be
    /// assigned.
    /// </summary>
    public Graphic Background
	{
		get { return m_rttableDisplay.Background; }
	}

    public Graphic Illustration
	{
		get { return m_rttableDisplay.Illustration; }
	}

    public Graphic Shadow
	{
		get { return m_rttableDisplay.Shadow; }
	}

    public Graphic RarityGem
	{
		get { return m_rttableDisplay.RarityGem; }
	}

    public Graphic PropertyIcon
	{
		get { return m_rttableDisplay.PropertyIcon; }
	}

    public Text DescriptionText
    {
        get { return m_rttableDisplay.Description; }
    }

    public Text FamilyText
    {
        get { return m_rttableDisplay.Family;}
    }

    public Text NameText
    {
        get { return m_rttableDisplay.Name; }
    }

    public UISpriteTextRenderer ActionPoint
    {
        get { return m_rttableDisplay.ActionPoint; }
    }

    public UISpriteTextRenderer MovementPoint
    {
        get { return m_rttableDisplay.MovementPoint; }
    }

    public UISpriteTextRenderer HealthPoint
    {
        get { return m_rttableDisplay.HealthPoint; }
    }

    public UISpriteTextRenderer AttackPoint
    {
        get { return m_rttableDisplay.AttackPoint; }
    }


	/// <summary>
	/// Starts true, so the highlight follows Usable until SetHighlightEnabled(false) turns it off.
	/// </summary>
	private bool m_highlightEnabled = true;
    /// <summary>
    /// Last requested highlight state; Highlight compares against it so a repeated request does not
    /// start another tween.
    /// </summary>
    private bool m_highlighted;
    protected Color m_highlightColor;
    /// <summary>
    /// Effect material set by ApplyEffectMaterial. A non-null value makes HasMatEffect true, which
    /// stops OverrideGraphicMaterial from swapping materials directly and lets Infinite summons use
    /// render-to-texture.
    /// </summary>
    private Material m_material;
    private bool m_isPreviewed;

    /// <summary>
    /// Tint multiplied onto every tracked graphic's original color; white leaves the graphics
    /// unchanged.
    /// </summary>
    private Color m_color = Color.white;

    private string m_description;
    /// <summary>
    /// -1 marks "not set yet". RefreshActionPoints only writes the display when the cost differs
    /// from m_ap, so a first refresh with a cost of 0 still updates, because 0 differs from -1.
    /// </summary>
    private int m_ap = -1;
    private int m_at = -1;
    private int m_mp = -1;
    private int m_hp = -1;
    private CardCounter m_counter;
    private bool m_isSilenced;
    private List<SummonFamily> m_families = new List<SummonFamily>();

    public string Description
    {
        get { return m_description; }
    }
    public int Ap
    {
        get { return m_ap; }
    }
    public int At
    {
        get { return m_at; }
    }
    public int Mp
    {
        get { return m_mp; }
    }
    public int Hp
    {
        get { return m_hp; }
    }
    public bool IsSilenced
    {
        get { return m_isSilenced; }
    }
    public List<SummonFamily> Families
    {
        get { return m_families; }
    }

    public Color Color
    {
        get { return m_color; }
    }

    public Color HighlightDefaultColor
    {
        get { return m_highlightColor; }
    }

    public Color HighlightColor
	{
		get { return m_highlight.color; }
	}

	public float HighlightAlpha
	{
		get { return m_highlight.color.a; }
	}

    public bool IsPreviewedStayUp
    {
        get { return m_isPreviewed; }
    }

    public void SetPreviewedStayUp(bool enabled)
    {
        m_isPreviewed = enabled;
    }

    public BoxCollider Collider
    {
        get { return m_collider; }
    }

    public ICardInstance CardInstance
    {
        get { return m_card; }
    }

    public CardInstanceId CardInstanceId
    {
        get { return m_card.Id; }
    }

    public TradingCardAsset TradingCard
    {
        get { return m_card.TradingCard; }
    }

    public Vector3 OriginalVisualPosition
    {
        get { return m_originalVisualPosition; }
    }

    public bool IsFollowPosition
    {
        get { return m_isFollowPosition; }
        set { m_isFollowPosition = value; }
    }

    public bool Snapped
    {
        get { return m_snapped; }
        set { m_snapped = value; }
    }

    /// <summary>
    /// Setting the snapped position also moves the follow target, shifted right by half the visual
    /// width as computed in GetFollowPosition.
    /// </summary>
    public Vector3 SnappedPosition
    {
        get { return m_snappedPosition; }
        set
        {
            m_snappedPosition = value;
            SetFollowPosition(GetFollowPosition(value));
        }
    }

    public bool EnoughActionPoints
    {
        get { return m_enoughActionPoints; }
    }

    public bool CanPaySecondaryCost
    {
        get { return m_canPaySecondaryCost; }
    }

    public bool IsCastRestricted
    {
        get { return m_castRestriction; }
    }

    /// <summary>
    /// Write-only switch that is checked by Usable; the highlight is refreshed at once so it
    /// reflects the new value immediately.
    /// </summary>
    public bool ForceDisable
    {
        set
        {
            m_forceDisable = value;
            RefreshHighlight();
        }
    }

    /// <summary>
    /// All three flags are set by RefreshActionPoints, and a refresh without a fighter sets both
    /// cost flags to false, which makes the card unplayable.
    /// </summary>
    public virtual bool Playable
    {
        get
        {
            return m_enoughActionPoints && m_canPaySecondaryCost && !m_castRestriction;
        }
    }

    /// <summary>
    /// Usable drives the highlight: the card must be playable, not force-disabled and not marked
    /// for removal from the hand.
    /// </summary>
    public bool Usable
    {
        get
        {
            return Playable && !m_forceDisable && !m_removedFromHand;
        }
    }

    /// <summary>
    /// Created lazily by OverrideSortingLayer and kept afterwards, even after RestoreSortingLayer.
    /// </summary>
    private Canvas m_canvas;
    private Vector3 m_originalVisualPosition;
    private Vector3 m_snappedPosition;
    /// <summary>
    /// While IsFollowPosition is set, LateUpdate copies this value to the visual's world position
    /// every frame.
    /// </summary>
    private Vector3 m_followPosition;
    private bool m_snapped;
    private bool m_isFollowPosition;

    /// <summary>
    /// Camera that renders this card's layer, resolved by CheckLayerChanged. It stays null until
    /// the first transform change is seen in LateUpdate, and UpdateBackOrFront does nothing while
    /// it is null.
    /// </summary>
    private Camera m_camera;
    private int m_lastLayer;

    private bool m_enoughActionPoints;
    private bool m_canPaySecondaryCost;
    private bool m_castRestriction;
    private bool m_forceDisable;

    /// <summary>
    /// SetupGraphics must run here, before anything tints or swaps materials, because it captures
    /// the untinted colors and original materials that every later tint and restore goes back to.
    /// </summary>
    [UsedImplicitly]
    protected void Awake()
    {
        if (m_collider == null)
        {
            m_collider = GetComponentInChildren<BoxCollider>();
        }

        m_originalVisualPosition = m_visual.transform.localPosition;

        // Starts following the current position, so turning follow on before any SetFollowPosition
        // call does not snap the visual to the world origin.
        SetFollowPosition(transform.position);
        SetupGraphics();

        // The highlight is shown only when its alpha is above zero and the shadow only when it is
        // below, so at start exactly one of them is normally visible.
        m_highlightColor = m_highlight.color;
        m_highlight.gameObject.SetActive(m_highlight.color.a > float.Epsilon);
		m_shadow.gameObject.SetActive(m_highlight.color.a < float.Epsilon);

        // Registration with the manager is conditional; OnDestroy checks the same condition before
        // unregistering.
        if (CardRttManager.Instance != null && m_rttableDisplay != null)
        {
            CardRttManager.Instance.AddCreatedCard(this);
        }

        // Hook for subclasses, called after all base setup is done.
        Initialize();
    }

    protected virtual void Initialize()
    {
    }

    [UsedImplicitly]
    protected void OnDestroy()
    {
        if (CardRttManager.Instance != null && m_rttableDisplay != null)
        {
            CardRttManager.Instance.RemoveDestroyedCard(this);
        }
    }

    /// <summary>
    /// Enabling or disabling this object can change the front's activeInHierarchy, so
    /// render-to-texture visibility is re-evaluated in both OnEnable and OnDisable.
    /// </summary>
    [UsedImplicitly]
    private void OnEnable()
    {
        UpdateRttFrontVisibility();
    }

    [UsedImplicitly]
    private void OnDisable()
    {
        UpdateRttFrontVisibility();
    }

    /// <summary>
    /// The follow position is applied in LateUpdate so it overrides movement from earlier updates
    /// in the frame.
    /// </summary>
    [UsedImplicitly]
    public void LateUpdate()
    {
        if (m_isFollowPosition) {
            m_visual.transform.position = m_followPosition;
        }
        // hasChanged is cleared after handling, so only later moves or rotations trigger another
        // layer check and front/back flip. The layer is checked first because the flip needs the
        // camera.
        if (transform.hasChanged) {
            CheckLayerChanged();
            UpdateBackOrFront();
            transform.hasChanged = false;
        }
    }

    /// <summary>
    /// Stores the card and its optional representation first. If there is no trading card it
    /// returns early, leaving earlier stats and visuals as they were. Otherwise it recomputes
    /// action points, counter, description and summon stats, then either writes them directly or
    /// hands them to the render-to-texture path, and finally updates front/back.
    /// </summary>
    public virtual void SetCardInstance(ICardInstance card, Fighter fighter = null, WithCardInstance withCardInstance = null)
    {
        m_card = card;
        m_cardReprensentation = withCardInstance;

        if (!card.HasTradingCard) {
            return;
        }

        // With a null fighter this shows the card's base AP cost and clears the playability flags.
        RefreshActionPoints(fighter, false);

        var cardCharac = OmgMain.GetCardCharac(m_card);

        m_counter = OmgMain.GetCounterValue(m_card);

        var tradingCard = card.TradingCard;
        var i18n = tradingCard.DisplayedDescription();
        // The parsed description depends on the fighter and representation, so the same card can
        // read differently for different owners.
        m_description = CardViewHelper.ParseCardDescription(i18n, m_card, fighter, withCardInstance);

        // Only summons get HP, attack and movement here; other card types keep their previous
        // values, or -1 if none were ever set.
        if (tradingCard.CardType == CardType.Summon) {
            var summon = m_cardReprensentation as SummonController;
            m_hp = cardCharac.Life;
            m_at = cardCharac.Attack;

            if (null != summon) {
                m_mp = summon.MovementPoints;
                m_families = summon.Families;
                m_isSilenced = summon.IsSilenced;
            } else {
                var summonData = (SummonCardData)tradingCard.CardData;
                m_mp = cardCharac.MovementPoint;
                m_families = summonData.Families;
                m_isSilenced = false;
            }
        }

        // Without render-to-texture the values go straight onto the display. With it enabled,
        // UpdateUseRttState re-checks the mode and requests a re-render with CardInstanceChanged,
        // which hides the front until the new texture arrives.
        if (!m_isRttEnable)
        {
            UpdateRttableVisual();
        }
        else
        {
            UpdateUseRttState(RttReason.CardInstanceChanged);
        }

        UpdateBackOrFront();
    }

    /// <summary>
    /// Writes every cached value onto the display. It returns early without a card, without a
    /// trading card, or without a GameSingleton instance, since the rank lookup for Infinite cards
    /// needs it. Its callers reach it with render-to-texture off or not in use, so each Set call
    /// below takes its direct branch.
    /// </summary>
    private void UpdateRttableVisual()
    {
        if (m_card == null || !m_card.HasTradingCard || !GameSingleton.HasInstance)
        {
            return;
        }

        var tradingCard = m_card.TradingCard;

        SetSprites(tradingCard, m_rttableDisplay);
        m_rttableDisplay.Description.text = m_description;
        // SetCounter also re-parses the description and writes it if it changed.
        SetCounter(m_counter);

        var cardCharac = OmgMain.GetCardCharac(m_card);

        SetActionPoints(m_ap, cardCharac);

		// Only summons have stats and materials to set; other types keep whatever the display
		// already shows for those parts.
		switch (tradingCard.CardType)
		{
			case CardType.Summon:
			{
                var cardData = (SummonCardData)tradingCard.CardData;

                SetLifePoints(m_hp, cardCharac);
                SetAttackPoints(m_at, cardCharac);
                SetMovementPoints(m_mp, cardCharac, cardData.HasMovement());
                SetFamilies(m_families);
                SetSilenced(m_isSilenced);
                SetPropertyIcon(tradingCard.CardDataAsset.Capacities);

                // Infinite summons get a background material by evolutive rank; a failed rank
                // lookup returns -1, for which GetBackGroundMaterial logs an error and returns
                // null.
                var background = cardData.Rarity == CardRarity.Infinite
                    ? GetBackGroundMaterial(GetEvolutiveCardRank(tradingCard.Id))
                    : Graphic.defaultGraphicMaterial;
                OverrideGraphicMaterial(m_rttableDisplay.Background, background);

                // Falls back to the default UI material when no Infinite illustration material is
                // returned.
                var illustration = tradingCard.LoadInfiniteMaterialImmediate() ?? Graphic.defaultGraphicMaterial;
                OverrideGraphicMaterial(m_rttableDisplay.Illustration, illustration);
            }
            break;
        }
    }

	/// <summary>
	/// Static so it can fill any display from a trading card, not only the one owned by this view.
	/// </summary>
	public static void SetSprites(TradingCardAsset tradingCard, CardViewRttableDisplay display)
	{
		var cardData = tradingCard.CardData;

		display.Name.text = tradingCard.DisplayedName();

        display.SetIllustrationSprite(tradingCard.LoadIllustrationImmediate());
        display.SetCardRarity(cardData.Rarity, cardData.GodType);
        var background = GetCardFrontSprite(tradingCard);
        display.SetBackgroundFrontSprite(background);
	}

	/// <summary>
	/// Picks the front frame: Infinite summons by evolutive rank, other summons by their data,
	/// active traps a frame of their own, and other spells and AOE cards by god type. Any other
	/// type gets null.
	/// </summary>
	private static Sprite GetCardFrontSprite(TradingCardAsset tradingCard)
	{
		var cardData = tradingCard.CardData;
		var config = OmgMain.DeckConfiguration;

        switch (cardData.CardType)
		{
			case CardType.Summon:
			{
                var summonData = cardData as SummonCardData;
                return cardData.Rarity == CardRarity.Infinite ? config.GetInfiniteCardFront(GetEvolutiveCardRank(tradingCard.Id)) : config.GetSummonCardFront(summonData);
            }
            case CardType.Spell:
            {
                var spellData = cardData as SpellCardData;
                if (spellData.SpellType == SpellType.ActiveTrap)
                {
                    return config.GetActiveTrapCardFront();
                }
                return config.GetCardFront(cardData.GodType);
            }
            case CardType.Aoe:
            {
                return config.GetCardFront(cardData.GodType);
            }
        }

		return null;
	}

    /// <summary>
    /// Each Set*Points method follows the same pattern: cache the value, then either write it to
    /// the display and re-apply the tint (the display may have just recolored the graphic), or
    /// request a re-render when the texture is in use.
    /// </summary>
    public void SetMovementPoints(int value, CardCharac cardData, bool hasMovement)
    {
        m_mp = value;
        if (!m_isUsingRtt)
        {
            m_rttableDisplay.SetMovementPoints(value, cardData, hasMovement);
            OverrideGraphicColor(m_rttableDisplay.MovementPoint);
        }
        else
        {
            PrepareForRtt(RttReason.VisualPropertyChanged);
        }
    }

    public void SetLifePoints(int value, CardCharac cardData)
    {
        m_hp = value;
        if (!m_isUsingRtt)
        {
            m_rttableDisplay.SetLifePoints(value, cardData);
            OverrideGraphicColor(m_rttableDisplay.HealthPoint);
        }
        else
        {
            PrepareForRtt(RttReason.VisualPropertyChanged);
        }
    }

    public void SetAttackPoints(int value, CardCharac cardData)
    {
        m_at = value;
        if (!m_isUsingRtt)
        {
            m_rttableDisplay.SetAttackPoints(value, cardData);
            OverrideGraphicColor(m_rttableDisplay.AttackPoint);
        }
        else
        {
            PrepareForRtt(RttReason.VisualPropertyChanged);
        }
    }

    public void SetActionPoints(int value, CardCharac cardData)
    {
        m_ap = value;
        if (!m_isUsingRtt)
        {
            m_rttableDisplay.SetActionPoints(value, cardData);
            OverrideGraphicColor(m_rttableDisplay.ActionPoint);
        }
        else
        {
            PrepareForRtt(RttReason.VisualPropertyChanged);
        }
    }

    /// <summary>
    /// The description is re-parsed because it can depend on the counter, using the allied fighter
    /// of the current fight when there is one. m_description must already be set by
    /// SetCardInstance, since Equals is called on it.
    /// </summary>
    public void SetCounter(CardCounter counter)
    {
        m_counter = counter;

        var fighter = OmgMain.FightInfo == null ? null : OmgMain.FightInfo.Allied;
        var i18n = m_card.TradingCard.DisplayedDescription();
        var updatedDescription = CardViewHelper.ParseCardDescription(i18n, m_card, fighter, m_cardReprensentation);
        var descriptionHasChanged = !m_description.Equals(updatedDescription);
        if (descriptionHasChanged) {
            m_description = updatedDescription;
        }
        if (!m_isUsingRtt) {
            m_rttableDisplay.SetCounter(counter, Visual.transform);
            if (descriptionHasChanged) {
                m_rttableDisplay.SetDescription(updatedDescription);
            }
        } else {
            PrepareForRtt(RttReason.VisualPropertyChanged);
        }
    }

    private void SetFamilies(List<SummonFamily> families)
    {
        m_families = families;
        if (!m_isUsingRtt) {
            m_rttableDisplay.SetFamilies(families);
        } else {
            PrepareForRtt(RttReason.VisualPropertyChanged);
        }
    }

    public void SetSilenced(bool value)
    {
        m_isSilenced = value;
        if (!m_isUsingRtt) {
            m_rttableDisplay.SetSilenced(value);
        } else {
            PrepareForRtt(RttReason.VisualPropertyChanged);
        }
    }

    public void SetPropertyIcon(List<CardCapacity> capacities)
    {
        if (!m_isUsingRtt) {
            m_rttableDisplay.SetPropertyIcon(capacities);
        } else {
            PrepareForRtt(RttReason.VisualPropertyChanged);
        }
    }

    /// <summary>
    /// Maps an evolutive level to a rank of ceil(level / 3): levels 1–3 give 1, 4–6 give 2 and 7–9
    /// give 3. For example, level 5 gives 5/3 ≈ 1.67, which rounds up to 2. It returns -1 when the
    /// evolutive card or the matching level is missing, and level 0 gives rank 0.
    /// </summary>
    public static int GetEvolutiveCardRank(TradingCardId tradingCardId)
    {
        var evolutiveCard = GameSingleton.Instance.GetEvolutiveCardByTradingCard(tradingCardId);
        if (evolutiveCard == null)
        {
            Debug.LogError("CardView: EvolutiveCard not found for TradingCardId " + tradingCardId);
            return -1;
        }

        var data = evolutiveCard.Data;

        var level = data.Levels.FirstOrDefault(l => l.RelatedTradingCardId == tradingCardId);
        if (level == null)
        {
            Debug.LogError("CardView: Level not found in evolutive card " + data.Id + " for TradingCardId " + tradingCardId);
            return -1;
        }

        return (int)Math.Ceiling(level.Level / 3d);
    }

    /// <summary>
    /// Only ranks 1 to 3 have a material; any other rank, such as -1 from a failed lookup, logs an
    /// error and returns null.
    /// </summary>
    private Material GetBackGroundMaterial(int evolutiveCardRank)
    {
        switch (evolutiveCardRank)
        {
            case 1:
                return OmgMain.PrefabFactory.MaterialInfinite1;
            case 2:
                return OmgMain.PrefabFactory.MaterialInfinite2;
            case 3:
                return OmgMain.PrefabFactory.MaterialInfinite3;
            default:
                Debug.LogError("EvolutiveRank not handled " + evolutiveCardRank);
                return null;
        }
    }

    /// <summary>
    /// With a fighter, the cost is clamped to at least 0, the three playability flags come from the
    /// fighter, and the display is only touched when the cost differs from the shown AP. Without a
    /// fighter, the base CostAP is shown and all flags are cleared. The highlight is not refreshed
    /// here.
    /// </summary>
    public void RefreshActionPoints(Fighter fighter, bool animate)
    {
        // animate is overwritten with false, so the animator branch below is never taken and AP is
        // set directly.
        animate = false;

        if (fighter != null) {
            var cost = Math.Max(0, fighter.GetActionPointCostFor(m_card));

            m_enoughActionPoints = fighter.HasAtLeastActionPoint(cost, null);
            m_canPaySecondaryCost = fighter.CanPaySecondaryCostfor(m_card);
            m_castRestriction = fighter.HasRestrictionsFor(m_card);

            if (cost != m_ap) {
                var cardCharac = OmgMain.GetCardCharac(m_card);

                if (animate && null != m_actionPointCaracAnimator && gameObject.activeSelf)
                {
                    StartCoroutine(m_actionPointCaracAnimator.Animate(() => {
                        SetActionPoints(cost, cardCharac);
                    }));
                }
                else
                {
                    SetActionPoints(cost, cardCharac);
                }
            }
        } else {
            if (m_card.HasTradingCard) {
                var cardCharac = OmgMain.GetCardCharac(m_card);

                SetActionPoints(cardCharac.CostAP, cardCharac);
            }
            m_enoughActionPoints = false;
            m_canPaySecondaryCost = false;
            m_castRestriction = false;
        }
    }

    /// <summary>
    /// Does nothing when the card has no counter. WithValue yields the counter with the new value,
    /// and the view only updates when the value actually differs.
    /// </summary>
    public void RefreshCounter(int value, bool animate)
    {
        if (m_counter == null) {
            return;
        }

		animate = false;

        if (m_counter.CurrentValue != value) {
            m_counter = m_counter.WithValue(value);

            if (animate && null != m_counterAnimator && gameObject.activeSelf)
            {
                StartCoroutine(m_counterAnimator.Animate(() => {
                    SetCounter(m_counter);
                }));
            }
            else
            {
                SetCounter(m_counter);
            }
        }
    }

    /// <summary>
    /// Only the flag is updated; callers need RefreshHighlight for the highlight to show the
    /// change.
    /// </summary>
    public void RefreshSecondaryCosts(Fighter fighter)
    {
        m_canPaySecondaryCost = fighter.CanPaySecondaryCostfor(m_card);
    }

    /// <summary>
    /// Re-parses the description against the given fighter and writes or re-renders only when the
    /// text changed.
    /// </summary>
    public void RefreshDamageBoost(Fighter fighter)
    {
        var i18n = m_card.TradingCard.DisplayedDescription();
        var updatedDescription = CardViewHelper.ParseCardDescription(i18n, m_card, fighter, m_cardReprensentation);
        if (!m_description.Equals(updatedDescription))
        {
            m_description = updatedDescription;
            if (!m_isUsingRtt) {
                m_rttableDisplay.SetDescription(updatedDescription);
                OverrideGraphicColor(m_rttableDisplay.MovementPoint);
            } else {
                PrepareForRtt(RttReason.VisualPropertyChanged);
            }
        }
    }

    /// <summary>
    /// Cards marked for removal are excluded from Usable until CancelRemovalMark clears the mark.
    /// </summary>
    private bool m_removedFromHand;

    public void MarkForRemoval()
    {
        m_removedFromHand = true;
    }

    public void CancelRemovalMark()
    {
        m_removedFromHand = false;
    }

    /// <summary>
    /// A non-negative dot product between the camera's forward and the card's forward counts as
    /// front-facing. For example, turning the card 180° around Y reverses its forward, giving a dot
    /// of -1 and showing the back. Cards without a trading card always show their back.
    /// </summary>
    private void UpdateBackOrFront()
    {
        if (m_camera == null) {
            return;
        }

        var direction = Vector3.Dot(m_camera.transform.forward, gameObject.transform.forward);
        var isFront = direction >= 0 && m_card.HasTradingCard;
        m_front.SetActive(isFront);
        m_back.SetActive(!isFront);
        UpdateRttFrontVisibility();
    }

    public void SetCardBack(CardBackAsset backAsset)
    {
        if (m_cardBack == null) {
            Debug.LogError("m_cardBack is null");
            return;
        }
        m_cardBack.sprite = backAsset.BackSprite;
    }

    /// <summary>
    /// If the back is hidden the sprite is swapped at once. Otherwise the visual turns to 90° on Y
    /// over 0.3 s (edge-on), the sprite is swapped while it cannot be seen, and it turns on to
    /// 180°; each tween is polled once per frame until it ends.
    /// </summary>
    public IEnumerator ChangeCardBack(CardBackAsset backAsset)
    {
        if (!m_back.activeSelf) {
            SetCardBack(backAsset);
            yield break;
        }

        var tweenId = LeanTween.rotateY(m_visual.gameObject, 90, 0.3f).setEase(LeanTweenType.easeInCubic).id;
        do {
            yield return null;
        } while (LeanTween.isTweening(tweenId));

        SetCardBack(backAsset);
        tweenId = LeanTween.rotateY(m_visual.gameObject, 180, 0.3f).setEase(LeanTweenType.easeOutCubic).id;
        do {
            yield return null;
        } while (LeanTween.isTweening(tweenId));
    }

    public void SetFollowPosition(Vector3 pos)
    {
        m_followPosition = pos;
    }

    /// <summary>
    /// Converts using Camera.main, not the layer camera in m_camera.
    /// </summary>
    public Vector3 GetFollowPosition(Vector2 screenPosition)
    {
        var worldPosition = Camera.main.ScreenToWorldPoint(screenPosition);
        return GetFollowPosition(worldPosition);
    }

    /// <summary>
    /// Keeps the card's own z and shifts right by half the visual's rect width, transformed into
    /// world space. For example, a local width of 200 gives a local offset of 100, scaled and
    /// rotated by the visual's transform.
    /// </summary>
    public Vector3 GetFollowPosition(Vector3 worldPosition)
    {
        worldPosition.z = transform.position.z;

        var rectTransform = (RectTransform) m_visual.transform;
        var offset = Vector3.right * .5f * rectTransform.rect.width;
        offset = rectTransform.TransformVector(offset);

        return worldPosition + offset;
    }

    /// <summary>
    /// The camera is looked up again when the layer changed or when none has been found yet.
    /// </summary>
    private void CheckLayerChanged()
    {
        if (gameObject.layer == m_lastLayer && m_camera != null) {
            return;
        }

        m_lastLayer = gameObject.layer;
        m_camera = GameSingleton.GetCameraForLayer(gameObject);
    }

    /// <summary>
    /// Adds a Canvas once and makes it override sorting; RestoreSortingLayer later resets it to the
    /// default layer and stops the override, but keeps the Canvas.
    /// </summary>
    public void OverrideSortingLayer(int layerId)
    {
        if (m_canvas == null)
        {
            m_canvas = gameObject.AddComponent<Canvas>();
        }

        m_canvas.overrideSorting = true;
        m_canvas.sortingLayerID = layerId;
    }

    public void RestoreSortingLayer()
    {
        if (m_canvas != null)
        {
            m_canvas.sortingLayerID = OmgMain.MatchPrefabsFactory.DefaultSortingLayerId;
            m_canvas.overrideSorting = false;
        }
    }

    /// <summary>
    /// Acts only on a real change; enabling shows the highlight only if the card is Usable.
    /// </summary>
    public void SetHighlightEnabled(bool value)
    {
		if (value != m_highlightEnabled) {
			m_highlightEnabled = value;
            if (value) {
                Highlight(Usable);
            } else {
                Highlight(false);
            }
		}
    }

    public void RefreshHighlight()
    {
        Highlight(m_highlightEnabled && Usable);
	}
		
	/// <summary>
	/// The early return stops a repeated state from restarting the 0.1 s fade.
	/// </summary>
	private void Highlight(bool highlighted)
	{
		if (highlighted == m_highlighted) {
			return;
		}

		m_highlighted = highlighted;
		var to = highlighted ? 1f : 0;
		TweenHighlightAlpha(to, .1f, false);
	}
	
	/// <summary>
	/// Fades from the current alpha to the target through SetHighlightAlpha. Existing tweens on the
	/// highlight are cancelled only when cancelation is true, and Highlight passes false.
	/// </summary>
	public void TweenHighlightAlpha(float value, float duration, bool cancelation = true)
	{
		if (cancelation) {
			LeanTween.cancel(m_highlight.gameObject, false);
		}
		LeanTween.value(m_highlight.gameObject, m_highlight.color.a, value, duration)
			.setEase(m_highlightFading)
			.setOnUpdate(SetHighlightAlpha);
	}

	public void SetHighlightColor(Color c)
	{
		m_highlight.WithRGB(c);
	}

	public void SetHighlightColorToDefault()
	{
		m_highlight.WithRGB(m_highlightColor);
	}

	/// <summary>
	/// Hides the highlight object at zero alpha and recomputes the shadow, which fades in as the
	/// highlight fades out.
	/// </summary>
	public void SetHighlightAlpha(float alpha)
	{
		m_highlight.WithAlpha(alpha);
		m_highlight.gameObject.SetActive(Math.Abs(alpha) > float.Epsilon);
        UpdateShadowColor();
	}

    public void EnableCollider(bool enable)
    {
        m_collider.gameObject.SetActive(enable);
    }

    public bool HasMatEffect
    {
        get { return m_material != null; }
    }

    /// <summary>
    /// Empty until Awake; afterwards it holds one entry per child Graphic, inactive ones included,
    /// except the highlight and the shadow. Graphics added later are not tracked.
    /// </summary>
    private GraphicColor[] m_graphicsModifiers = new GraphicColor[0];
    private GraphicColor m_shadowGraphicModifier;

    private void SetupGraphics()
    {
        var graphics = GetComponentsInChildren<Graphic>(true);
        var numGraphics = graphics.Length;
        var graphicsModifiers = new List<GraphicColor>(numGraphics);

        for (var i = 0; i < numGraphics; i++) {
            var graphic = graphics[i];
            if (graphic.gameObject != m_highlight.gameObject && graphic.gameObject != m_shadow.gameObject) {
                graphicsModifiers.Add(CreateGraphicModifier(graphic, true));
            }
        }
        m_graphicsModifiers = graphicsModifiers.ToArray();

        m_shadowGraphicModifier = CreateGraphicModifier(m_shadow, false);
    }

    private GraphicColor CreateGraphicModifier(Graphic graphic, bool allowMaterialEffect)
    {
        return new GraphicColor()
        {
            graphic = graphic,
            originalColor = graphic.color,
            originalMaterial = graphic.material,
            allowMaterialEffect = allowMaterialEffect
        };
    }

    /// <summary>
    /// Captures the graphic's current color as its new untinted original, then applies the tint. It
    /// must run right after the display sets a new color; otherwise an already tinted color would
    /// be captured and tinted twice.
    /// </summary>
    private void OverrideGraphicColor(Graphic graphic)
    {
        var numGraphics = m_graphicsModifiers.Length;
        for (var i = 0; i < numGraphics; ++i)
        {
            if (m_graphicsModifiers[i].graphic == graphic)
            {
                m_graphicsModifiers[i].originalColor = graphic.color;
                m_graphicsModifiers[i].setTint(m_color);
            }
        }
    }

    /// <summary>
    /// Stores the material as the graphic's original so removing an effect restores it. It is
    /// applied immediately only when no effect material is active.
    /// </summary>
    private void OverrideGraphicMaterial(Graphic graphic, Material mat)
    {
        var numGraphics = m_graphicsModifiers.Length;
        for (var i = 0; i < numGraphics; ++i)
        {
            if (m_graphicsModifiers[i].graphic == graphic)
            {
                m_graphicsModifiers[i].originalMaterial = mat;
                if(!HasMatEffect)
                {
                    m_graphicsModifiers[i].graphic.material = mat;
                }
            }
        }
    }

    /// <summary>
    /// Changes only the alpha and keeps the RGB of the current tint.
    /// </summary>
    public void SetAlpha(float value)
    {
        var color = m_color;
        color.a = value;
        SetColor(color);
    }

    /// <summary>
    /// Skips equal colors; otherwise it re-tints every tracked graphic and the shadow, and also the
    /// render image when render-to-texture is enabled.
    /// </summary>
    public void SetColor(Color value)
    {
        if (m_color == value) {
            return;
        }
        m_color = value;

        var numGraphics = m_graphicsModifiers.Length;
        for (var i = 0; i < numGraphics; i++)
        {
            m_graphicsModifiers[i].setTint(m_color);
        }

        UpdateShadowColor();

        if (m_isRttEnable)
        {
            m_rttRenderImage.color = value;
        }
    }

    /// <summary>
    /// Shadow alpha = tint alpha × (1 − highlight alpha). For example, a tint alpha of 1 with a
    /// highlight alpha of 0.25 gives 0.75, and a fully lit highlight gives 0, which hides the
    /// shadow.
    /// </summary>
    private void UpdateShadowColor()
    {
        var alpha = m_color.a*(1 - m_highlight.color.a);
        m_shadowGraphicModifier.setTint(new Color(1, 1, 1, alpha));
        m_shadow.gameObject.SetActive(Math.Abs(alpha) > float.Epsilon);
    }

    /// <summary>
    /// The render-to-texture state is re-checked first, because whether an Infinite summon may use
    /// it depends on HasMatEffect. A null material restores each allowed graphic's original
    /// material. Otherwise Text graphics take the text variant when one is given, and other
    /// graphics take the effect material.
    /// </summary>
    public void ApplyEffectMaterial(Material mat, Material textMatVariant = null)
    {
        if (m_material == mat) {
            return;
        }

        m_material = mat;

        UpdateUseRttState(RttReason.MaterialChanged);

        if (m_material == null)
        {
            var numGraphics = m_graphicsModifiers.Length;
            for (var i = 0; i < numGraphics; i++)
            {
                if(m_graphicsModifiers[i].allowMaterialEffect)
                {
                    m_graphicsModifiers[i].graphic.material = m_graphicsModifiers[i].originalMaterial;
                }
            }
        }
        else
        {
            var numGraphics = m_graphicsModifiers.Length;
            for (var i = 0; i < numGraphics; i++)
            {
                if(m_graphicsModifiers[i].allowMaterialEffect)
                {
                    if (m_graphicsModifiers[i].graphic is Text && textMatVariant != null)
                    {
                        m_graphicsModifiers[i].graphic.material = textMatVariant;
                    }
                    else
                    {
                        m_graphicsModifiers[i].graphic.material = m_material;
                    }
                }
            }
        }

        if(m_isRttEnable)
        {
            m_rttRenderImage.material = m_material == null ? Graphic.defaultGraphicMaterial : m_material;
        }
    }

    /// <summary>
    /// Sibling RawImage created by SetRttEnable that shows the rendered texture in place of the
    /// live display.
    /// </summary>
    private RawImage m_rttRenderImage;
    private CanvasGroup m_rttFrontCanvasGroup;
    private bool m_rttGenerateImmediate;
    /// <summary>
    /// Enabled means the feature is switched on for this card; using means the texture is currently
    /// chosen over the live display.
    /// </summary>
    private bool m_isRttEnable;
    private bool m_isUsingRtt;
    /// <summary>
    /// Last seen activeInHierarchy of the front, used to notice visibility changes.
    /// </summary>
    private bool m_isFrontRttVisible;
    /// <summary>
    /// Reason of the pending render request, or None when nothing is queued.
    /// </summary>
    private RttReason m_waitingForRtt;
    private float m_rttFadeDuration = 0.2f;

    public float RttFadeDuration
    {
        set { m_rttFadeDuration = value; }
    }

    public bool RttGenerateImmediate
    {
        get { return m_rttGenerateImmediate; }
        set { m_rttGenerateImmediate = value; }
    }

    public bool IsUsingRtt
    {
        get { return m_isUsingRtt; }
    }

    public bool IsFrontRttVisible
    {
        get { return m_isFrontRttVisible; }
    }

    public RawImage RttRenderImage
    {
        get { return m_rttRenderImage; }
    }

    public RenderTexture Rtt
    {
        get { return m_rttRenderImage != null ? (RenderTexture)m_rttRenderImage.texture : null; }
    }

    /// <summary>
    /// Enabling creates the RawImage as a sibling of the display, centered on the bounds of the
    /// display's children, adds a fading CanvasGroup to the front, shows either the image or the
    /// live display, and queues a render if the front is visible. Disabling dequeues and releases,
    /// restores the live display with current values, destroys the image and the group, and resets
    /// the fade.
    /// </summary>
    public void SetRttEnable(bool value)
    {
        if (m_isRttEnable == value)
        {
            return;
        }
        m_isRttEnable = value;

        if (value)
        {
            m_rttRenderImage = new GameObject("Rtt").AddComponent<RawImage>();
            m_rttRenderImage.raycastTarget = false;

            var rectTransform = m_rttRenderImage.gameObject.GetOrAddComponent<RectTransform>();
            rectTransform.SetParent(m_rttableDisplay.transform.parent, false);
            m_rttRenderImage.gameObject.SetActive(false);
            var childrenLocalBounds = (m_rttableDisplay.transform as RectTransform).getChildrenLocalBounds();
            rectTransform.localPosition = m_rttableDisplay.transform.localPosition + childrenLocalBounds.center;

            m_rttFrontCanvasGroup = m_front.AddComponent<CanvasGroup>();

            // Init of values can be set before enabling rtt
            m_rttRenderImage.material = m_material == null ? Graphic.defaultGraphicMaterial : m_material;
            m_rttRenderImage.color = m_color;
            m_isUsingRtt = CanUseRtt();
            m_isFrontRttVisible = m_front.activeInHierarchy;
            m_waitingForRtt = RttReason.None;

            m_rttRenderImage.gameObject.SetActive(m_isUsingRtt);
            // Exactly one of the render image and the live display is active.
            m_rttableDisplay.gameObject.SetActive(!m_isUsingRtt);

            if (m_isFrontRttVisible)
            {
                PrepareForRtt(RttReason.ModeChanged);
            }
        }
        else
        {
            RemoveFromRtt(RttReason.ModeChanged);

            m_isFrontRttVisible = false;
            m_isUsingRtt = false;
            m_waitingForRtt = RttReason.None;
            m_rttableDisplay.gameObject.SetActive(true);
            UpdateRttableVisual();

            if (m_rttRenderImage != null)
            {
                Destroy(m_rttRenderImage.gameObject);
                m_rttRenderImage = null;
            }

            if (m_rttFrontCanvasGroup != null)
            {
                LeanTween.cancel(m_rttFrontCanvasGroup.gameObject);
                m_rttFrontCanvasGroup.alpha = 1f;
                Destroy(m_rttFrontCanvasGroup);
                m_rttFrontCanvasGroup = null;
            }
        }
    }

    /// <summary>
    /// Hiding the front dequeues and releases its texture; showing it queues a fresh render.
    /// </summary>
    private void UpdateRttFrontVisibility()
    {
        if (!m_isRttEnable)
        {
            return;
        }

        var isFrontRttVisible = m_front.gameObject.activeInHierarchy;
        if (isFrontRttVisible == m_isFrontRttVisible)
        {
            return;
        }
        m_isFrontRttVisible = isFrontRttVisible;
        if (!m_isFrontRttVisible)
        {
            RemoveFromRtt(RttReason.VisibilityChanged);
        }
        else
        {
            PrepareForRtt(RttReason.VisibilityChanged);
        }
    }

    /// <summary>
    /// When the mode flips, leaving render-to-texture first releases the texture. In either
    /// direction a render is then requested if the front is visible, and in the leaving case
    /// ApplyRttTexture's non-texture branch restores the live display. A card change forces a
    /// re-render even without a mode flip.
    /// </summary>
    public void UpdateUseRttState(RttReason reason)
    {
        if (!m_isRttEnable)
        {
            return;
        }

        var useRtt = CanUseRtt();
        if (useRtt != m_isUsingRtt)
        {
            m_isUsingRtt = useRtt;
            if (!m_isUsingRtt)
            {
                RemoveFromRtt(reason);
            }
            if (m_isFrontRttVisible)
            {
                PrepareForRtt(reason);
            }
        }
        else if (reason == RttReason.CardInstanceChanged)
        {
            if (m_isFrontRttVisible)
            {
                PrepareForRtt(reason);
            }
        }
    }

    /// <summary>
    /// The first request is queued with the manager; if the manager refuses, nothing is pending.
    /// While a request is pending, a pending VisualPropertyChanged or MaterialChanged is replaced
    /// by the newer reason, while a pending ModeChanged, CardInstanceChanged or VisibilityChanged
    /// is kept and the method returns early. For example, pending Visual followed by
    /// CardInstanceChanged replaces it and hides the front.
    /// </summary>
    private void PrepareForRtt(RttReason reason)
    {
        if (!m_isRttEnable || !m_isFrontRttVisible || m_card == null || !m_card.HasTradingCard)
        {
            return;
        }

        if (m_waitingForRtt == RttReason.None)
        {
            bool addedToQueue = false;
            if (CardRttManager.Instance != null)
            {
                addedToQueue = CardRttManager.Instance.AddToRenderQueue(this);
            }
            if (!addedToQueue)
            {
                return;
            }
            m_waitingForRtt = reason;
        }
        else
        {
            var replace = false;
            switch (m_waitingForRtt)
            {
                case RttReason.VisualPropertyChanged:
                case RttReason.MaterialChanged:
                    replace = true;
                    break;
                case RttReason.VisibilityChanged:
                    replace = false;
                    break;
                case RttReason.ModeChanged:
                case RttReason.CardInstanceChanged:
                    replace = false;
                    break;
            }

            if (!replace)
            {
                return;
            }
            m_waitingForRtt = reason;
        }

        // Reasons that change what is shown hide the front at once, so stale content stays hidden
        // until ApplyRttTexture fades it back in; property and material changes leave it visible.
        switch (reason)
        {
            case RttReason.None:
            case RttReason.VisualPropertyChanged:
            case RttReason.MaterialChanged:
                // don't hide rtt front in this cases
                break;
            case RttReason.ModeChanged:
            case RttReason.CardInstanceChanged:
            case RttReason.VisibilityChanged:
                LeanTween.cancel(m_rttFrontCanvasGroup.gameObject);
                m_rttFrontCanvasGroup.alpha = 0f;
                break;
        }
    }

    /// <summary>
    /// Always dequeues, but a MaterialChanged removal keeps the render texture allocated.
    /// </summary>
    private void RemoveFromRtt(RttReason reason)
    {
        if (CardRttManager.Instance != null)
        {
            CardRttManager.Instance.RemoveFromRenderQueue(this);
            if (reason != RttReason.MaterialChanged)
            {
                CardRttManager.Instance.ReleaseRenderTexture(this);
            }
        }
        m_waitingForRtt = RttReason.None;
    }

    /// <summary>
    /// Stops any running fade first. When the texture is in use, it sizes and shows the image and
    /// hides the live display; otherwise it releases the texture and shows the live display with
    /// current values. In both cases the front fades from its current alpha to 1 over
    /// m_rttFadeDuration and the pending reason is cleared.
    /// </summary>
    public void ApplyRttTexture(RenderTexture texture, Vector2 rectSize)
    {
        if (!m_isRttEnable)
        {
            Debug.LogError("[CardRttManager] Couldn't apply texture if Rtt is not enable, should not happend");
            return;
        }

        LeanTween.cancel(m_rttFrontCanvasGroup.gameObject);
        if (m_isUsingRtt)
        {
            m_rttRenderImage.rectTransform.sizeDelta = rectSize;
            m_rttRenderImage.texture = texture;
			m_rttableDisplay.gameObject.SetActive (false);
            m_rttRenderImage.gameObject.SetActive(true);
        }
        else
        {
            if (CardRttManager.Instance != null)
            {
                CardRttManager.Instance.ReleaseRenderTexture(this);
            }
            UpdateRttableVisual();
            m_rttRenderImage.gameObject.SetActive(false);
            m_rttableDisplay.gameObject.SetActive(true);
        }
        LeanTween.value(m_rttFrontCanvasGroup.gameObject, (a) => m_rttFrontCanvasGroup.alpha = a, m_rttFrontCanvasGroup.alpha, 1f, m_rttFadeDuration);

        m_waitingForRtt = RttReason.None;
    }

    /// <summary>
    /// The manager's None and All modes decide outright; any other mode falls through to a per-card
    /// rule. Under that rule every card except an Infinite summon qualifies, and an Infinite summon
    /// qualifies only while an effect material is applied. Cards without a trading card never
    /// qualify.
    /// </summary>
    private bool CanUseRtt()
    {
        if (CardRttManager.Instance != null)
        {
            switch (CardRttManager.Instance.Mode)
            {
                case CardRttManager.DisplayMode.None:
                    return false;
                case CardRttManager.DisplayMode.All:
                    return true;
            }
        }

        if (m_card == null || !m_card.HasTradingCard)
        {
            return false;
        }

        var tradingCard = m_card.TradingCard;
        return tradingCard.CardType != CardType.Summon || tradingCard.CardData.Rarity != CardRarity.Infinite || HasMatEffect;
    }

    /// <summary>
    /// A struct kept in an array; updates are made through m_graphicsModifiers[i] so they change
    /// the stored entry, since a copy in a local variable would lose them.
    /// </summary>
    private struct GraphicColor
    {
        public Graphic graphic;
        public Color originalColor;
        public Material originalMaterial;
        public bool allowMaterialEffect;

        /// <summary>
        /// Component-wise multiply: an original of (1, 0.5, 0.5, 1) tinted by (1, 1, 1, 0.5) gives
        /// (1, 0.5, 0.5, 0.5).
        /// </summary>
        public void setTint(Color color)
        {
            graphic.color = originalColor * color;
        }
    }

    /// <summary>
    /// Reasons for a render request; PrepareForRtt uses them to decide which pending request wins
    /// and whether the front is hidden while waiting.
    /// </summary>
    public enum RttReason
    {
        None = 0,
        ModeChanged = 1,
        CardInstanceChanged = 2,
        VisualPropertyChanged = 3,
        VisibilityChanged = 4,
        MaterialChanged = 5,
    }
}
