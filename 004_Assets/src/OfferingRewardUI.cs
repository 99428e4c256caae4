/*
 * Shows one offering that an evolutive card unlocked at a new level. setInfo builds the offering
 * item under the front transform in the Locked status and fills the long, short and title texts.
 * It also records whether the offering's reward is kamas. When that flag is set, OnOpenComplete
 * starts a particle effect whose movers fly toward the kama icon of the top bar counter, showing
 * the counter for the time being if it was hidden. OnClose stops the effect, makes sure the
 * counter's first kama update has run exactly once across both triggers, and hides the counter
 * again if it had been hidden. SwitchSides swaps the item between the Locked and Owned statuses.
 */
using System.Collections;
using Assets.Code.Game.Offerings;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
///     Class managing the visual display of an offering reward for a menu or in the game.
/// </summary>
public class OfferingRewardUI : AbstractRewardUI
{
    /// <summary>
    /// Element in charge of switching the card sides.
    /// </summary>
    [Header("Card translation param")]
    [SerializeField]
    protected Transform m_front;

    /// <summary>
    /// Text of the card title.
    /// </summary>
    [SerializeField]
    private Text m_titleText;

    /// <summary>
    /// Built by the offerings factory in setInfo; it stays null when the factory returns none, and
    /// then the positioning steps in setInfo are skipped.
    /// </summary>
    private OfferingItemUI m_offeringItem;

    /// <summary>
    /// Set to Locked by setInfo, and read by SwitchSides to choose the other status.
    /// </summary>
    private OfferingStatus m_currentStatus;

    [SerializeField]
    private ParticleSystem m_kamaFX;

    /// <summary>
    /// Decided once in setInfo by DisplayKamas, and read by both OnOpenComplete and OnClose.
    /// </summary>
    private bool m_displayKamas;

    /// <summary>
    /// Keeps the counter's Hide value from before DisplayKamaFX, so OnClose can hide the counter
    /// again only when it had been hidden.
    /// </summary>
    private bool wasHidden;

    /// <summary>
    /// Execute the first update since the prefab "currency count" has not been executed.
    /// </summary>
    private bool m_updateExecuted;

    #region Sounds

    /// <summary>
    ///     Raised when the card switches sides, between the front and the back.
    /// </summary>
    [HideInInspector] public UnityEvent SwitchSideSound;

    #endregion

    /// <summary>
    /// The effect starts inactive, so it only shows after DisplayKamaFX turns it on.
    /// </summary>
    private void Awake()
    {
        m_kamaFX.gameObject.SetActive(false);
    }

    #region Triggers

    /// <summary>
    /// Does nothing for offerings whose reward is not kamas.
    /// </summary>
    [UsedImplicitly]
    public void OnOpenComplete()
    {
        if (m_displayKamas)
        {
            DisplayKamaFX();
        }
    }

    private void DisplayKamaFX()
    {
        // The counter in the top UI is both the target of the particles and the holder of the kama
        // amount update.
        var tCurrencyCount = UICreator.Instance.TopUI.CurrencyCount;

        wasHidden = tCurrencyCount.Hide;

        // The counter is forced visible for the effect, and the old value is already saved in
        // wasHidden.
        if (wasHidden)
        {
            tCurrencyCount.Hide = false;
        }

        var tParticleMovers = m_kamaFX.GetComponentsInChildren<MoveParticlesFromToPosition>();

        // Each particle mover under the effect gets the icon container's transform as its target.
        for (var i = 0; i < tParticleMovers.Length; i++)
        {
            tParticleMovers[i].targetPosition = tCurrencyCount.KamaIconContainer.transform;
        }

        m_kamaFX.gameObject.SetActive(true);

        m_kamaFX.Play();

        // The flag stops OnClose from running this first update a second time.
        tCurrencyCount.ExecuteFirstKamasUpdate();
        m_updateExecuted = true;
    }

    #endregion

    public void SwitchSides()
    {
        m_offeringItem.SetStatus(m_currentStatus == OfferingStatus.Locked ? OfferingStatus.Owned : OfferingStatus.Locked);
    }

    public void SwitchSidesSound()
    {
        SwitchSideSound.SafeInvoke();
    }

    #region Init

