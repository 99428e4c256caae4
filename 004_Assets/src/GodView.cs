/*
 * Drives a god avatar on the board, drawn either as a GAF movie clip or, when m_spriteRenderer is
 * assigned, as a plain sprite on which StartAnim and StartIdle do nothing. Initialize must run
 * first: it fixes the side, which chooses the sorting layer, the Ally or Opponent asset name,
 * collider mirroring, emote placement and the digit appended to every animation sequence. On the
 * allied side, dragging a spell card starts a warm-up animation and records that card as trigger;
 * cancelling plays the matching cancel animation, and PlaySpellAnimation plays the launch
 * animation after any warm-up for the same card. m_spellAnimation holds the running warm-up or
 * warm-down coroutine and m_spellAnimationTrigger the card it belongs to.
 */
using System.Collections;
using Assets.Code.Core.Graphics;
using Assets.Code.Game.Main;
using GAF.Custom;
using GAFInternal.Core;
using JetBrains.Annotations;
using UnityEngine;
using com.pelnerix.omg.data;

public class GodView : GodViewBase, AnimatedObject, WithColorModifier, TeamMembership
{
    /// <summary>
    /// Names are built as prefix, index, suffix: index 2 gives "spell2A" for warm-up, "spell2B" for
    /// cancel, "spell2C" for launch and "loopspell2A" for the warm-up loop; StartAnim then adds the
    /// side digit.
    /// </summary>
    public const string PREFIX_SPELL = "spell";
    public const string PREFIX_SPELL_LOOP = "loopspell";
    public const string SUFFIX_SPELL_WARMUP = "A";
    public const string SUFFIX_SPELL_CANCEL = "B";
    public const string SUFFIX_SPELL_LAUNCH = "C";

    /// <summary>
    /// Used on all three axes, with x negated for the opponent so its emotes are mirrored.
    /// </summary>
    private const float EMOTE_SCALE = 0.5f;

    [SerializeField]
    [Header("Data")]
    protected God m_god;
    /// <summary>
    /// 1-based index of the spell animation played for cards of other gods; 0 or less means no
    /// animation for them.
    /// </summary>
    [SerializeField]
    private int m_defaultSpellAnimationIndex = 1;
    /// <summary>
    /// Element i tells whether spell animation i + 1 continues into a looping phase after its
    /// warm-up.
    /// </summary>
    [SerializeField]
    private bool[] m_spellAnimationLoops = new bool[0];
    [SerializeField]
    private bool m_victoryAnimationLoops = true;
    [SerializeField]
    private bool m_defeatAnimationLoops = true;

    [Header("Prefabs")]
    [SerializeField]
    private GameObject m_spawnPrefab;
    [SerializeField]
    private float m_spawnDelay;
    [SerializeField]
    private GodTargetHighlightFX m_targetHighlightPrefab;

    [Header("References")]
    [SerializeField]
    protected GAFBaseClip m_clip;
    [SerializeField]
    protected BoxCollider2D m_collider;

    [Header("Low")]
    [SerializeField]
    private TintedSpriteRenderer m_spriteRenderer;

    /// <summary>
    /// Written only by Initialize and read by Start, so Initialize has to run before this object's
    /// first frame.
    /// </summary>
    private bool m_isMine;
    /// <summary>
    /// Nulled when the warm-up or warm-down routine reaches its end, which PlaySpellAnimation polls
    /// for.
    /// </summary>
    protected Coroutine m_spellAnimation;
    /// <summary>
    /// While set, further drag starts are ignored; cleared at the end of the warm-down and of
    /// PlaySpellAnimation.
    /// </summary>
    protected CardView m_spellAnimationTrigger;
    protected Emote[] m_emoteInstances;
    protected GodTargetHighlightFX m_targetHighlight;
    protected AnimatedObjectState m_animatedObjectState;

    /// <summary>
    /// Local offsets for emotes parented to this view; the opponent's differ because its emotes are
    /// mirrored.
    /// </summary>
    private Vector3 m_emoteOffset = new Vector3(-0.5f, 2.8f, 0);
    private Vector3 m_emoteOffsetOpponent = new Vector3(0.8f, 2f, 0);

    public God GodType
    {
        get { return m_god; }
    }

    public int DefaultSpellAnimationIndex
    {
        get { return m_defaultSpellAnimationIndex; }
    }

    public bool DoesSpellAnimationLoops(int index)
    {
        // Index 1 reads element 0; zero, negatives and values past the array return false, so with
        // three entries index 4 gives false.
        if ((index > 0) && (index <= m_spellAnimationLoops.Length))
        {
            return m_spellAnimationLoops[index - 1];
        }
        return false;
    }

