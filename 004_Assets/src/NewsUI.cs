/*
 * Menu around NewsWindow that closes on the window's close request or, outside mobile UI, on a
 * click outside the window. Open refuses to run without news, prepares the window and resets the
 * seen counter; destruction releases the NewsUI textures.
 */
using Assets.Code.Core.Haapi.helpers;
using Assets.Code.Core.UI;
using UnityEngine;

public class NewsUI : AnimatedMenu
{
    [SerializeField]
    private NewsWindow m_window;

    void Start()
    {
        m_window.OnCloseClick += () =>
        {
            Close();
        };
    }

    private void OnDestroy()
    {
        HttpImageManager.Instance.ReleaseTextures(ResourcesLoader.UIMenu.NewsUI);
    }

    void Update()
    {
        if (!PlayerPreferences.UseMobileUI && IsOpen && EventsUtils.ClickAnyWhereExcept(m_window.transform, false))
        {
            Close();
        }
    }

    public override void Open()
    {
        if (!OmgMain.NewsManager.HasNewsToShow)
        {
            Debug.LogError("[NewsUI] No news to display, open should not be called");
            return;
        }

        base.Open();

        m_window.setupBeforeOpen();

        OmgMain.NewsManager.ResetSeenCounter();
    }
}
