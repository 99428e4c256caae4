/*
 * Shows one player quest in a UI panel. setInfo stores the quest, whether a daily reset is
 * available and a reward flag, then refreshes at once only if the object is active in the
 * hierarchy; otherwise OnEnable does the refresh when the panel is shown. UpdateInfos fills the
 * intro text, title, description, illustration, tick, reward icon and quantity, reset button and
 * type label, and ends with UpdateProgress. The reset button sends a reset command for the stored
 * quest to the player service.
 */
using System;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Quests;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class ChallengeUI : MonoBehaviour
{
    #region Fields

    #region Constants

    private const char LEFT_GUILLEMET = '«';
    private const char RIGHT_GUILLEMET = '»';

    #endregion

    #region SerializeFields

    [SerializeField]
    private Text m_challengeType;
    [SerializeField]
    private Text m_introText;
    [SerializeField]
    private Text m_title;
    [SerializeField]
    private Text m_description;
    [SerializeField]
    private Image m_gainSprite;
    [SerializeField]
    private Text m_gainQuantityText;
    [SerializeField]
    private Image m_illustration;
    [SerializeField]
    private Image m_tickImage;
    [SerializeField]
    private Button m_resetButton;

    // progress part
    [SerializeField]
    private GameObject m_progressContainer;
    [SerializeField]
    private Text m_progressText;
    [SerializeField]
    private LoadingBar m_progressBar;

    [Header("Resources")]
    [SerializeField]
    private Color m_dayProgressColor = Color.black;

    [SerializeField]
    private Sprite m_kamaPictoSprite;

    [SerializeField]
    private Sprite m_cardsPictoSprite;

    [SerializeField]
    private Sprite m_wheelTokenPictoSprite;

    [SerializeField, EnumPopup(typeof(i18nTextKey))]
    private string m_introTextForOnceTuto;
    [SerializeField, EnumPopup(typeof(i18nTextKey))]
    private string m_introTextForOnceOther;
    [SerializeField, EnumPopup(typeof(i18nTextKey))]
    private string m_introTextForEveryDay;
    [SerializeField, EnumPopup(typeof(i18nTextKey))]
    private string m_introTextForOther;

    #endregion SerializeFields

    #region private read only vars

    /// <summary>
    /// Null until setInfo is called; UpdateInfos returns early while it is null, so enabling the
    /// panel before setInfo leaves it unchanged.
    /// </summary>
    private PlayerQuest m_info;
    private bool m_dailyResetAvailable;
    /// <summary>
    /// When true, the reset button stays hidden whatever the quest state; setInfo defaults it to
    /// true.
    /// </summary>
    private bool m_reward;

    #endregion

    #endregion

    #region Accessors

    public PlayerQuest Info
    {
        get { return m_info; }
    }

    #endregion

    #region MonoBehaviours

    /// <summary>
    /// When enabled and info exist, display it
    /// </summary>
    public void OnEnable()
    {
        // Catches a setInfo call made while the object was inactive, because setInfo only
        // refreshes when active in the hierarchy.
        UpdateInfos();
    }

    #endregion

    /// <summary>
    /// set the quest
    /// </summary>
    /// <param name="quest"></param>
    /// <param name="dailyResetAvailable"></param>
    public void setInfo(PlayerQuest quest, bool dailyResetAvailable, bool reward = true)
    {
        m_info = quest;
        m_dailyResetAvailable = dailyResetAvailable;
        m_reward = reward;
        if (gameObject.activeInHierarchy)
        {
            UpdateInfos();
        }
    }

    #region Private Functions

    /// <summary>
    /// display quest info
    /// </summary>
    private void UpdateInfos()
    {
        if (m_info == null)
            return;

        if (m_introText != null)
        {
            // Daily quests use the m_introTextForOther key, EveryDay quests use
            // m_introTextForEveryDay, and Once quests choose by the TUTO tag; any other type
            // clears the intro text.
            switch (m_info.QuestType)
            {
                case QuestType.Daily:
                    m_introText.text = GameSingleton.GetText(m_introTextForOther);
                    break;

                case QuestType.Once:
                    if (m_info.HasQuestTag(QuestTag.TUTO))
                    {
                        m_introText.text = GameSingleton.GetText(m_introTextForOnceTuto);
                    }
                    else
                    {
                        m_introText.text = GameSingleton.GetText(m_introTextForOnceOther);
                    }
                    break;

                case QuestType.EveryDay:
                    m_introText.text = GameSingleton.GetText(m_introTextForEveryDay);
                    break;

                default:
                    m_introText.text = string.Empty;
                    break;
            }
        }

        m_title.text = m_info.DisplayedName().ToUpper();

        m_description.text = m_info.DisplayedDescription();

        if (m_illustration != null)
        {
            // The sprite is assigned in the callback once the "ui/quests" bundle is loaded, so the
            // illustration can change after this method has returned.
            AssetBundleUtility.LoadBundle(this, "ui/quests", () => m_illustration.sprite = m_info.Quest.Sprite.LoadImmediate("ui/quests"));
        }

        // manage the tick
        if (m_tickImage)
            m_tickImage.gameObject.SetActive(m_info.QuestState == QuestStatus.Succeed);

        // get reward
        AbstractRewardItemData reward = m_info.FirstReward();

        // if reward is kama
        KamaRewardItemData kamaReward = reward as KamaRewardItemData;
        // Hidden first so that it stays hidden when the first reward is null or is none of the
        // three handled types, since each "as" cast then yields null.
        if (m_gainQuantityText)
        {
            m_gainQuantityText.gameObject.SetActive(false);
        }
        if (kamaReward != null && m_gainQuantityText && m_gainSprite)
        {
            // Integer average of the range, rounded down: min 10 and max 15 give 12, shown as "12
            // x".
            int kamaAvg = (kamaReward.MinQuantity + kamaReward.MaxQuantity) / 2;
            m_gainQuantityText.text = kamaAvg + " x";
            m_gainQuantityText.gameObject.SetActive(true);

            m_gainSprite.sprite = m_kamaPictoSprite;
        }

        // if reward is wheelToken
        WheelTokenRewardItemData wheelReward = reward as WheelTokenRewardItemData;
        // Checked separately from the kama case with the same text and sprite fields, so if both
        // matched, this one would win.
        if (wheelReward != null && m_gainQuantityText && m_gainSprite)
        {
            int wheelAvg = (wheelReward.MinQuantity + wheelReward.MaxQuantity) / 2;
            m_gainQuantityText.text = wheelAvg + " x";
            m_gainQuantityText.gameObject.SetActive(true);

            m_gainSprite.sprite = m_wheelTokenPictoSprite;
        }

        // if reward is card
        BoosterRewardItemData cardReward = reward as BoosterRewardItemData;
        if (cardReward != null && m_gainQuantityText && m_gainSprite)
        {
            m_gainQuantityText.text = cardReward.Quantity + " x";
            m_gainQuantityText.gameObject.SetActive(true);

            // The booster asset is looked up by id only to get its quest reward sprite.
            BoosterAsset booster = GameSingleton.Instance.GetBooster(cardReward.BoosterId);
            m_gainSprite.sprite = booster.GetQuestRewardSprite();
        }

        // change color if daily
        switch (m_info.QuestType)
        {
            // Daily quests also tint the type label with m_dayProgressColor; types other than
            // Daily and Once leave the title's active state as it was.
            case QuestType.Daily:
                m_title.gameObject.SetActive(true);
                if (m_challengeType != null)
                    m_challengeType.color = m_dayProgressColor;
                break;

            case QuestType.Once:
                m_title.gameObject.SetActive(true);
                break;
        }

        // manage reset button
        if (m_resetButton)
        {
            // The listeners are cleared before ResetClicked is added, so repeated refreshes of the
            // same panel never stack more than one handler.
            if (!m_reward && IsResetable(m_info, m_dailyResetAvailable))
            {
                m_resetButton.gameObject.SetActive(true);
                m_resetButton.onClick.RemoveAllListeners();
                m_resetButton.onClick.AddListener(ResetClicked);
            }
            else
            {
                m_resetButton.gameObject.SetActive(false);
                m_resetButton.onClick.RemoveAllListeners();
            }
        }

        // switch text entry
        if (m_challengeType != null)
            switch (m_info.QuestType)
            {
                case QuestType.Once:
                    m_challengeType.text = GameSingleton.GetText(i18nTextKey.QUEST_ONCE);
                    break;
                case QuestType.Daily:
                    m_challengeType.text = GameSingleton.GetText(i18nTextKey.QUEST_DAILY);
                    break;
            }

        UpdateProgress(true);
    }

    /// <summary>
    /// True only for a Daily quest still in the Started state while a daily reset is available.
    /// </summary>
    private static bool IsResetable(PlayerQuest quest, bool dailyResetAvailable)
    {
        return quest.QuestType == QuestType.Daily && quest.QuestState == QuestStatus.Started
               && dailyResetAvailable;
    }

    private void UpdateProgress(bool display)
    {
        // Without a container, nothing about progress is touched, not even the text or bar.
        if (!m_progressContainer)
            return;

        m_progressContainer.SetActive(display);

        // The progression comes from the quest manager by the quest's Uuid, not from the stored
        // PlayerQuest.
        QuestProgression progression = OmgMain.QuestManager.GetPlayerProgression(m_info.Uuid);

        // A succeeded quest shows the complete text; otherwise the raw counts are shown, for
        // example "3/5".
        m_progressText.text = m_info.QuestState == QuestStatus.Succeed ? GameSingleton.GetText(i18nTextKey.QUEST_COMPLETE) : progression.Current + "/" + progression.Max;

        // The cast makes this a float division: 3 of 5 gives 0.6 rather than the integer result 0.
        m_progressBar.value = (float)progression.Current / progression.Max;
    }

    private void ResetClicked()
    {
        // Builds the command with the stored quest's Uuid and sends it to the player service; this
        // method does not change the display itself, which only changes when setInfo or OnEnable
        // runs again.
        Pelnerix.OMG.Quests.QuestsPublicProtocol.ResetQuestCmd resetCmd = Pelnerix.OMG.Quests.QuestsPublicProtocol.ResetQuestCmd.CreateBuilder().SetQuestUuid(m_info.Uuid.Value).Build();
        OmgMain.Connection.Send(resetCmd, Pelnerix.OMG.Network.OmgServerConnection.PLAYER_SERVICE_ID);
    }

    #endregion Private Functions
}