    public bool VictoryAnimationLoops
    {
        get { return m_victoryAnimationLoops; }
    }

    public bool DefeatAnimationLoops
    {
        get { return m_defeatAnimationLoops; }
    }

    public GameObject SpawnPrefab
    {
        get { return m_spawnPrefab; }
    }

    public float SpawnDelay
    {
        get { return m_spawnDelay; }
    }

    public GodTargetHighlightFX TargetHighlightPrefab
    {
        get { return m_targetHighlightPrefab; }
    }

    public override bool IsMine
    {
        get { return m_isMine; }
    }

    public override FightSide FightSide
    {
        get { return m_isMine ? FightSide.Allied : FightSide.Opponent; }
    }

    public Color ColorModifier
    {
        // In sprite mode the color comes from the sprite renderer and writes are ignored; the clip
        // is recolored only when the value differs from its current color.
        get { return (null != m_spriteRenderer) ? m_spriteRenderer.color : m_clip.GetColor(); }
        set
        {
            if (null != m_spriteRenderer)
            {
            }
            else if (value != m_clip.GetColor())
            {
                m_clip.SetColor(value);
            }
        }
    }

    public void SetTargetHighlight(Color color, bool target)
    {
        // The color is always applied, but the highlight instance is created only for the allied
        // side in Initialize, so on the opponent only the tint changes.
        ColorModifier = color;
        if (null != m_targetHighlight)
        {
            if (target)
            {
                m_targetHighlight.Activate();
            }
            else
            {
                m_targetHighlight.Deactivate();
            }
        }
    }

    protected void Start()
    {
        // Only the allied god reacts to the drag and targeting events that drive its spell
        // warm-up.
        if (m_isMine)
        {
            GameSingleton.Instance.OnCardDragBegin += OnCardDragBegin;
            GameSingleton.Instance.OnCardDragCancelled += OnCardDragCancelled;
            GameSingleton.Instance.OnSecondaryTargetEnd += OnSecondaryTargetEnd;
        }
    }

    protected void OnDestroy()
    {
        // Skipped when the singleton no longer exists; otherwise the handlers are removed whatever
        // m_isMine is.
        if (GameSingleton.HasInstance)
        {
            GameSingleton.Instance.OnCardDragBegin -= OnCardDragBegin;
            GameSingleton.Instance.OnCardDragCancelled -= OnCardDragCancelled;
            GameSingleton.Instance.OnSecondaryTargetEnd -= OnSecondaryTargetEnd;
        }
    }

    public void Initialize(Transform parent, Emote[] emotes, bool isMine)
    {
        m_isMine = isMine;

        GAFAssetBundleResourceLoader loader = GetComponent<GAFAssetBundleResourceLoader>();
        // Clip mode only; a missing loader logs and returns before parenting, highlight, emotes
        // and idle are set, leaving m_emoteInstances null so PlayEmote returns null.
        if (m_spriteRenderer == null)
        {
            if (null == loader)
            {
                Debug.LogError("[GodView] GAFAssetBundleResourceLoader is missing.");
                return;
            }

            // The side is appended to the asset name before loading, so each side loads its own
            // variant of the clip.
            loader.assetName += isMine ? "Ally" : "Opponent";

            MatchPrefabsFactory matchPrefabsFactory = OmgMain.MatchPrefabsFactory;
            if (null != matchPrefabsFactory)
            {
                int layerId = isMine ? matchPrefabsFactory.PlayerSortingLayerId : matchPrefabsFactory.OpponentSortingLayerId;
                m_clip.settings.spriteLayerID = layerId;
                m_clip.settings.spriteLayerName = SortingLayer.IDToName(layerId);
            }
        }

        // Passing false keeps the local position, rotation and scale relative to the new parent.
        transform.SetParent(parent, false);
        
        if (m_isMine)
        {
            if (null != m_targetHighlightPrefab)
            {
                GameObject targetHighlightInstance = Instantiate(m_targetHighlightPrefab.gameObject);
                // Parented as a sibling of the god under the same parent, not as its child.
                targetHighlightInstance.transform.SetParent(parent, false);
                m_targetHighlight = targetHighlightInstance.GetComponent<GodTargetHighlightFX>();
            }
        }
        else
        {
            // We have to mirror the collider if it stays on this side.
            Vector2 offset = m_collider.offset;
            // Mirrors the hit area horizontally, so an offset of (0.4, 1.2) becomes (-0.4, 1.2).
            offset.x *= -1;
            m_collider.offset = offset;
        }

        foreach (Emote emote in emotes)
        {
            emote.transform.SetParent(transform);
            emote.transform.localPosition = m_isMine ? m_emoteOffset : m_emoteOffsetOpponent;
            // The opponent gets (-0.5, 0.5, 0.5), flipping its emotes horizontally; the allied
            // side gets (0.5, 0.5, 0.5).
            emote.transform.localScale = new Vector3(m_isMine ? EMOTE_SCALE : -EMOTE_SCALE, EMOTE_SCALE, EMOTE_SCALE);
            // Hidden until played.
            emote.gameObject.SetActive(false);
        }
        m_emoteInstances = emotes;

        StartIdle();
    }