    /// <summary>
    /// The item is created as locked, and the title shows level + 1, so a level value of 2 is shown
    /// as 3. The method yields nothing, so it finishes in the same frame.
    /// </summary>
    public IEnumerator setInfo(Offering offering, EvolutiveCardAsset evolutiveCard, int level)
    {
        m_currentStatus = OfferingStatus.Locked;

        m_offeringItem = OmgMain.OfferingsFactory.CreateItem(offering, false);

        if (m_offeringItem != null)
        {
            m_offeringItem.SetStatus(m_currentStatus);
            // With worldPositionStays set to false the item keeps its local layout, and the zero
            // local position then centres it on the front transform.
            m_offeringItem.transform.SetParent(m_front, false);
            m_offeringItem.transform.localPosition = Vector3.zero;
        }

        // GetOfferingText returns an empty string for card and quest offerings, so those give an
        // empty name in both texts.
        var tOfferingName = GetOfferingText(offering).ToUpper();

        m_longText = GameSingleton.GetText(i18nTextKey.REWARD_OFFERING_TEXT, tOfferingName.ToUpper());
        m_shortText = tOfferingName;

        // The long text is shown first; m_shortText is kept on the base class next to it.
        m_text.text = m_longText;

        m_titleText.text = GameSingleton.GetText(i18nTextKey.REWARD_EVOLUTIVE_CARD_LEVEL_GAIN_TITLE, i18n.DisplayedName(evolutiveCard).ToUpper(), level + 1);

        m_displayKamas = DisplayKamas(offering);
        
        yield break;
    }


    /// <summary>
    /// Returns true only when the offering details derive from AbstractRewardOfferingDetailsData
    /// and their reward is a KamaRewardItemData. Every other detail type gives false.
    /// </summary>
    private static bool DisplayKamas(Offering offering)
    {
        if (!(offering.Asset.Data.Details is AbstractRewardOfferingDetailsData))
        {
            return false;
        }

        var tOfferingDetailsData = offering.Asset.Data.Details as AbstractRewardOfferingDetailsData;

        return tOfferingDetailsData.Reward is KamaRewardItemData;
    }


    /// <summary>
    /// Books and stories use the asset's displayed name, puzzles and videos use the offering's
    /// displayed index, and Eliacube uses a fixed text. A treasure uses the text from its reward
    /// info, and every other type gives an empty string.
    /// </summary>
    private static string GetOfferingText(Offering offering)
    {
        switch (offering.Type)
        {
            case OfferingType.Book:
                return GameSingleton.GetText(i18nTextKey.REWARD_OFFERING_BOOK_TEXT, i18n.DisplayedName(offering.Asset));
            case OfferingType.Story:
                return GameSingleton.GetText(i18nTextKey.REWARD_OFFERING_STORY_TEXT, i18n.DisplayedName(offering.Asset));
            case OfferingType.Puzzle:
                return GameSingleton.GetText(i18nTextKey.REWARD_OFFERING_PUZZLE_TEXT, offering.DisplayedIndex());
            case OfferingType.Video:
                return GameSingleton.GetText(i18nTextKey.REWARD_OFFERING_VIDEO_TEXT, offering.DisplayedIndex());
            case OfferingType.Eliacube:
                return GameSingleton.GetText(i18nTextKey.REWARD_OFFERING_ELIACUBE_TEXT);
            case OfferingType.Treasure:
                // The treasure case reads the reward from the details cast to
                // TreasureOfferingDetailsData.
                var lData = offering.Asset.Data.Details as TreasureOfferingDetailsData;
                return OfferingRewardInfo.GetRewardInfo(lData.Reward).Text;
            case OfferingType.Card:
            case OfferingType.Quest:
            default:
                return string.Empty;
        }
    }

    #endregion

    #region Triggers

    /// <summary>
    /// Has an effect only for kama offerings. If the window closes before OnOpenComplete ran, the
    /// first kama update still happens here, once.
    /// </summary>
    [UsedImplicitly]
    public void OnClose()
    {
        if (m_displayKamas)
        {
            // Passing true to Stop also stops the child particle systems.
            m_kamaFX.Stop(true);

            var tCurrencyCount = UICreator.Instance.TopUI.CurrencyCount;

            if (!m_updateExecuted)
            {
                tCurrencyCount.ExecuteFirstKamasUpdate();
            }

            if (wasHidden)
            {
                tCurrencyCount.Hide = true;
            }
        }
    }

    #endregion
}
