using System.Collections;
using System.Collections.Generic;
using Assets.Code.Core.Graphics;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using GAF.Custom;
using GAFInternal.Core;
using Pelnerix.Core;
using Pelnerix.OMG.Games.Summons;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A summon on the board: its card and model definition, its characteristics (attack, life,
/// armor, movement points, families) as shown on it, its triggerable capacities, its bodyguard
/// links, and its GAF clip, whose animation names carry the side suffix ("5" own, "1" opponent)
/// like the AOE clips unless its definition names others.
/// </summary>
public class SummonController : BoardObjectWithCapacityContainer, AnimatedObject, WithColorModifier, WithCardInstance, WithProtectable, WithDamageBoost
{
    [SerializeField]
    protected GAFBaseClip m_movieClip;
    [SerializeField]
    protected GAFAssetBundleResourceLoader m_movieClipLoader;

    [Header("Characteristics")]
    [SerializeField]
    protected Text m_attackText;
    [SerializeField]
    protected Text m_lifeText;
    [SerializeField]
    protected Text m_armorText;
    [SerializeField]
    protected Text m_movementText;
    [SerializeField]
    protected AttackCaracValue m_attackCarac;
    [SerializeField]
    protected CaracValueAnimator m_lifeAnimator;
    [SerializeField]
    protected CaracValueAnimator m_armorAnimator;

    protected SummonDefinition m_definition;
    protected CardInstance m_cardInstance;
    protected readonly SummonCapacitiesContainer m_capacities = new SummonCapacitiesContainer();
    protected List<SummonFamily> m_families = new List<SummonFamily>();
    protected int m_attack;
    protected int m_life;
    protected int m_armor;
    protected int m_movementPoints;
    protected bool m_hasSummoningSickness;
    protected GameObject m_summoningSicknessInstance;
    protected bool m_initializationHasFailed;
    protected Color m_colorModifier = Color.white;
    protected AnimatedObjectState m_animatedObjectState;

    /// <summary>
    /// Sets the summon up from its card: definition, characteristics (the match's modified values
    /// when there are some), families, and the clip of its side.
    /// </summary>
    public void Initialize(int id, bool mine, CardInstance card)
    {
        m_id = id;
        m_isMine = mine;
        m_cardInstance = card;
        m_definition = card.TradingCard.SummonModelDefinition;

        var charac = OmgMain.GetCardCharac(card);
        Attack = charac.Attack;
        Life = charac.Life;
        Armor = 0;
        MovementPoints = charac.MovementPoint;
        SummonCardData cardData = card.TradingCard.CardData as SummonCardData;
        if (cardData != null)
        {
            m_families = new List<SummonFamily>(cardData.Families);
        }

        LoadMovieClip();
    }

    public SummonDefinition Definition
    {
        get { return m_definition; }
    }

    public CardInstance CardInstance
    {
        get { return m_cardInstance; }
    }

    public GAFBaseClip MovieClip
    {
        get { return m_movieClip; }
    }

    public bool IsInitialized
    {
        get { return null != m_movieClip && m_movieClip.isInitialized && m_movieClip.isLoaded; }
    }

    public bool InitializationHasFailed
    {
        get { return m_initializationHasFailed; }
    }

    public override SummonCapacitiesContainer Capacities
    {
        get { return m_capacities; }
    }

    public int Attack
    {
        get { return m_attack; }
        set
        {
            m_attack = value;
            SetText(m_attackText, value);
        }
    }

    public int Life
    {
        get { return m_life; }
        set
        {
            m_life = value;
            SetText(m_lifeText, value);
        }
    }

    public int Armor
    {
        get { return m_armor; }
        set
        {
            m_armor = value;
            SetText(m_armorText, value);
            // No armor, no armor badge.
            if (null != m_armorText)
            {
                m_armorText.gameObject.SetActive(value > 0);
            }
        }
    }

    public int MovementPoints
    {
        get { return m_movementPoints; }
        set
        {
            m_movementPoints = value;
            SetText(m_movementText, value);
        }
    }

    public List<SummonFamily> Families
    {
        get { return m_families; }
    }

    public void AddFamily(SummonFamily family)
    {
        m_families.Add(family);
    }

    /// <summary>
    /// Removes one occurrence, as SummonSynchronizedState does.
    /// </summary>
    public void RemoveFamily(SummonFamily family)
    {
        m_families.Remove(family);
    }

    /// <summary>
    /// A summon with summoning sickness shows the sickness effect over it.
    /// </summary>
    public bool HasSummoningSickness
    {
        get { return m_hasSummoningSickness; }
        set
        {
            m_hasSummoningSickness = value;
            if (value && null == m_summoningSicknessInstance && null != OmgMain.MatchPrefabsFactory)
            {
                GameObject prefab = OmgMain.MatchPrefabsFactory.SummoningSicknessPrefab;
                if (null != prefab)
                {
                    m_summoningSicknessInstance = Instantiate(prefab);
                    m_summoningSicknessInstance.transform.SetParent(transform, false);
                }
            }
            if (null != m_summoningSicknessInstance)
            {
                m_summoningSicknessInstance.SetActive(value);
            }
        }
    }

    public int DamageBoost { get; set; }

    /// <summary>
    /// The bodyguard protecting this summon, if any.
    /// </summary>
    public Option<int> FightObjectProtecting { get; set; } = Option.None<int>();

    /// <summary>
    /// The object this summon protects as a bodyguard, if any.
    /// </summary>
    public Option<int> FightObjectProtected { get; set; } = Option.None<int>();

    public Color ColorModifier
    {
        get { return m_colorModifier; }
        set
        {
            m_colorModifier = value;
            if (null != m_movieClip && m_movieClip.isInitialized)
            {
                m_movieClip.SetColor(value);
            }
        }
    }

    public IEnumerator AnimateLife(int life)
    {
        return AnimateCarac(m_lifeAnimator, () => Life = life);
    }

    public IEnumerator AnimateArmor(int armor)
    {
        return AnimateCarac(m_armorAnimator, () => Armor = armor);
    }

    /// <summary>
    /// Switches the attack icon between ranged and melee.
    /// </summary>
    public void AnimateRange(bool hasRange)
    {
        if (null == m_attackCarac)
        {
            return;
        }
        if (hasRange)
        {
            m_attackCarac.SetRangeCombat(true);
        }
        else
        {
            m_attackCarac.SetCloseCombat(true);
        }
    }

    /// <summary>
    /// The summon goes over to the other side: its side, and the clip of that side.
    /// </summary>
    public void ChangeTeam(bool mine)
    {
        m_isMine = mine;
        if (null != m_movieClipLoader && null != m_definition)
        {
            m_movieClipLoader.defaultTimelineName = "idle" + GetAnimationSuffix();
        }
        StartIdle();
    }

    public override void SetTargetHighlight(Color color, bool target)
    {
        ColorModifier = color;
    }

    public void DisableHighlight(FightObjectTooltipParameters parameters)
    {
        Highlight(false, parameters);
    }

    protected void LoadMovieClip()
    {
        if (null == m_movieClipLoader || null == m_definition)
        {
            m_initializationHasFailed = true;
            return;
        }
        // The clip asset is named after the model definition.
        m_movieClipLoader.assetName = m_definition.name;
        m_movieClipLoader.assetBundleName = AssetBundleUtility.GetSummonBundleName(m_definition.name);
        m_movieClipLoader.defaultTimelineName = "idle" + GetAnimationSuffix();
        StartCoroutine(WaitForMovieClipInitialization());
    }

    protected IEnumerator WaitForMovieClipInitialization()
    {
        // A placeholder clip means loading failed.
        while (!m_movieClip.isInitialized || !m_movieClip.isLoaded)
        {
            yield return null;
            if (m_movieClip.usePlaceholder)
            {
                m_initializationHasFailed = true;
                yield break;
            }
        }
        // A colour set while the clip was loading could not be applied then.
        m_movieClip.SetColor(m_colorModifier);
    }

    protected IEnumerator AnimateCarac(CaracValueAnimator animator, System.Action applyValue)
    {
        if (null == animator)
        {
            applyValue();
            yield break;
        }
        yield return animator.Animate(applyValue);
    }

    protected static void SetText(Text text, int value)
    {
        if (null != text)
        {
            text.text = value.ToString();
        }
    }

    /// <summary>
    /// The definition's suffix for the side, "5" own and "1" opponent when it gives none.
    /// </summary>
    protected string GetAnimationSuffix()
    {
        string suffix = null;
        if (null != m_definition)
        {
            suffix = m_isMine ? m_definition.SuffixMine : m_definition.SuffixOpponent;
        }
        return string.IsNullOrEmpty(suffix) ? (m_isMine ? "5" : "1") : suffix;
    }

    #region AnimatedObject

    public AnimatedObjectState currentAnimatedObjectState
    {
        get { return m_animatedObjectState; }
        set { m_animatedObjectState = value; }
    }

    public bool IsCurrentAnimationNamed(string name)
    {
        return m_movieClip.GetSymbolName() == name + GetAnimationSuffix();
    }

    public bool CurrentAnimationReachedLabel(string label)
    {
        return m_movieClip.AnimationReachedLabel(label);
    }

    public bool CurrentAnimationIsComplete()
    {
        return m_movieClip.AnimationIsComplete();
    }

    public bool StartIdle()
    {
        return StartAnim("idle", true);
    }

    public bool StartAnim(string animationName, bool loop)
    {
        if (null == m_movieClip)
        {
            Debug.LogWarning("Tried to start animation '" + animationName + "' on GameObject named '" + name + "' but it's MovieClip is null.");
            return false;
        }
        return m_movieClip.StartAnim(animationName + GetAnimationSuffix(), loop);
    }

    public bool StopAnim()
    {
        return m_movieClip.StopAnim();
    }

    GameObject AnimatedObject.gameObject
    {
        get { return gameObject; }
    }

    #endregion
}