    internal IEnumerator PlayEmote(int index)
    {
        // Returns the emote's animation enumerator for the caller to run; null when Initialize
        // returned early or the index is at or past the array length.
        if ((null != m_emoteInstances) && (index < m_emoteInstances.Length))
        {
            return m_emoteInstances[index].PlayEmoteAnimation();
        }
        return null;
    }

    public Vector3 GetTooltipPosition()
    {
        // We are obviously looking for the avatar's left side. 
        // The avatar is probably not oriented to the left.
        Bounds bounds = m_collider.bounds;
        // With center x = 2 and extents x = 1, the allied god gives x = 1 and the opponent x = 3.
        Vector3 position = bounds.center;
        if (IsMine)
        {
            // allied faction is on the left
            position.x -= bounds.extents.x;
        }
        else
        {
            // opposite faction is on the right
            position.x += bounds.extents.x;
        }
        return position;
    }

    protected void OnCardDragBegin(CardView card)
    {
        // A warm-up is already tied to a card, so other drags are ignored until that card is
        // played or cancelled.
        if (null != m_spellAnimationTrigger)
        {
            return;
        }

        // Only spell cards that are not CardView_BonusPa views warm up; a previous coroutine is
        // stopped so a single handle is tracked.
        if ((card.TradingCard.CardType == CardType.Spell) && !(card is CardView_BonusPa))
        {
            if (null != m_spellAnimation)
            {
                StopCoroutine(m_spellAnimation);
            }
            m_spellAnimation = StartCoroutine(PlaySpellWarmUpAnimation(card));
            m_spellAnimationTrigger = card;
        }
    }

    protected void OnCardDragCancelled(CardView card)
    {
        // Drag cancellation and an unplayed secondary-target end both lead to the warm-down.
        OnCardCancelled(card);
    }

    protected void OnSecondaryTargetEnd(CardView card, CardTargetLocation location, CardTargetLocation secondaryLocation, CardPlayingState cardPlayingState)
    {
        if (!cardPlayingState.Played)
        {
            OnCardCancelled(card);
        }
    }

    public void OnCardCancelled(CardView card)
    {
        // Cards other than the trigger are ignored; the warm-down clears the trigger when it ends.
        if (card == m_spellAnimationTrigger)
        {
            if (null != m_spellAnimation)
            {
                StopCoroutine(m_spellAnimation);
            }
            m_spellAnimation = StartCoroutine(PlaySpellWarmDownAnimation(card));
        }
    }

