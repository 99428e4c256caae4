using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events.GameEventData.Types;
using UnityEngine;
using UnityEngine.UI;
using EventType = Pelnerix.OMG.Games.Events.GameEventData.Types.EventType;

/// <summary>
/// If the HistoryVisualObject use to display a Dofus.
/// </summary>
public class HistoryVisualObjectDofus : HistoryVisualObject
{
    /// <summary>
    /// Image displaying the Dofus
    /// </summary>
    [SerializeField]
    [Header("Dofus Part")]
    private Image m_dofusImage;

    /// <summary>
    /// Image of the trap flag
    /// </summary>
    [SerializeField]
    private Image m_flag;

    /// <summary>
    /// Text of the trap flag
    /// </summary>
    [SerializeField]
    private Text m_flagText;

    [SerializeField]
    private Image m_lifeBackground;

    [SerializeField]
    private Image[] m_lifePoints;

    [SerializeField]
    private HistoryDofusObjectResources m_resources;

    private bool m_displayFlag = false;

    /// <summary>
    /// The life background color to put back when fading.
    /// </summary>
    private Color m_lifeBackgroundColor = Color.white;

    /// <summary>
    /// The life points color to put back when fading.
    /// </summary>
    private Color m_lifeColor = Color.white;

    /// <summary>
    /// If the Dofus flag need to be displayed.
    /// </summary>
    public bool DisplayFlag
    {
        get { return m_displayFlag; }
    }

    /// <summary>
    /// To set information for the Dofus image.
    /// </summary>
    /// <param name="dofusObject">The HistoryDofusObject associated</param>
    public void setInfo(HistoryDofusObject dofusObject)
    {
        bool Revealed = dofusObject.Revealed;

        bool trapped = false;
        DofusType realType = dofusObject.Type;

        // Reveal and pierce effects in the list override the stored reveal state and type; the
        // last reveal found wins.
        for (int i = 0; i < dofusObject.Effects.Count; i++)
        {
            if (dofusObject.Effects[i].EventType == EventType.DOFUS_REVEALED)
            {
                Revealed = true;
                realType = (DofusType)(dofusObject.Effects[i] as DofusRevealedEvent).DofusType;
            }

            if (dofusObject.Effects[i].EventType == EventType.DofusPieced)
                trapped = true;
        }

        DofusDefinition dofusDef = OmgMain.DofusDictionary.Get(realType, Revealed);


        // With no definition found, the previous sprite is left in place.
        if (null != dofusDef)
        {
            m_dofusImage.sprite = dofusDef.spriteUI;
        }

        m_lifeBackgroundColor =  dofusObject.IsMine ? m_resources.m_alliedBackLifeColor : m_resources.m_opponentBackLifeColor;
        m_lifeColor = dofusObject.IsMine ? m_resources.m_alliedLifeColor : m_resources.m_opponentLifeColor;

        m_lifeBackground.color = m_lifeBackgroundColor;

        for (int i = 0; i < m_lifePoints.Length; i++)
        {
            m_lifePoints[i].color = m_lifeColor;
            // One pip is shown per life point. Life above the pip count is capped, and zero or
            // less shows none.
            m_lifePoints[i].gameObject.SetActive(i < dofusObject.Life);
        }

        // The trap flag is shown only on opponent Dofus that were pierced.
        if (!dofusObject.IsMine && trapped)
        {
            m_flagText.gameObject.SetActive(true);
            m_flag.gameObject.SetActive(true);
            m_flag.sprite = realType == DofusType.Bad ? m_resources.m_flagBadSprite : m_resources.m_flagGoodSprite;
            m_flagText.text = GameSingleton.GetText(realType == DofusType.Bad ? i18nTextKey.DOFUS_CATCH_TRUE : i18nTextKey.DOFUS_CATCH_FALSE);
            m_displayFlag = true;
        }
        else
        {
            m_flagText.gameObject.SetActive(false);
            m_flag.gameObject.SetActive(false);
            m_displayFlag = false;
        }
    }

    /// <summary>
    /// To set the color overlay this HistoryVisualObjectDofus should use.
    /// </summary>
    /// <param name="value">The color to apply on this object</param>
    public override void setFadeColor(Color value)
    {
        base.setFadeColor(value);

        // Image and flag take the fade colour directly, replacing any base colour. Life colours
        // are multiplied so the side colour is kept.
        m_dofusImage.color = value;
        m_flag.color = value;
        m_flagText.color = value;

        m_lifeBackground.color = m_lifeBackgroundColor * value;

        for (int i = 0; i < m_lifePoints.Length; i++)
        {
            m_lifePoints[i].color = m_lifeColor * value;
        }
    }
}
