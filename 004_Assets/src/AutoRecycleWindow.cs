/*
 * Recycles all useless cards after a confirmation and plays the effects for it. The recycle button
 * opens a yes/no warning popup, and yes starts the RecycleCards coroutine. That coroutine shows
 * the fragment counter, spawns a button effect, then spawns particles over the kamas icon aimed at
 * the fragment icon. It raises OnAutoRecycleClick and closes the window two and a half seconds
 * after it starts. Effects still alive when the component is disabled are destroyed.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class AutoRecycleWindow : AnimatedMenu
{
    public event Action OnAutoRecycleClick;
    
    [SerializeField]
    private Button m_recycleButton;

    [SerializeField]
    private Button m_closeButton;
    
    [SerializeField]
    private Image m_closeBackground;

    [SerializeField]
    private UselessCardUI[] m_uselessCardByRarity;

    [SerializeField]
    private Text m_totalKamas;
    
    [SerializeField]
    private Image m_iconKamas;
    
    [Header("fx")]
    [SerializeField]
    private GameObject m_fxButton;

    [SerializeField]
    private GameObject m_fxRecycle;

    private GameObject m_currentFx;
    private GameObject m_currentButtonFx;


    protected override void Awake()
    {
        base.Awake();
        m_recycleButton.onClick.AddListener(() => OnRecycleCards());
        m_closeButton.onClick.AddListener(Close);
        // Clicking the background closes the window just like the close button.
        m_closeBackground.gameObject.addEventTriggerEntry(EventTriggerType.PointerClick, (e) => Close());
    }

    private void OnRecycleCards()
    {
        PopupInfoUI popup = PopupInfoUI.DisplayWarning(GameSingleton.GetText(i18nTextKey.UI_CRAFT_RECYCLE_ALL), GameSingleton.GetText(i18nTextKey.UI_SURE), string.Empty, GameSingleton.GetText(i18nTextKey.UI_YES), GameSingleton.GetText(i18nTextKey.UI_NO));
        // The coroutine runs on this window, not on the popup, so closing the popup right after
        // does not stop it.
        popup.setOnYesAction(() =>
                             {
                                 StartCoroutine(RecycleCards());
                                 popup.Close();
                             });
        popup.setOnNoAction(() =>
                            {
                                popup.Close();
                            });
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        if (m_currentFx != null)
        {
            Destroy(m_currentFx);
        }

        if (m_currentButtonFx != null)
        {
            Destroy(m_currentButtonFx);
        }
    }

    public UselessCardUI[] UselessCardByRarity
    {
        get { return m_uselessCardByRarity;}
        set { m_uselessCardByRarity = value; }
    }

    /// <summary>
    /// A total of zero or less disables the recycle button, so no confirmation can be opened.
    /// </summary>
    public void SetTotalKamas(int totalAllRarity)
    {
        m_totalKamas.text = totalAllRarity.ToString();
        m_recycleButton.interactable = totalAllRarity > 0;
    }

    private IEnumerator RecycleCards()
    {
        CurrencyCountUI currencyCount = UICreator.Instance.TopUI.CurrencyCount;
        if (!currencyCount.DisplayFragments)
        {
            currencyCount.DisplayFragments = true;
        }
        
        // SetParent keeps the world position, so scale and local position are reset afterwards to
        // sit the effect at the button's centre.
        m_currentButtonFx = Instantiate(m_fxButton, Vector3.zero, Quaternion.identity) as GameObject;
        m_currentButtonFx.transform.SetParent(m_recycleButton.transform);
        m_currentButtonFx.transform.localScale = Vector3.one;
        m_currentButtonFx.transform.localPosition = Vector3.zero;
        
        yield return new WaitForSeconds(0.5f);

        m_currentFx = Instantiate(m_fxRecycle, Vector3.zero, Quaternion.identity) as GameObject;
        // Every particle mover in the effect is pointed at the fragment icon container, so the
        // particles travel from the kamas icon to the fragment counter.
        MoveParticlesFromToPosition[] moveScripts = m_currentFx.GetComponentsInChildren<MoveParticlesFromToPosition>();
        foreach (MoveParticlesFromToPosition script in moveScripts)
        {
            GameObject fragmentContainer = currencyCount.FragmentIconContainer;
            script.targetPosition = fragmentContainer.transform;
        }
        m_currentFx.transform.SetParent(m_iconKamas.transform);
        m_currentFx.transform.localScale = Vector3.one;
        m_currentFx.transform.localPosition = Vector3.zero;
        
        // Listeners receive this half a second into the coroutine, after the particle effect has
        // started.
        OnAutoRecycleClick.SafeInvoke();
        
        yield return new WaitForSeconds(2f);
        
        Close();
    }
}