    public IEnumerator PlaySpellAnimation(CardView card, InstructionPlayGodAnimationSpell.WaitMode waitMode)
    {
        // Same card: the warm-up handle is polled until it is null before the launch plays.
        if (card == m_spellAnimationTrigger)
        {
            // wait for the warming up animation to finish if still running
            while (null != m_spellAnimation)
            {
                yield return null;
            }
        }
        else
        {
            // stop the running warming animation if not for the same card
            if (null != m_spellAnimation)
            {
                StopCoroutine(m_spellAnimation);
                m_spellAnimation = null;
            }
            yield return CheckSpellDefinition(card);
        }

        TradingCardAsset tradingCard = card.TradingCard;
        // Read through ModelDefinition; when it is not a SpellDefinition, nothing plays and only
        // the trigger is cleared.
        SpellDefinition spellDefinition = tradingCard.ModelDefinition as SpellDefinition;
        if (null != spellDefinition)
        {
            God cardGod = tradingCard.CardData.GodType;
            if (m_god != cardGod)
            {
                // A card of another god plays the default animation only if the spell allows it
                // and the default index is positive.
                if (spellDefinition.OtherGodsPlayDefaultAnimation && (m_defaultSpellAnimationIndex > 0))
                {
                    string animationName = PREFIX_SPELL + m_defaultSpellAnimationIndex + SUFFIX_SPELL_LAUNCH;
                    // DontWait and WaitTime both start the launch and return at once; WaitEnd
                    // yields until the clip completes and WaitLabel until it reaches the "fx"
                    // label, each then calling StartIdle.
                    switch(waitMode)
                    {
                    case InstructionPlayGodAnimationSpell.WaitMode.DontWait:
                    case InstructionPlayGodAnimationSpell.WaitMode.WaitTime:
                        this.PlayAnimAndGotoIdle(animationName);
                        break;
                    case InstructionPlayGodAnimationSpell.WaitMode.WaitEnd:
                        yield return this.PlayAnimAndWaitForCompletion(animationName, StartIdle);
                        break;
                    case InstructionPlayGodAnimationSpell.WaitMode.WaitLabel:
                        yield return this.PlayAnimAndWaitForLabel(animationName, "fx", StartIdle);
                        break;
                    }
                }
            }
            else if (spellDefinition.GodAnimationIndex > 0)
            {
                string animationName = PREFIX_SPELL + spellDefinition.GodAnimationIndex + SUFFIX_SPELL_LAUNCH;
                switch (waitMode)
                {
                case InstructionPlayGodAnimationSpell.WaitMode.DontWait:
                case InstructionPlayGodAnimationSpell.WaitMode.WaitTime:
                    this.PlayAnimAndGotoIdle(animationName);
                    break;
                case InstructionPlayGodAnimationSpell.WaitMode.WaitEnd:
                    yield return this.PlayAnimAndWaitForCompletion(animationName, StartIdle);
                    break;
                case InstructionPlayGodAnimationSpell.WaitMode.WaitLabel:
                    yield return this.PlayAnimAndWaitForLabel(animationName, "fx", StartIdle);
                    break;
                }
            }
        }
        // Cleared on every path so the next spell drag can start a new warm-up.
        m_spellAnimationTrigger = null;
    }

    /// <summary>
    /// When the caller is a Unity coroutine, yielding this enumerator suspends it until the load
    /// finishes; with a definition already present it ends at once.
    /// </summary>
    private static IEnumerator CheckSpellDefinition(CardView card)
    {
        CardDataAsset cardDataAsset = card.TradingCard.CardDataAsset;
        SpellDefinition spellDefinition = cardDataAsset.SpellDefinition;
        if (null == spellDefinition)
        {
            // It's a day one issue: the spell definition might not already be here.
            yield return cardDataAsset.LoadModelDefinition();
        }
    }

    protected IEnumerator PlaySpellWarmUpAnimation(CardView card)
    {
        yield return CheckSpellDefinition(card);

        CardDataAsset cardDataAsset = card.TradingCard.CardDataAsset;
        SpellDefinition spellDefinition = cardDataAsset.SpellDefinition;

        if (null != spellDefinition)
        {
            bool sameGod = (cardDataAsset.Data.GodType == m_god);
            if (sameGod || spellDefinition.OtherGodsPlayDefaultAnimation)
            {
                // A card of another god with a default index of 1 warms up with "spell1A".
                int animationIndex = sameGod ? spellDefinition.GodAnimationIndex : m_defaultSpellAnimationIndex;
                if (animationIndex > 0)
                {
                    bool animationLoops = DoesSpellAnimationLoops(animationIndex);
                    string animationName = PREFIX_SPELL + animationIndex + SUFFIX_SPELL_WARMUP;
                    // A looping animation chains into "loopspellNA", started looping once the
                    // warm-up completes.
                    if (animationLoops)
                    {
                        string loopAnimationName = PREFIX_SPELL_LOOP + animationIndex + SUFFIX_SPELL_WARMUP;
                        this.PlayAnimAndWaitForCompletion(animationName, () => StartAnim(loopAnimationName, true));
                    }
                    else
                    {
                        this.PlayAnimAndWaitForCompletion(animationName, null);
                    }
                }
            }
        }

        // Clearing the handle releases PlaySpellAnimation's wait; the trigger stays set until the
        // card is played or cancelled.
        m_spellAnimation = null;
    }

    protected IEnumerator PlaySpellWarmDownAnimation(CardView card)
    {
        yield return CheckSpellDefinition(card);

        CardDataAsset cardDataAsset = card.TradingCard.CardDataAsset;
        SpellDefinition spellDefinition = cardDataAsset.SpellDefinition;

        if (null != spellDefinition)
        {
            bool sameGod = (cardDataAsset.Data.GodType == m_god);
            // The card's own god uses the card's index, other gods use the default when the spell
            // allows it; in every case the trigger and handle are cleared afterwards.
            if (sameGod)
            {
                int animationIndex = spellDefinition.GodAnimationIndex;
                if (animationIndex > 0)
                {
                    string animationName = PREFIX_SPELL + animationIndex + SUFFIX_SPELL_CANCEL;
                    this.PlayAnimAndGotoIdle(animationName);
                }
            }
            else if (spellDefinition.OtherGodsPlayDefaultAnimation)
            {
                int animationIndex = m_defaultSpellAnimationIndex;
                if (animationIndex > 0)
                {
                    string animationName = PREFIX_SPELL + animationIndex + SUFFIX_SPELL_CANCEL;
                    this.PlayAnimAndGotoIdle(animationName);
                }
            }
        }
        m_spellAnimationTrigger = null;
        m_spellAnimation = null;
    }

