using System.Collections;
using Assets.Code.Core.Graphics;
using com.pelnerix.omg.data;
using Pelnerix.Core;
using UnityEngine;

/// <summary>
/// A Dofus on the board: its look comes from the Dofus dictionary by type and whether it is
/// revealed (an unrevealed opponent Dofus shows as unknown), its life shows as pips, and it plays
/// its animations through its Animator.
/// </summary>
public class DofusView : BoardObject, AnimatedObject, WithColorModifier, WithProtectable, WithDamageBoost
{
    [SerializeField]
    protected Animator m_animator;
    [SerializeField]
    protected TintedSpriteRenderer[] m_spriteRenderers = new TintedSpriteRenderer[0];
    [SerializeField]
    protected GameObject[] m_lifePoints = new GameObject[0];
    [SerializeField]
    protected Transform m_auraDummy;
    [SerializeField]
    protected GameObject m_destroyedFxPrefab;
    [SerializeField]
    protected float m_height = 1f;
    [SerializeField]
    protected float m_lifeAnimationDelay = 0.15f;

    protected DofusType m_type;
    protected bool m_revealed;
    protected int m_life;
    protected bool m_isDead;
    protected GameObject m_aura;
    protected Color m_colorModifier = Color.white;
    protected AnimatedObjectState m_animatedObjectState;

    public void Initialize(int id, DofusType type, bool mine, int life, int damageBoost)
    {
        m_id = id;
        m_isMine = mine;
        m_type = type;
        DamageBoost = damageBoost;
        Life = life;
        UpdateDefinition();
    }

    public DofusType Type
    {
        get { return m_type; }
        set
        {
            m_type = value;
            UpdateDefinition();
        }
    }

    public bool Revealed
    {
        get { return m_revealed; }
        set
        {
            m_revealed = value;
            UpdateDefinition();
        }
    }

    /// <summary>
    /// Shows one pip per life point at once; AnimateLife shows the change step by step.
    /// </summary>
    public int Life
    {
        get { return m_life; }
        set
        {
            m_life = value;
            for (int i = 0; i < m_lifePoints.Length; ++i)
            {
                m_lifePoints[i].SetActive(i < value);
            }
        }
    }

    public bool IsDead
    {
        get { return m_isDead; }
        set { m_isDead = value; }
    }

    /// <summary>
    /// Height above its position where tooltips about the Dofus are shown.
    /// </summary>
    public float Height
    {
        get { return m_height; }
    }

    public int DamageBoost { get; set; }

    public Option<int> FightObjectProtecting { get; set; } = Option.None<int>();

    public Color ColorModifier
    {
        get { return m_colorModifier; }
        set
        {
            m_colorModifier = value;
            for (int i = 0; i < m_spriteRenderers.Length; ++i)
            {
                m_spriteRenderers[i].colorModifier = value;
            }
        }
    }

    /// <summary>
    /// Turns the pips on or off one at a time down (or up) to the new life.
    /// </summary>
    public IEnumerator AnimateLife(int life)
    {
        int step = life < m_life ? -1 : 1;
        while (m_life != life)
        {
            Life = m_life + step;
            yield return new WaitForSeconds(m_lifeAnimationDelay);
        }
    }

    public void InstantiateDestroyedFx()
    {
        if (null != m_destroyedFxPrefab)
        {
            GameObject fx = Instantiate(m_destroyedFxPrefab);
            fx.transform.SetParent(transform, false);
        }
    }

    public override void SetTargetHighlight(Color color, bool target)
    {
        ColorModifier = color;
    }

    /// <summary>
    /// The aura of the definition for the current type and reveal state replaces the previous one.
    /// </summary>
    protected void UpdateDefinition()
    {
        DofusDictionary dictionary = OmgMain.DofusDictionary;
        DofusDefinition definition = (null != dictionary) ? dictionary.Get(m_type, m_revealed || m_isMine) : null;
        if (null != m_aura)
        {
            Destroy(m_aura);
            m_aura = null;
        }
        if (null != definition && null != definition.auraPrefab)
        {
            m_aura = Instantiate(definition.auraPrefab);
            m_aura.transform.SetParent(m_auraDummy != null ? m_auraDummy : transform, false);
        }
    }

    #region AnimatedObject

    public AnimatedObjectState currentAnimatedObjectState
    {
        get { return m_animatedObjectState; }
        set { m_animatedObjectState = value; }
    }

    public bool IsCurrentAnimationNamed(string name)
    {
        return AnimatorAnimatedObject.IsAnimationNamed(m_animator, name);
    }

    public bool CurrentAnimationReachedLabel(string label)
    {
        return AnimatorAnimatedObject.AnimationIsComplete(m_animator);
    }

    public bool CurrentAnimationIsComplete()
    {
        return AnimatorAnimatedObject.AnimationIsComplete(m_animator);
    }

    public bool StartIdle()
    {
        return StartAnim("idle", true);
    }

    public bool StartAnim(string animationName, bool loop)
    {
        if (null == m_animator)
        {
            Debug.LogWarning("Tried to start animation '" + animationName + "' on GameObject named '" + name + "' but it's Animator is null.");
            return false;
        }
        return AnimatorAnimatedObject.StartAnim(m_animator, animationName, loop);
    }

    public bool StopAnim()
    {
        return AnimatorAnimatedObject.StopAnim(m_animator);
    }

    GameObject AnimatedObject.gameObject
    {
        get { return gameObject; }
    }

    #endregion
}
