/*
 * Shows a cosmetic customisation reward. The setInfo coroutine waits for the "customisations"
 * asset bundle, then looks up the customisation and sets the short and long texts. It then passes
 * the customisation to the typed overload that matches its type; that overload shows one preview
 * object and loads its sprite or text. It unloads the bundle at the end.
 */
using System.Collections;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Datas.Customisation;
using Assets.Code.Game.EvolutiveCards;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;

public class CustomisationRewardUI : AbstractRewardUI
{
    [SerializeField] private GameObject m_dialog;

    [SerializeField] private Text m_dialogText;

    [SerializeField] private GameObject m_emote;

    [SerializeField] private Image m_emoteImage;

    [SerializeField] private GameObject m_pedestal;

    [SerializeField] private Image m_pedestalImage;

    [SerializeField] private GameObject m_trophy;

    [SerializeField] private Image m_trophyImage;

    private void Awake()
    {
        // All four previews start hidden, so only the one enabled by a typed setInfo overload is
        // visible.
        m_pedestal.SetActive(false);
        m_trophy.SetActive(false);
        m_emote.SetActive(false);
        m_dialog.SetActive(false);
    }

    public void setInfo(TrophyCustomisation trophy)
    {
        m_trophy.SetActive(true);
        SpritePath spritePath = trophy.previewSpritePath;
        // A null sprite path clears the image; otherwise the sprite is loaded synchronously from
        // the "customisations" bundle, so that bundle must already be loaded.
        m_trophyImage.sprite = spritePath == null ? null :
            spritePath.LoadImmediate("customisations");
    }

    public void setInfo(ChatEmoteCustomisation emote)
    {
        m_emote.SetActive(true);
        SpritePath spritePath = emote.previewSpritePath;
        m_emoteImage.sprite = spritePath == null ? null :
            spritePath.LoadImmediate("customisations");
    }

    public void setInfo(ChatDialogCustomisation dialog)
    {
        m_dialog.SetActive(true);
        m_dialogText.text = dialog.GetDisplayText(null);
    }

    public void setInfo(PedestalCustomisation pedestal)
    {
        m_pedestal.SetActive(true);
        SpritePath spritePath = pedestal.previewSpritePath;
        m_pedestalImage.sprite = spritePath == null ? null :
            spritePath.LoadImmediate("customisations");
    }


    public virtual IEnumerator setInfo(CustomisationId customisationId, bool shortText = false)
    {
        // Waits frame by frame for the bundle, because the typed overloads below load their
        // sprites from it.
        AssetBundleLoadOperation assetBundleLoadOp =
            AssetBundleManager.LoadAssetBundle("customisations", true);

        while (!assetBundleLoadOp.isDone)
        {
            yield return null;
        }
        
        
        Customisation customisation = OmgMain.CustomisationDictionary.GetCustomisation(customisationId.Value);

        // The name key is "CUSTOMISATION_NAME_" followed by the string form of the id.
        string customName = GameSingleton.GetText("CUSTOMISATION_NAME_" + customisationId);
        
        m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_CUSTOMISATION_SHORT_TEXT, customName);
        m_longText = GameSingleton.GetText(i18nTextKey.REWARD_CUSTOMISATION_TEXT, customName);
        m_text.text = shortText ? m_shortText : m_longText;

        // Types not listed here set only the texts and leave every preview hidden.
        switch (customisation.GetCustomType())
        {
            case CustomisationType.ChatDialog:
                setInfo((ChatDialogCustomisation) customisation);
                break;
            case CustomisationType.ChatEmote:
                setInfo((ChatEmoteCustomisation) customisation);
                break;
            case CustomisationType.Pedestal:
                setInfo((PedestalCustomisation) customisation);
                break;
            case CustomisationType.Trophy:
                setInfo((TrophyCustomisation) customisation);
                break;
        }
        
        // Unloaded only after the typed overload has assigned its sprites.
        AssetBundleManager.UnloadAssetBundle("customisations", false, true);
    }
}
