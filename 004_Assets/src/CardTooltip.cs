/*
 * Self-contained card tooltip. Create builds a card view for the target's card and places it at
 * the owner's tooltip location, or at screen center on mobile UI. It adds a capacities panel when
 * the card data has capacities, then fades the view in. Release starts a fade-out coroutine on the
 * game singleton that ends by destroying the view. Ownership comes from m_fightObject, which can
 * differ from the target whose card is shown, as with a persistent effect attached to a fight
 * object.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using Assets.Code.Core.Extensions;
using Assets.Code.Game.Main;

public class CardTooltip : ITooltip
{
    protected CardTooltipParameters m_parameters;
    protected WithCardInstance m_target;
    protected FightObject m_fightObject;

    protected CardView m_cardView;
    protected CanvasGroup m_cardCanvasGroup;

    private Image m_background;

    public CardTooltip(CardTooltipParameters parameters, WithCardInstance target, FightObject fightObject)
    {
        m_parameters = parameters;
        m_target = target;
        m_fightObject = fightObject;
    }

    /// <summary>
    /// The two-argument form casts the target to FightObject, so the target must be one or the cast
    /// throws InvalidCastException.
    /// </summary>
    public CardTooltip(CardTooltipParameters parameters, WithCardInstance target) : this(parameters, target, (FightObject)target) { }

    public void Create()
    {
        FightObject fightObject = m_fightObject;
        // The allied fighter is used for the player's objects and the opponent otherwise, and is
        // passed to CreateCardView with the card.
        Fighter fighter = fightObject.IsMine ? OmgMain.FightInfo.Allied : OmgMain.FightInfo.Opponent;
        Transform spawnLoc = OmgMain.FrontGameUI.CardAnimationController.GetReferenceLocation(fightObject.IsMine ? CardKeyLocation.Tooltip_Mine : CardKeyLocation.Tooltip_NotMine);

        // Mobile UI overrides the owner-based location chosen above.
        if (PlayerPreferences.UseMobileUI)
            spawnLoc = OmgMain.FrontGameUI.CardAnimationController.GetReferenceLocation(CardKeyLocation.ScreenCenterMobile);

        m_cardView = OmgMain.PrefabFactory.CreateCardView(m_target, fighter);

        m_cardView.transform.SetParent(OmgMain.FrontGameUI.TooltipParent, false);
        m_cardView.transform.position = spawnLoc.position;
        m_cardView.transform.localScale = spawnLoc.localScale;
        m_cardView.EnableCollider(false);

        m_cardCanvasGroup = m_cardView.GetComponentInChildren<CanvasGroup>();
        //modify parameters so it cannot be alter by input
        m_cardCanvasGroup.interactable = false;
        m_cardCanvasGroup.blocksRaycasts = false;
        m_cardCanvasGroup.alpha = 0;

        if (m_cardView.TradingCard.CardDataAsset.HasCapacities())
        {
            CardCapacitiesTooltipUI capacityTooltip = GameObject.Instantiate(OmgMain.TooltipFactory.CardCapacityTooltip);
            // The player's cards get the capacities panel aligned left and top, the opponent's
            // right and bottom.
            capacityTooltip.attachToCard(m_cardView, fightObject.IsMine ? CardCapacitiesTooltipUI.HorizontalAlignement.LEFT : CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT, fightObject.IsMine ? CardCapacitiesTooltipUI.VerticalAlignement.TOP : CardCapacitiesTooltipUI.VerticalAlignement.BOTTOM);
            capacityTooltip.Open(0.8f, 0.2f, 0.05f);
        }

        FadeIn();
    }

    public void Release()
    {
        // Runs on GameSingleton.Instance rather than on the card view, which the coroutine itself
        // destroys at the end.
        GameSingleton.Instance.StartCoroutine(FadeOutCoroutine());
    }


    protected void FadeIn()
    {
        // On mobile UI the shared background fades to alpha 0.615 alongside the card, using the
        // same duration and curve.
        if (PlayerPreferences.UseMobileUI)
        {
            m_background = OmgMain.FrontGameUI.TooltipParent.GetComponent<ToolTipParent>().Background;

            m_background.enabled = true;
            LeanTween.value(m_background.gameObject, SetAlphaBackground, 0, 0.615f, m_parameters.fadeDuration).setEase(m_parameters.curve);
        }

        GameObject go = m_cardView.gameObject;
        // Cancelling first stops any earlier tween on the card before the 0 to 1 fade starts.
        LeanTween.cancel(go);
        LeanTween.value(go, SetAlpha, 0, 1, m_parameters.fadeDuration).setEase(m_parameters.curve);
    }

    protected IEnumerator FadeOutCoroutine()
    {
        GameObject go = m_cardView.gameObject;
        LeanTween.cancel(go);

        // Fade-out starts from the current alpha, so a Release during fade-in does not jump; at
        // alpha 0 the wait is skipped.
        float currentAlpha = m_cardCanvasGroup.alpha;

        if (currentAlpha > 0)
        {
            int id = LeanTween.value(go, SetAlpha, currentAlpha, 0, m_parameters.fadeDuration).id;

            do
            {
                yield return null;
            } while (LeanTween.isTweening(id));
        }

        // Reads m_background set by FadeIn during Create, so Release must come after Create.
        if (PlayerPreferences.UseMobileUI)
        {
            currentAlpha = m_background.color.a;

            if (currentAlpha > 0)
            {
                int id = LeanTween.value(m_background.gameObject, SetAlphaBackground, currentAlpha, 0, m_parameters.fadeDuration).id;

                do
                {
                    yield return null;
                } while (LeanTween.isTweening(id));
            }
        }

        GameObject.Destroy(go);
    }

    protected void SetAlpha(float value)
    {
        m_cardCanvasGroup.alpha = value;
    }

    protected void SetAlphaBackground(float value)
    {
        m_background.color = new UnityEngine.Color(m_background.color.r, m_background.color.g, m_background.color.b, value);
    }
}
