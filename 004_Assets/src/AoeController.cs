/*
 * Base behaviour for an area effect placed on the board. Initialize records the id, the side and
 * an optional card instance, then applies a definition that either colours the team ring or hides
 * it, and subclasses load the visuals. Colour changes flow through ColorModifier into the abstract
 * SetColorModifier. Highlight toggles fade the ring's highlight sprite with a tween, and every
 * animation name gets a side suffix from GetAnimationSuffix. Initialize must run before Is,
 * Highlight or any animation call, since these read the definition and the side flag.
 */
using Assets.Code.Core.Graphics;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

public abstract class AoeController : BoardObject, AnimatedObject, WithColorModifier, WithCardInstance, WithDamageBoost
{
    /// <summary>
    /// Load progress of the subclass's visuals; Initialize sets Loading, and subclasses move it to
    /// Loaded or Failed.
    /// </summary>
    public enum InitilizationState
    {
        None,
        Loading,
        Loaded,
        Failed
    }

    [SerializeField]
    protected SpriteRenderer m_teamIndicator;
    [SerializeField]
    protected SpriteRenderer m_teamIndicatorHighlight;

    protected AoeDefinition m_definition;
    protected CardInstance m_cardInstance;
    protected InitilizationState m_initState;

    protected bool m_isActivated;
    /// <summary>
    /// Id of the running highlight fade tween, kept so that the next toggle can cancel it.
    /// </summary>
    protected int m_highlightTweenId;
    /// <summary>
    /// Last highlight state applied, so repeated Highlight calls with the same value do nothing.
    /// </summary>
    protected bool m_highlighted;
    protected AnimatedObjectState m_animatedObjectState;

    public AoeDefinition Definition
    {
        get { return m_definition; }
        set { m_definition = value; }
    }

    public CardInstance CardInstance
    {
        get { return m_cardInstance; }
    }


    public InitilizationState initializationState
    {
        get { return m_initState; }
    }

    public bool Is(AoeType aoeType)
    {
        return m_definition.AoeType == aoeType;
    }

    /// <summary>
    /// Increases damage dealt by this summon
    /// </summary>
    public int DamageBoost { get; set; }

    public bool IsActivated
    {
        get { return m_isActivated; }
        set { m_isActivated = value; }
    }

    /// <summary>
    /// Keeps the card instance, then takes the definition from the card's trading card; the
    /// definition-only overload leaves m_cardInstance as it was.
    /// </summary>
    public void Initialize(int id, bool mine, CardInstance card)
    {
        m_cardInstance = card;
        var AoeDefinition = card.TradingCard.AoeModelDefinition;
        Initialize(id, mine, AoeDefinition);
    }

    public void Initialize(int id, bool mine, AoeDefinition AoeDefinition)
    {
        // Id and side must be set before SetDefinition, which reads m_isMine for the ring colour
        // and, in subclasses, for the animation suffix.
        m_id = id;
        m_isMine = mine;
        m_initState = InitilizationState.Loading;
        SetDefinition(AoeDefinition);
    }

    protected virtual void SetDefinition(AoeDefinition definition)
    {
        m_definition = definition;
        // With a team indicator, the ring takes the allied or opponent colour from the prefab
        // factory; without one, both the ring and its highlight sprite are switched off.
        if (definition.HasTeamIndicator)
        {
            var teamColor = m_isMine ? OmgMain.MatchPrefabsFactory.SummonCircleAllied : OmgMain.MatchPrefabsFactory.SummonCircleOpponent;
            m_teamIndicator.color = teamColor;
        }
        else
        {
            // Hides the team indicators
            m_teamIndicator.gameObject.SetActive(false);
            m_teamIndicatorHighlight.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Starts as white. Subclasses read this field to reapply the colour once their visuals finish
    /// loading, so the value is stored even when SetColorModifier cannot apply it yet.
    /// </summary>
    protected Color m_colorModifier = Color.white;

    public Color ColorModifier
    {
        get { return m_colorModifier; }
        set
        {
            // Equal colours are skipped. The hook runs before the field is updated, so during that
            // call m_colorModifier still holds the previous colour.
            if (value != m_colorModifier)
            {
                SetColorModifier(value);
                m_colorModifier = value;
            }
        }
    }

    protected abstract void SetColorModifier(Color color);

    public override void Highlight(bool value, FightObjectTooltipParameters parameters)
    {
        if (m_highlighted != value)
        {
            m_highlighted = value;
            base.Highlight(value, parameters);
            // Cancels the previous fade and starts a new one from the current alpha, so rapid
            // toggles never leave two tweens writing the alpha; the target alpha is 1 when
            // highlighted and 0 otherwise.
            if (m_definition.HasTeamIndicator)
            {
                LeanTween.cancel(m_teamIndicatorHighlight.gameObject, m_highlightTweenId);
                float alpha = value ? 1f : 0f;
                m_highlightTweenId = LeanTween.value(m_teamIndicatorHighlight.gameObject,
                        SetTeamIndicatorAlpha,
                        m_teamIndicatorHighlight.color.a,
                        alpha,
                        parameters.scaleDuration).id;
            }
        }
    }

    protected void SetTeamIndicatorAlpha(float value)
    {
        Color highlightColor = m_teamIndicatorHighlight.color;
        highlightColor.a = value;
        m_teamIndicatorHighlight.color = highlightColor;
        // The highlight sprite is deactivated once alpha reaches zero; for example, 0.4 keeps it
        // visible but 0 hides it.
        m_teamIndicatorHighlight.gameObject.SetActive((Mathf.Abs(value) > float.Epsilon));
    }

    public override void SetTargetHighlight(Color color, bool target)
    {
        // The target flag is ignored; the colour goes through ColorModifier, so setting the same
        // colour again does nothing.
        ColorModifier = color;
    }

    public abstract Vector3 GetTopBoundsPos();

    public abstract bool IsCurrentAnimationNamed(string name);

    public abstract bool CurrentAnimationReachedLabel(string label);

    public abstract bool CurrentAnimationIsComplete();

    public abstract bool StartAnim(string animationName, bool loop);

    public abstract bool StopAnim();

    //AnimatedObject interface
    public AnimatedObjectState currentAnimatedObjectState
    {
        get { return m_animatedObjectState; }
        set { m_animatedObjectState = value; }
    }

    public bool StartIdle()
    {
        return StartAnim("idle", true);
    }

    protected string GetAnimationSuffix()
    {
        // Side suffix appended to animation names: "idle" becomes "idle5" for the local side and
        // "idle1" for the opponent.
        return m_isMine ? "5" : "1";
    }

    #region implementing Interface AnimatedObject
    /// <summary>
    /// Explicit interface member that exposes the component's own GameObject.
    /// </summary>
    GameObject AnimatedObject.gameObject
    {
        get { return gameObject; }
    }
    #endregion
}
