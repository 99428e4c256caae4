/*
 * Scrolls content horizontally like a ticker when it is wider than its viewport. setScroll runs
 * when any watched RectTransformChangeEvent reports a size change. If the content width changed,
 * it either starts scrolling from x = width / 2 or centres the content in the viewport. While
 * scrolling, Update moves the content left at m_scrollspeedFactor units per second and wraps it
 * back to the right side.
 */
using UnityEngine;

public class ScrollingContent : MonoBehaviour {
    
    [SerializeField]
    private RectTransform m_contentRectTransform;
    [SerializeField]
    private RectTransform m_viewportRectTransform;
    [SerializeField]
    private RectTransformChangeEvent[] m_changingRectTransorm;
    [SerializeField]
    private float m_scrollspeedFactor = 100;

    private bool m_scrolling;
    private float m_lastContentXpos;
    private float m_contentWidth;
	
	void Start () {
        foreach (var changeEvent in m_changingRectTransorm)
        {
            changeEvent.OnRectChanged += setScroll;
        }
    }

    void Update()
    {
        if (m_scrolling)
        {
            // The new position is applied before the wrap check, so a wrapped position shows on
            // the next frame.
            m_lastContentXpos -= Time.deltaTime * m_scrollspeedFactor;
            m_contentRectTransform.anchoredPosition=new Vector2(m_lastContentXpos,
                m_contentRectTransform.anchoredPosition.y);
            
            // For example, content 400 wide in a viewport 300 wide starts at x 200, wraps once x
            // drops below -200 and restarts at 300 + 200 = 500.
            if (m_lastContentXpos < -m_contentWidth / 2f)
            {
                m_lastContentXpos = m_viewportRectTransform.rect.width + m_contentWidth / 2f;
            }
        }
    }

    void setScroll()
    {
        // Ignores notifications that leave the width unchanged, so the scroll position is not
        // reset.
        if (m_contentWidth == m_contentRectTransform.rect.width)
        {
            return;
        }
		
		m_contentWidth=m_contentRectTransform.rect.width;
        m_scrolling =  m_contentWidth - m_viewportRectTransform.rect.width > 0;
        if (m_scrolling)
        {
            m_lastContentXpos = m_contentWidth / 2f;
            m_contentRectTransform.anchoredPosition=new Vector2(m_lastContentXpos,
                m_contentRectTransform.anchoredPosition.y);
        }
        else
        {
            m_contentRectTransform.anchoredPosition=new Vector2(m_viewportRectTransform.rect.width / 2f,
                m_contentRectTransform.anchoredPosition.y);
        }
    }
}
