/*
 * Places a fight object either as a child of a BoardCell or freely in world space. It also scales
 * a highlight target and manages attached effects. Setting Parent or forcedZOffset marks the iso
 * position dirty, and UpdatePosition writes the transform and clears that flag. Effects go through
 * a handler created on the first AttachFx call. GetFxInstance, RemoveFx and ClearFxHandler do
 * nothing before that call.
 */
using Assets.Code.Core.Graphics;
using Assets.Code.Game.Main;
using UnityEngine;

public abstract class BoardObject
	: FightObject
	, WithFxHandler
{
	#region Field

	[SerializeField]
	protected float m_zOffset = 0;

    [SerializeField]
    protected GameObject m_highlightTarget;

	protected BoardCell m_parent;
	protected float m_forcedZOffset;
	
	protected int m_highlightScaleTweenId = 0;

	protected FightObjectFxHandler m_fxHandler = null;

	#endregion Field

	#region Properties

	public virtual BoardCell Parent
	{
		get
		{
			return m_parent;
		}
		set
		{
			if ( m_parent != value )
			{
				m_parent = value;
				// Reparents while keeping the world position. value must not be null here, since
				// its transform is read.
				transform.SetParent( value.transform, true );

				m_localIsoPositionIsDirty = true;
			}
		}
	}

	public float forcedZOffset
	{
		get
		{
			return m_forcedZOffset;
		}
		set
		{
			if ( value != m_forcedZOffset )
			{
				m_forcedZOffset = value;
				m_localIsoPositionIsDirty = true;
			}
		}
	}

	#endregion Properties

	#region Methods

	protected override void UpdatePosition()
	{
		if ( null != m_parent )
		{
			StaticIsoObject parentIsoObject = m_parent.isoObject;

			Vector3 localIsoPosition = m_localIsoPosition;
			// Uses the parent cell's iso z in place of this object's own.
			localIsoPosition.z = parentIsoObject.LocalIsoPosition.z;

			Vector3 parentWorldPosition = parentIsoObject.position;
			parentWorldPosition.z -= parentIsoObject.zOffset;

			Vector3 worldPosition = IsoWorld.IsoToWorld( localIsoPosition );

			Vector3 localPosition = worldPosition - parentWorldPosition;
			// Subtracts y * 0.001 from z, so objects with a larger iso y get a slightly lower z;
			// e.g. y = 3 shifts z by -0.003.
			localPosition.z += ( m_zOffset + m_forcedZOffset - localIsoPosition.y * 0.001f );

			transform.localPosition = localPosition;
		}
		else
		{
			Vector3 worldPosition = IsoWorld.IsoToWorld( m_localIsoPosition );
			worldPosition.z += ( m_zOffset + m_forcedZOffset );

			transform.position = worldPosition;
		}

		m_localIsoPositionIsDirty = false;
	}

	public Vector3 GetTopBoundPos()
	{
		// Returns the top centre of the first child MeshRenderer's world bounds, or the transform
		// position when there is none.
		MeshRenderer skin = GetComponentInChildren<MeshRenderer>();
		if (skin != null)
		{
			Bounds skinBounds = skin.bounds;
			Vector3 topBound = skinBounds.center;
			topBound.y += skinBounds.extents.y;
			return topBound;
		}

		return transform.position;
	}

    public override void Highlight(bool value, FightObjectTooltipParameters parameters)
    {
        // Cancels any running scale tween first, so the two tweens never run at once. An id of 0
        // means none is running; OnHighlightScaleTweenComplete restores 0.
        if (m_highlightScaleTweenId > 0)
        {
            LeanTween.cancel(m_highlightScaleTweenId);
        }

        if (value)
        {
            m_highlightScaleTweenId = LeanTween.scale(m_highlightTarget, parameters.highlightScaleValue, parameters.scaleDuration)
                .setEase(parameters.scaleCurve)
                .setOnComplete(OnHighlightScaleTweenComplete)
                .id;
        }
        else
        {
            m_highlightScaleTweenId = LeanTween.scale(m_highlightTarget, Vector3.one, parameters.scaleDuration)
                .setEase(parameters.scaleCurve)
                .setOnComplete(OnHighlightScaleTweenComplete)
                .id;
        }
    }

    protected void OnHighlightScaleTweenComplete()
    {
        m_highlightScaleTweenId = 0;
    }

	public FightObjectFx AttachFx(FxKey key, FightObjectFx prefab)
	{
		if (m_fxHandler == null)
		{
            m_fxHandler = new FightObjectFxHandler(transform);
        }

        // Without a parent cell, effects use sorting layer id 0.
        int sortingLayerId = (null == m_parent ? 0 : m_parent.isoObject.sortingLayerId);

		return m_fxHandler.Attach(key, prefab, sortingLayerId);
    }

	public FightObjectFx GetFxInstance(FxKey key)
	{
		if (m_fxHandler == null)
		{
			return null;
		}
		return m_fxHandler.GetInstance(key);
	}

	public bool RemoveFx(FxKey key)
	{
		if (m_fxHandler == null)
		{
			return false;
		}
		return m_fxHandler.Remove(key);
	}

	public void ClearFxHandler()
	{
		if (m_fxHandler != null)
		{
			m_fxHandler.Clear();
		}
	}

	#endregion Methods
}
