/*
 * Standalone version of the card collection window, which sets its layout for each mode from
 * serialized values. Collection mode hides the margin elements, gives the card window a fixed
 * preferred width with no flexible width, and hides the deck window. Deck-building mode shows the
 * margins, lets the card window grow by its flexible width and shows the deck window.
 */
using System;
using Assets.Art.UI.NewUI.Code.Collection;
using Assets.Code.Core.Extensions;
using UnityEngine;
using UnityEngine.UI;

public class CardCollectionUI_Standalone : CardCollectionWindowUI
{
    [Serializable]
    private struct LayoutParams
    {
        [SerializeField]
        public LayoutElement[] m_margins;
            
        [SerializeField]
        public int collectionFixedWidth;

        [SerializeField]
        public int collectionFlexibleWidth;

        public void SetCollectionMode(RectTransform cardWindow, GameObject deckWindow)
        {
            if (m_margins != null)
            {
                m_margins.ForEach((m) => m.gameObject.SetActive(false));
            }
            LayoutElement cardWindowLayout = cardWindow.GetComponent<LayoutElement>();
            cardWindowLayout.preferredWidth = collectionFixedWidth;
            cardWindowLayout.flexibleWidth = 0;
            deckWindow.SetActive(false);
        }

        public void SetDeckBuildingMode(RectTransform cardWindow, GameObject deckWindow)
        {
            if (m_margins != null)
            {
                m_margins.ForEach((m) => m.gameObject.SetActive(true));
            }
            LayoutElement cardWindowLayout = cardWindow.GetComponent<LayoutElement>();
            // Preferred width is zeroed so that the flexible width alone sets how much of the
            // remaining row space the card window takes.
            cardWindowLayout.preferredWidth = 0;
            cardWindowLayout.flexibleWidth = collectionFlexibleWidth;
            deckWindow.SetActive(true);
        }
    }

    [SerializeField]
    [Header("Standalone Part")]
    [Space(10)]
    private LayoutParams m_layoutParams;

    protected override void SetLayoutMode(CollectionDisplayMode mode)
    {
        // Any other mode leaves the layout as it is.
        switch(mode)
        {
            case CollectionDisplayMode.COLLECTION:
            m_layoutParams.SetCollectionMode(m_cardWindow, m_deckWindow.gameObject);
            break;
            case CollectionDisplayMode.DECKBUILDING:
            m_layoutParams.SetDeckBuildingMode(m_cardWindow, m_deckWindow.gameObject);
            break;
        }
    }
}
