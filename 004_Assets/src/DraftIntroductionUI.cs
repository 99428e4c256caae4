/*
 * Plays a scripted introduction as a click-through sequence between two gods, a summoned card and
 * screen effects. NextStep runs the action for m_step and then advances it. Dialog steps enable
 * the click zone, so the player's click calls NextStep again. Timed coroutines keep clicks
 * disabled and call NextStep themselves when done. Start builds the card view, Initialize loads
 * both gods into the dialogs, and StartIntro begins at OPEN. Closing the menu at END raises
 * OnCloseRequested.
 */
using System;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Art.UI.NewUI.Code.Tuto;
using Assets.Code.Game.UI.GodDialogs;
using com.pelnerix.omg.data;
using System.Collections;
using System.Linq;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Main;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class DraftIntroductionUI : AnimatedMenu
{
    /// <summary>
    /// Order matters: NextStep increments the value, so each entry's position is its turn in the
    /// sequence.
    /// </summary>
    private enum Steps
    {
        OPEN,
        ECA_1,
        CRA_1,
        ECA_2,
        MILKAR_FIGHT,
        ECA_3,
        TOKEN_RAIN,
        CRA_2,
        ECA_4,
        END
    }

    [SerializeField]
    private GodDialogs m_godDialogs;

    [SerializeField]
    private Button m_clickZone;

    [SerializeField]
    private GameObject m_card;

    [SerializeField]
    private CardsEffects m_cardsEffects;

    [SerializeField]
    private AnimationCurve rotationCurve;

    [SerializeField]
    private Animator m_secondaryAnimator;

    [SerializeField]
    private Sprite m_dofusSprite;

    [SerializeField]    
    private GameObject m_fxContainer;

    [SerializeField]    
    private GameObject m_milkarAtkFx;

    [SerializeField]
    private GameObject m_chipsRainFx;
    
    [HideInInspector]
    public UnityEvent OnMilkarSpawn;
    [HideInInspector]
    public UnityEvent OnMilkarAttack;
    [HideInInspector]
    public UnityEvent OnDofusShatter;
    [HideInInspector]
    public UnityEvent OnTokenRain;
    [HideInInspector]
    public UnityEvent OnCraAngry;
    [HideInInspector]
    public UnityEvent OnCraCrying;

    private Steps m_step;

    [SerializeField]
    private float m_rotationSpeed = 2;

    public event Action OnCloseRequested;

    /// <summary>
    /// Builds the card view hidden, turned 180 degrees on Y inside a container turned 270.
    /// SpawnCard later turns the container a further 90 degrees, from 270 to 180.
    /// </summary>
    [UsedImplicitly]
    private void Start()
    {
        m_clickZone.interactable = false;
        m_clickZone.onClick.AddListener(NextStep);
        m_card.gameObject.SetActive(false);
        TradingCardAsset tradingCardAsset = GameSingleton.Instance.GetTradingCard(new TradingCardId(384));
        CardInstance cardInstance = new CardInstance(CardInstanceId.INVALID, tradingCardAsset);
        CardView prefabView = OmgMain.PrefabFactory.GetCardPrefab(CardType.Summon);
        prefabView = Instantiate(prefabView);
        prefabView.SetCardBack(OmgMain.DeckConfiguration.CardBacks.FirstOrDefault());
        prefabView.SetCardInstance(cardInstance);
        prefabView.transform.SetParent(m_card.transform, false);
        RectTransform cardRectTransform = prefabView.GetComponent<RectTransform>();
        cardRectTransform.anchoredPosition = Vector3.zero;
        cardRectTransform.localScale = Vector3.one;
        cardRectTransform.localRotation = Quaternion.Euler(0f, 180f, 0f);
        prefabView.gameObject.SetActive(true);
        m_cardsEffects.Init(prefabView);

        RectTransform containerRectTransform = m_card.GetComponent<RectTransform>();
        containerRectTransform.localRotation = Quaternion.Euler(0f, 270f, 0f);
        // Close completion is relayed as OnCloseRequested through _OnCloseComplete.
        OnCloseComplete += _OnCloseComplete;
    }

    public IEnumerator Initialize()
    {
        yield return m_godDialogs.SetInfo(God.Ecaflip, God.Cra);
    }

    /// <summary>
    /// Resets to OPEN and runs it at once. The OPEN coroutine then advances the sequence by itself.
    /// </summary>
    public void StartIntro()
    {
        m_clickZone.interactable = false;
        m_step = Steps.OPEN;
        NextStep();
    }

    /// <summary>
    /// m_step is incremented right after a step starts, so a coroutine that later calls NextStep
    /// runs the following step. Example: OPEN starts OpenGods and m_step becomes ECA_1, then
    /// OpenGods ends by calling NextStep, which calls Eca with DRAFT_INTRO_1. Past END no case
    /// matches.
    /// </summary>
    private void NextStep()
    {
        switch (m_step)
        {
            case Steps.OPEN:
                StartCoroutine(OpenGods());
                break;
            case Steps.ECA_1:
                Eca(i18nTextKey.DRAFT_INTRO_1);
                break;
            case Steps.CRA_1:
                StartCoroutine(SpawnCard());
                break;
            case Steps.ECA_2:
                StartCoroutine(CraAngry());
                break;
            case Steps.MILKAR_FIGHT:
                StartCoroutine(MilkarFight());
                break;
            case Steps.ECA_3:
                Eca(i18nTextKey.DRAFT_INTRO_4);
                break;
            case Steps.TOKEN_RAIN:
                StartCoroutine(TokenRain());
                break;
            case Steps.CRA_2:
                Cra(i18nTextKey.DRAFT_INTRO_5);
                break;
            case Steps.ECA_4:
                Eca(i18nTextKey.DRAFT_INTRO_6);
                break;
            case Steps.END:
                m_godDialogs.CloseDialogs();
                Close();
                break;
        }

        m_step++;
    }

    /// <summary>
    /// Runs for the ECA_2 step: plays the right god's angry overlay, then two seconds later shows a
    /// left-god line and re-enables clicks.
    /// </summary>
    private IEnumerator CraAngry()
    {
        OnCraAngry.SafeInvoke();
        m_clickZone.interactable = false;
        m_godDialogs.RightGod(GodDialogs.OverlayAnim.Angry);
        yield return new WaitForSeconds(2f);
        Eca(i18nTextKey.DRAFT_INTRO_3);
    }

    private IEnumerator OpenGods()
    {
        yield return new WaitForSeconds(0.5f);
        m_clickZone.interactable = false;
        m_godDialogs.OpenLeftGod();
        m_godDialogs.OpenRightGod();
        yield return new WaitForSeconds(0.5f);
        m_secondaryAnimator.SetTrigger("ChipsAppear");
        yield return new WaitForSeconds(1f);
        NextStep();
    }

    /// <summary>
    /// The timer grows by deltaTime times m_rotationSpeed, so at the default of 2 the turn takes
    /// about half a second. rotationCurve shapes the progress, and the last frame can evaluate it
    /// slightly past 1.
    /// </summary>
    private IEnumerator SpawnCard()
    {
        m_clickZone.interactable = false;
        m_godDialogs.CloseTextDialogs();
        m_card.gameObject.SetActive(true);
        m_cardsEffects.cardAppear = true;
        float timer = 0f;
        Vector3 currentRot = m_card.transform.localRotation.eulerAngles;

        while (timer < 1f)
        {
            timer += Time.deltaTime * m_rotationSpeed;
            m_card.transform.localRotation = Quaternion.Euler(
                new Vector3(currentRot.x, Mathf.Lerp(currentRot.y, currentRot.y - 90f, rotationCurve.Evaluate(timer)),
                    currentRot.z));
            yield return null;
        }
        OnMilkarSpawn.SafeInvoke();
        yield return new WaitForSeconds(1f);
        // Ends on a right-god line, which lets the next click run ECA_2.
        Cra(i18nTextKey.DRAFT_INTRO_2);
    }

    /// <summary>
    /// Plays the attack and spawns its effect, then loads and opens the Dofus-destroyed menu. That
    /// menu closes itself once open, is unloaded after closing, and then MilkarFight2 continues the
    /// sequence.
    /// </summary>
    private IEnumerator MilkarFight()
    {
        m_godDialogs.CloseTextDialogs();
        m_clickZone.interactable = false;
        yield return new WaitForSeconds(1f);
        m_secondaryAnimator.SetTrigger("MilkarAttack");
        OnMilkarAttack.SafeInvoke();
        yield return new WaitForSeconds(0.2f);
        GameObject atkFx = Instantiate(m_milkarAtkFx);
        atkFx.transform.SetParent(m_fxContainer.transform, Vector3.zero, Vector3.one);
        yield return new WaitForSeconds(1f);
        OnDofusShatter.SafeInvoke();
        yield return UICreator.Instance.CreateUIAsync<DofusDestroyUIMenu>(ResourcesLoader.UIMenu.FightFeedback_DofusDestroyedUI);
        DofusDestroyUIMenu dofusDestroyUI = UICreator.Instance.GetUI<DofusDestroyUIMenu>(ResourcesLoader.UIMenu.FightFeedback_DofusDestroyedUI);
        dofusDestroyUI.SetSprite(m_dofusSprite);
        dofusDestroyUI.OnOpenComplete += () => dofusDestroyUI.Close();
        dofusDestroyUI.OnCloseComplete += () =>
        {
            UICreator.Instance.UnloadUI(dofusDestroyUI);
            StartCoroutine(MilkarFight2());
        };
        dofusDestroyUI.Open();
    }

    /// <summary>
    /// Makes the card disappear and plays the crying overlay, then advances to ECA_3 without
    /// waiting for a click.
    /// </summary>
    private IEnumerator MilkarFight2()
    {
        m_cardsEffects.cardDisappear = true;
        yield return new WaitForSeconds(1f);
        OnCraCrying.SafeInvoke();
        m_godDialogs.RightGod(GodDialogs.OverlayAnim.Cry);
        yield return new WaitForSeconds(2f);
        NextStep();
    }

    /// <summary>
    /// Spawns the chip-rain effect and advances to CRA_2 after three seconds.
    /// </summary>
    private IEnumerator TokenRain()
    {
        m_godDialogs.CloseTextDialogs();
        m_clickZone.interactable = false;
        GameObject chipsRainFx = Instantiate(m_chipsRainFx);
        chipsRainFx.transform.SetParent(m_fxContainer.transform, Vector3.zero, Vector3.one);
        m_secondaryAnimator.SetTrigger("ChipsRain");
        OnTokenRain.SafeInvoke();
        yield return new WaitForSeconds(3f);
        NextStep();
    }

    private void _OnCloseComplete()
    {
        OnCloseRequested.SafeInvoke();
    }

    /// <summary>
    /// Waits for the right god's taunt animation to finish plus 0.3 seconds, then advances and
    /// re-enables clicks.
    /// </summary>
    private IEnumerator TauntStep()
    {
        m_clickZone.interactable = false;
        GodOverlayController rightGodController = m_godDialogs.RightGod(GodDialogs.OverlayAnim.Taunt);
        yield return new WaitForSeconds(1f);
        m_godDialogs.LeftGod(GodDialogs.OverlayAnim.Awkward);
        while (!rightGodController.AnimationFinished)
            yield return null;
        yield return new WaitForSeconds(0.3f);
        NextStep();
        m_clickZone.interactable = true;
    }

    /// <summary>
    /// Dialog steps leave clicks enabled, so the player's next click advances the sequence.
    /// </summary>
    private void Eca(i18nTextKey text)
    {
        m_clickZone.interactable = true;
        m_godDialogs.LeftGod(text);
    }

    private void Cra(i18nTextKey text)
    {
        m_clickZone.interactable = true;
        m_godDialogs.RightGod(text);
    }
}
