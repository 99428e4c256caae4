/*
 * Puts a god view on a board pedestal, with an optional trophy, and routes highlighting and mouse
 * hover to it. `Initialize` creates the view from a prefab and keeps it in `m_godView`. `Clean`
 * destroys the container's children and clears that reference. After that, hover events are no
 * longer forwarded and highlights tint only this object's own renderers.
 */
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

public class BoardGodView : StaticIsoObject
{
    [SerializeField]
    protected Transform m_godViewContainer;
    [SerializeField]
    protected TintedSpriteRenderer m_pedestal;
    [SerializeField]
    protected TrophyView m_trophy;
    [SerializeField]
    protected TintedSpriteRendererGroup m_tintGroup;
    [SerializeField]
    protected Collider2D m_collider;
    protected GodView m_godView;

    public GodView Initialize(GodView prefab, Sprite pedestal, Sprite trophy, string trophyText, Emote[] emotes, bool isMine)
    {
        GodView newView = Instantiate(prefab);
        newView.Initialize(m_godViewContainer, emotes, isMine);
        m_godView = newView;

        m_pedestal.sprite = pedestal;

        // A null trophy sprite hides the trophy object completely.
        if (trophy != null)
        {
            m_trophy.gameObject.SetActive(true);
            m_trophy.SetTrophy(trophy, trophyText);
        }
        else
        {
            m_trophy.gameObject.SetActive(false);
        }

        return newView;
    }

    public void Clean()
    {
        m_godViewContainer.DestroyAllChildren();
        m_godView = null;
    }

    public void SetTargetHighlight(Color color, bool target)
    {
        m_tintGroup.color = color;
        // The renderers are updated only when the tint group reports that its color changed.
        if (m_tintGroup.isDirty)
            m_tintGroup.UpdateRenderers();
        if (null != m_godView)
            m_godView.SetTargetHighlight(color, target);
    }

    protected void OnMouseEnter()
    {
        // Hover does nothing before `Initialize` or after `Clean`.
        if (null != m_godView)
            OmgMain.Playground.Board.NotifyMouseEnter(m_godView);
    }

    protected void OnMouseExit()
    {
        if (null != m_godView)
            OmgMain.Playground.Board.NotifyMouseExit(m_godView);
    }
}
