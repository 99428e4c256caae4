/*
 * Shows a quest offering: the quest's name, whether it is completed, its progress, its reward, and
 * an icon and panel colour for the quest's game mode. Completion comes from the offering's own
 * Status. A completed tile gets the check, the completed background and the default material. An
 * incomplete tile gets a desaturated image and a "current/max" progress count. The reward sprite
 * arrives asynchronously, so it can replace the image after ApplyDetails has finished.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class QuestOfferingItemUI : OfferingItemUI<QuestOfferingDetailsData>
{
    [SerializeField]
    private Text m_rewardValueText;

    [SerializeField]
    private Sprite m_iconDungeon;

    [SerializeField]
    private Color m_dungeonQuestColor;

    [SerializeField]
    private Sprite m_iconPvp;

    [SerializeField]
    private Color m_pvpQuestColor;

    [SerializeField]
    private Image m_textIdPanel;

    [SerializeField]
    private Image m_questIcon;
    
    /// <summary>
    /// Colour used for the Default game mode and as the fallback for unknown modes.
    /// </summary>
    [SerializeField]
    [Header("GameMode")]
    private Color m_questColor = new Color(2,90,252,255);

    [SerializeField]
    [Header("Completion")]
    private Image m_background;

    [SerializeField]
    private Image m_completedBackground;

    [SerializeField]
    private Image m_completedCheck;

    [SerializeField]
    private Text m_completionText;

    [SerializeField] 
    private Material m_desatMaterial;

    [SerializeField]
    private Material m_defaultMaterial;

    /// <summary>
    /// Reading this key throws. In the base class it is read only on the evolutive-card branch of
    /// SetObtentionText.
    /// </summary>
    public override i18nTextKey ObtentionTextKey
    {
        get
        {
            throw new System.Exception("should not be called");
        }
    }

    /// <summary>
    /// Requires the offering's origin to be an OfferingOriginQuest. Any other origin makes the cast
    /// yield null, and reading Quest then throws.
    /// </summary>
    public Quest GetQuest()
    {
        var origin = Offering.Origin as OfferingOriginQuest;
        return origin.Quest;
    }

    protected override IEnumerator ApplyDetails(QuestOfferingDetailsData data, OfferingStatus status)
    {
        var quest = GetQuest();
        if (quest == null)
        {
            Debug.LogError("no quest found for offering " + Offering.Asset.Id);
            yield break;
        }

        string displayedName = i18n.DisplayedName(quest);
        SetTextId(displayedName);

        // Completion is read from Offering.Status, not from the status argument, so both must
        // agree for the views to match.
        bool isCompleted = Offering.Status != OfferingStatus.Locked;
        m_completedCheck.gameObject.SetActive(isCompleted);
        m_completedBackground.gameObject.SetActive(isCompleted);

        // The background's centre is filled only while the quest is incomplete.
        m_background.fillCenter = !isCompleted;
        if (isCompleted)
        {
            Image.material = m_defaultMaterial;
            m_completionText.text = GameSingleton.GetText(i18nTextKey.OFFERING_QUEST_COMPLETED);
        }
        else
        {
            Image.material = m_desatMaterial;
            // The progression is looked up by the quest's data id, and its Current and Max values
            // form the text, for example "3/5".
            var progression = OmgMain.QuestManager.GetPlayerProgression(quest.Data.Id);
            m_completionText.text = progression.Current + "/" + progression.Max;
        }

        // Only the reward quantity is shown as text, for example "2x". The sprite loads in the
        // background and replaces the image when it arrives.
        var rewardInfo = OfferingRewardInfo.GetRewardInfo(data.Reward);
        m_rewardValueText.text = rewardInfo.Quantity + "x";
        rewardInfo.LoadSpriteAsync(this, sprite => { Image.sprite = sprite;});
        ApplyQuestIcon();
    }

    /// <summary>
    /// Looks up the quest again and derives the icon and panel colour from its game mode. The icon
    /// component is disabled when there is no icon, which is the case for the Default mode.
    /// </summary>
    private void ApplyQuestIcon()
    {
        var quest = GetQuest();

        var gameMode = quest.GetGameMode(OmgMain.QuestManager);

        Sprite icon = GetQuestIcon(gameMode);
        var color = GetQuestColor(gameMode);

        m_questIcon.enabled = icon != null;
        m_questIcon.sprite = icon;
        m_textIdPanel.color = color;
    }

    /// <summary>
    /// An unknown mode is logged and gets no icon.
    /// </summary>
    private Sprite GetQuestIcon(Quest.GameMode gameMode)
    {
        switch (gameMode)
        {
            case Quest.GameMode.Default:
                return null;
            case Quest.GameMode.Dungeon:
                return m_iconDungeon;
            case Quest.GameMode.Pvp_FriendExcluded:
                return m_iconPvp;
            default:
                Debug.LogError("gameMode unknow " + gameMode);
                return null;
        }
    }

    /// <summary>
    /// An unknown mode is logged and falls back to the default quest colour.
    /// </summary>
    private Color GetQuestColor(Quest.GameMode gameMode)
    {
        switch (gameMode)
        {
            case Quest.GameMode.Default:
                return m_questColor;
            case Quest.GameMode.Dungeon:
                return m_dungeonQuestColor;
            case Quest.GameMode.Pvp_FriendExcluded:
                return m_pvpQuestColor;
            default:
                Debug.LogError("gameMode unknow " + gameMode);
                return m_questColor;
        }
    }
}