    public IEnumerator PlaySpawnAnimation()
    {
        // The pop starts at once; the spawn effect appears after m_spawnDelay seconds as a sibling
        // under the god's parent, and without a prefab the routine ends with no delay.
        this.PlayAnimAndGotoIdle("pop");
        if (null != m_spawnPrefab)
        {
            yield return new WaitForSeconds(m_spawnDelay);
            GameObject spawnFxInstance = Instantiate(m_spawnPrefab);
            spawnFxInstance.transform.SetParent(transform.parent, false);
        }
    }

    [UsedImplicitly]
    protected void OnMouseEnter()
    {
        // Unity sends these mouse callbacks through the collider, and the board receives this view
        // to track hover.
        OmgMain.Playground.Board.NotifyMouseEnter(this);
    }

    [UsedImplicitly]
    protected void OnMouseExit()
    {
        OmgMain.Playground.Board.NotifyMouseExit(this);
    }

    [UsedImplicitly]
    protected void OnMouseUpAsButton()
    {
        DispatchOnClickEvent();
    }

    public AnimatedObjectState currentAnimatedObjectState
    {
        get { return m_animatedObjectState; }
        set { m_animatedObjectState = value; }
    }

    public bool IsCurrentAnimationNamed(string name)
    {
        if (null != m_spriteRenderer)
        {
            return false;
        }
        // With the side digit, "idle" on the allied side matches the symbol "idle5".
        string animationName = name + (IsMine ? "5" : "1");
        return m_clip.GetSymbolName() == animationName;
    }

    public bool CurrentAnimationReachedLabel(string label)
    {
        return MovieClipAnimatedObject.AnimationReachedLabel(m_clip, label);
    }

    public bool CurrentAnimationIsComplete()
    {
        return MovieClipAnimatedObject.AnimationIsComplete(m_clip);
    }

    public bool StartIdle()
    {
        if (null != m_spriteRenderer)
        {
            return false;
        }
        // High quality loops the idle animation; low quality starts it then pauses the clip,
        // holding a still pose. False in sprite mode or when the start fails.
        if (!PlayerPreferences.IsQualityLow)
        {
            return StartAnim("idle", true);
        }
        if (StartAnim("idle", true))
        {
            m_clip.MovieClip().pause();
            return true;
        }
        return false;
    }

    public bool StartAnim(string animationName, bool loop)
    {
        if (null != m_spriteRenderer)
        {
            return false;
        }
        if (null == m_clip)
        {
            Debug.LogWarning("Tried to start animation '" + animationName + "' on GodView named '" + name + "' but it's MovieClip is null.");
            return false;
        }
        // "pop" becomes "pop5" on the allied side and "pop1" on the opponent's.
        string sequenceName = animationName + (IsMine ? "5" : "1");
        return MovieClipAnimatedObject.StartAnim(m_clip, sequenceName, loop);
    }

    public bool StopAnim()
    {
        // Unlike StartAnim, sprite mode is not checked here; only a missing clip returns false.
        if (null == m_clip)
        {
            return false;
        }
        return MovieClipAnimatedObject.StopAnim(m_clip);
    }

    public void SetSprite(Sprite sprite, bool isMine)
    {
        // Sprite-mode setup; the sorting layer follows the isMine argument, not m_isMine.
        m_spriteRenderer.sprite = sprite;

        MatchPrefabsFactory matchPrefabsFactory = OmgMain.MatchPrefabsFactory;
        if (null != matchPrefabsFactory)
        {
            int layerId = isMine ? matchPrefabsFactory.PlayerSortingLayerId : matchPrefabsFactory.OpponentSortingLayerId;
            m_spriteRenderer.sortingLayerID = layerId;
            m_spriteRenderer.sortingLayerName = SortingLayer.IDToName(layerId);
        }
    }

    /// <summary>
    /// Explicit interface implementation returning this component's GameObject.
    /// </summary>
    GameObject AnimatedObject.gameObject
    {
        get { return gameObject; }
    }
}
