/*
 * End-of-fight screen. setInfo sets up the buttons for tutorial or normal fights and loads the
 * god's victory or defeat art into the sprite renderer. The continue button stops the looping
 * opening sound, hides the history, disables itself and raises OnContinueClick.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

public class VictoryDefeatUI : AnimatedMenu
{
    [SerializeField] private AnimatedMenuAudio m_audio;
    [SerializeField] private SpriteRenderer m_godSpriteRenderer;
    [SerializeField] private Button         m_continueButton;
    [SerializeField] private Text           m_continueButtonText;
    [SerializeField] private Button         m_showHistoryButton;

    public Action OnContinueClick;

    private void Start()
    {
        m_continueButton.onClick.AddListener(() => { onContinueClick(); });
        m_showHistoryButton.onClick.AddListener(OmgMain.FrontGameUI.showHistory);
    }

    /// <summary>
    /// In a tutorial the history button is hidden and any result other than a win shows RESTART. An
    /// endState not listed in the switch loads no art.
    /// </summary>
    public IEnumerator setInfo(EndFight endState, God god)
    {
        bool isTuto = OmgMain.FightInfo.FightConfig.IsTuto;

        m_showHistoryButton.gameObject.SetActive(!isTuto);
        m_continueButtonText.text = GameSingleton.GetText(isTuto && endState != EndFight.Win ? i18nTextKey.RESTART : i18nTextKey.CONTINUE);

        switch (endState)
        {
            case EndFight.Win:
                yield return GameSingleton.Instance.GodUIAssetDictionnary[god].LoadVictoryGod(SetGodSprite);
                break;
            case EndFight.Lose:
            case EndFight.Cancelled:
            case EndFight.Draw:
                yield return GameSingleton.Instance.GodUIAssetDictionnary[god].LoadDefeatGod(SetGodSprite);
                break;
        }
    }

    private void SetGodSprite(Sprite s)
    {
        m_godSpriteRenderer.sprite = s;
    }
    private void onContinueClick()
    {
        m_audio.StopLoopingOpeningSound();
        OmgMain.FrontGameUI.hideHistory();
        // Disabling the button keeps a second click from raising OnContinueClick again.
        m_continueButton.interactable = false;
        OnContinueClick.SafeInvoke();
    }
}
