using System;
using Assets.Code.Game.Main;
using UnityEngine;

/// <summary>
/// Base of a god's avatar on the board (GodView on desktop, GodViewMobile with the mobile UI): the
/// side it stands for, its card target (that side's god), the click event, and the offset at which
/// effects aimed at the god are played.
/// </summary>
public abstract class GodViewBase : MonoBehaviour, WithCardTargetLocation
{
    [SerializeField]
    protected Vector3 m_offsetFX;

    /// <summary>
    /// Raised when the avatar is clicked.
    /// </summary>
    public event Action OnClick;

    public abstract bool IsMine { get; }

    public abstract FightSide FightSide { get; }

    public Vector3 OffsetFX
    {
        get { return m_offsetFX; }
    }

    public CardTargetLocation GetCardTargetLocation()
    {
        return new CardTargetGod(FightSide);
    }

    protected void DispatchOnClickEvent()
    {
        if (OnClick != null)
        {
            OnClick();
        }
    }
}
