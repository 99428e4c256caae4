using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Main;
using JetBrains.Annotations;
using UnityEngine;

/// <summary>
/// Lets the player pick a secondary target by pressing and releasing the mouse over the same board
/// location. Begin publishes this instance as current, hooks the board's mouse-target event and the
/// Cancel shortcut, and stores the locations that may be chosen. OnMouseTargetChanged tracks the
/// hovered playable location and draws the renderer from the start point to it. LateUpdate turns
/// the press/release pair into OnSelect or OnCancel. Both paths end in End, which unhooks
/// everything and destroys the object.
/// </summary>
public class SecondaryTargetSelector : MonoBehaviour
{
    private static SecondaryTargetSelector m_current = null;
    public event System.Action OnSelect;
    public event System.Action OnCancel;
    public static SecondaryTargetSelector current { get { return m_current; } }

    protected SecondaryTargetSelectorRenderer m_renderer;
    protected bool m_optional;
    protected Vector3 m_startPosition;

    private IEnumerable<CardTargetLocationPlayable> m_validLocations;
    private bool m_activated;
    private CardTargetLocationPlayable m_currentLocation;
    private CardTargetLocationPlayable m_activationLocation;

    protected void Awake()
    {
        m_renderer = GetComponent<SecondaryTargetSelectorRenderer>();
        m_renderer.enabled = false;
    }

    public void Begin(bool optional, Vector3 position, IEnumerable<CardTargetLocationPlayable> validLocations)
    {
        m_current = this;
        m_optional = optional;
        m_startPosition = position;
        m_validLocations = validLocations;
        m_activated = false;

        // Applied once by hand so the renderer matches the location already under the mouse before
        // any change event fires.
        OnMouseTargetChanged(OmgMain.Playground.Board.CurrentMouseTarget);
        OmgMain.Playground.Board.OnMouseTargetChanged += OnMouseTargetChanged;

        if (ShortcutManager.HasInstance)
        {
            ShortcutManager.Register(Shortcut.Cancel, OnCancelShortcutTriggered);
        }
    }

    public void Cancel()
    {
        OnCancel.SafeInvoke();
        End();
    }

    private void End()
    {
        // Unsubscribing before Destroy keeps the board from calling this handler on a destroyed
        // object.
        OmgMain.Playground.Board.OnMouseTargetChanged -= OnMouseTargetChanged;
        if (ShortcutManager.HasInstance)
        {
            ShortcutManager.Unregister(Shortcut.Cancel, OnCancelShortcutTriggered);
        }
        Destroy(gameObject);
        m_current = null;
    }

    private void OnMouseTargetChanged(CardTargetLocation location)
    {
        // Null, non-playable and god locations count as no target and hide the line.
        if (location == null || !location.IsPlayable || location.IsGod)
        {
            m_currentLocation = null;
            m_renderer.enabled = false;
            return;
        }

        var playableLocation = (CardTargetLocationPlayable)location;
        m_currentLocation = playableLocation;

        Vector3 position = OmgMain.Playground.GetWorldPosition(playableLocation.ToProto());
        m_renderer.enabled = true;
        m_renderer.Setup(m_startPosition, position);
    }

    private bool OnCancelShortcutTriggered(Shortcut shortcut)
    {
        Cancel();
        return true;
    }

    [UsedImplicitly]
    private void LateUpdate()
    {
        // m_activated marks a press that has been seen and is waiting for its release.
        if (m_activated)
        {
            if (Input.GetMouseButtonUp(0))
            {
                // A press and a release that both landed on nothing cancel the selection.
                if (m_currentLocation == null && m_activationLocation == null)
                {
                    Cancel();
                }
                else if (m_currentLocation != null && m_currentLocation.Equals(m_activationLocation))
                {
                    OnSelect.SafeInvoke();
                    End();
                }

                m_activationLocation = null;
                m_activated = false;
            }
        }
        else
        {
            if (Input.GetMouseButtonDown(0))
            {
                if (m_currentLocation != null)
                {
                    // An optional selector accepts any playable location when no physical target
                    // is under the mouse, without checking m_validLocations.
                    if (m_optional && OmgMain.Playground.Board.CurrentPhysicalMouseTarget == null)
                    {
                        m_activationLocation = m_currentLocation;
                        m_activated = true;
                    }
                    else
                    {
                        // m_validLocations is walked again on every press. A press over a location
                        // that is not in it leaves m_activated false, so the release is ignored.
                        foreach (var loc in m_validLocations)
                        {
                            if (loc.Equals(m_currentLocation))
                            {
                                m_activationLocation = m_currentLocation;
                                m_activated = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // A press over nothing is still armed, so that its release can cancel.
                    m_activationLocation = null;
                    m_activated = true;
                }
            }
        }
    }
}
