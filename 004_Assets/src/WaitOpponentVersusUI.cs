/*
 * Matchmaking screen with two phases. The wait phase shows the local player's rank, god preview
 * and a random tip. setVersusInfo then fills both players' rank and all-in draft values, picks a
 * background tip, loads the opponent's god preview and starts an audio snapshot. Finally it sets
 * the animator's "IsVersus" bool. hasFinishedOpening and hasFinishedVersus compare the current
 * animator state with the WaitIdle and VersusIdle hashes, so callers can poll them. God previews
 * are created transparent, and the animated alpha fields are copied onto them after each animation
 * update. Close stops the snapshot.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using FMOD.Studio;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class WaitOpponentVersusUI : AnimatedMenu
{
    [SerializeField] private Button    m_cancelButton;
    [SerializeField] private Button    m_cancelButtonMobile;
    [SerializeField] private GameObject m_waitHudGameObject;
    [SerializeField] private Text      m_searchingText;
    [SerializeField] private Text      m_waitTipsText;

    [SerializeField] private Text m_versusTipsText;

    [SerializeField] private LoadingBar m_loadingBar;

    /// <summary>
    /// Groups one side's UI references so the same code fills the allied and opponent panels.
    /// </summary>
    [Serializable]
    public class PlayerInfos
    {
        [SerializeField] public Text  m_nickname;
        [SerializeField] public Text  m_level;
        [SerializeField] public Image m_rankImage;
        [SerializeField] public GameObject m_rankObject;
        [SerializeField] public Text m_allInText;
        [SerializeField] public Animator m_allInAnimator;
        [SerializeField] public Transform     m_godDummy;
    }

    [Header("Player Infos")]
    [SerializeField] private PlayerInfos m_alliedInfos;
    [SerializeField] private PlayerInfos m_opponentInfos;

    [Header("Resources")]
    [SerializeField]
    private       RankPictos m_rankPictos;

    /// <summary>
    /// Animated value pushed onto the allied god sprite in OnDidApplyAnimationProperties; the
    /// opponent field below works the same way.
    /// </summary>
    [Range(0f, 1f)]
    [SerializeField]
    protected float m_godAlliedAlphaFactor;

    [Range(0f, 1f)]
    [SerializeField]
    protected float m_godOpponentAlphaFactor;

    [HideInInspector]
    public UnityEvent OnVersusSound;

    [HideInInspector]
    public UnityEvent OnCloseVersusSound;

    private SpriteRenderer m_godAlliedSpriteRenderer;
    private SpriteRenderer m_godOpponentSpriteRenderer;
    /// <summary>
    /// Wait tips are loaded once in Awake.
    /// </summary>
    private i18nTextKey[]  m_waitTipsKeys;
    /// <summary>
    /// Loaded on the first setVersusInfo from the allied god and kept for later calls, even if the
    /// god changes.
    /// </summary>
    private i18nTextKey[]  m_versusTipsKeys;

    public Action OnWaitCancel;

    /// <summary>
    /// Hashed once and compared against shortNameHash of the current animator state.
    /// </summary>
    private readonly static int VERSUS_IDLE_HASH = Animator.StringToHash("VersusIdle");
    private readonly static int WAIT_IDLE_HASH = Animator.StringToHash("WaitIdle");

    /// <summary>
    /// Only the button for the current UI mode is changed, matching the one Start shows.
    /// </summary>
    public bool CancelButtonInteractable
    {
        set
        {
            if (PlayerPreferences.UseMobileUI)
            {
                m_cancelButtonMobile.interactable = value;
            }
            else
            {
                m_cancelButton.interactable = value;
            }
        }
    }

    public bool WaitHudVisible {
        set {
            m_waitHudGameObject.SetActive(value);
        }
    }

    public float LoadingProgress
    {
        set { m_loadingBar.value = value; }
    }

    public string SearchingText
    {
        set { m_searchingText.text = value; }
    }

    /// <summary>
    /// True only while open with layer 0 in WaitIdle; during a transition into it, or in any other
    /// state, it is false.
    /// </summary>
    public override bool hasFinishedOpening
    {
        get { return IsOpen && Animator.GetCurrentAnimatorStateInfo(0).shortNameHash == WAIT_IDLE_HASH; }
    }

    public bool hasFinishedVersus
    {
        get { return IsOpen && Animator.GetCurrentAnimatorStateInfo(0).shortNameHash == VERSUS_IDLE_HASH; }
    }


    /// <summary>
    /// Removes any preview already under the dummies so only loaded previews are shown; Destroy
    /// takes effect at the end of the frame.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        m_searchingText.text = string.Empty;
        m_waitTipsKeys = LanguageConstants.getTipsKeys();
        if (m_opponentInfos.m_godDummy.childCount > 0)
            Destroy(m_opponentInfos.m_godDummy.GetChild(0).gameObject);
        if (m_alliedInfos.m_godDummy.childCount > 0)
            Destroy(m_alliedInfos.m_godDummy.GetChild(0).gameObject);
    }

    /// <summary>
    /// The integer Random.Range excludes its upper bound, so 5 keys give an index from 0 to 4; a
    /// new tip is picked on each enable.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        var tipKey = m_waitTipsKeys[UnityEngine.Random.Range(0, m_waitTipsKeys.Length)];
        m_waitTipsText.text = GameSingleton.GetText(tipKey);
    }

    /// <summary>
    /// Hooks up only the cancel button for the current UI mode and hides the other one.
    /// </summary>
    [UsedImplicitly]
    private void Start()
    {
        if (PlayerPreferences.UseMobileUI)
        {
            m_cancelButtonMobile.onClick.AddListener(OnCancelButtonClicked);
            m_cancelButtonMobile.gameObject.SetActive(true);
            m_cancelButton.gameObject.SetActive(false);
        }
        else
        {
            m_cancelButton.onClick.AddListener(OnCancelButtonClicked);
            m_cancelButton.gameObject.SetActive(true);
            m_cancelButtonMobile.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Set by setVersusInfo when an audio manager exists; stopped in Close.
    /// </summary>
    private EventInstance m_snapshotInstance;

    /// <summary>
    /// The snapshot is stopped only if one was started and the audio manager is still available.
    /// </summary>
    public override void Close()
    {
        base.Close();
        if (null != m_snapshotInstance)
        {
            var audioManager = OmgMain.AudioManager;
            if (null != audioManager)
            {
                audioManager.StopSnapshot(m_snapshotInstance);
            }
        }
    }

    /// <summary>
    /// A coroutine: the caller must yield it to wait for the allied god preview to load.
    /// </summary>
    public IEnumerator setWaitInfo(PlayerProfile playerProfile, God selectedGod, Pelnerix.OMG.Games.Common.GameType gameType)
    {
        m_alliedInfos.m_nickname.text = playerProfile.NickName;
        var playerRank = playerProfile.PlayerRank;
        // The rank text uses level and ranking; the image uses level only.
        m_alliedInfos.m_level.text = RankPictos.getRank(playerRank.Level, playerRank.Ranking);
        m_alliedInfos.m_rankImage.sprite = m_rankPictos.getSprite(playerRank.Level);
        // Rank visuals are shown only for ranked games.
        m_alliedInfos.m_rankObject.SetActive(gameType == Pelnerix.OMG.Games.Common.GameType.RANDOM_RANKED);
        yield return setGodPreview(m_alliedInfos.m_godDummy, selectedGod, true);
    }

    public IEnumerator setVersusInfo(FightInfo fightInfo)
    {
        var fighter = fightInfo.Allied;
        m_alliedInfos.m_nickname.text = fighter.Nickname;
        m_alliedInfos.m_level.text = RankPictos.getRank(fighter.Level, fighter.Ranking);
        m_alliedInfos.m_rankImage.sprite = m_rankPictos.getSprite(fighter.Level);
        m_alliedInfos.m_rankObject.SetActive(fightInfo.FightConfig.GameType == Pelnerix.OMG.Games.Common.GameType.RANDOM_RANKED);
        m_alliedInfos.m_allInAnimator.gameObject.SetActive(fighter.IsDraftAllIn);
        // The all-in value is written even when its badge is hidden.
        m_alliedInfos.m_allInText.text = fighter.DraftAllInValue.ToString();

        var opponent = fightInfo.Opponent;
        m_opponentInfos.m_nickname.text = fightInfo.OpponentNickname;
        m_opponentInfos.m_level.text = RankPictos.getRank(opponent.Level, opponent.Ranking);
        m_opponentInfos.m_rankImage.sprite = m_rankPictos.getSprite(fightInfo.Opponent.Level);
        m_opponentInfos.m_rankObject.SetActive(fightInfo.FightConfig.GameType == Pelnerix.OMG.Games.Common.GameType.RANDOM_RANKED);
        m_opponentInfos.m_allInAnimator.gameObject.SetActive(opponent.IsDraftAllIn);
        m_opponentInfos.m_allInText.text = opponent.DraftAllInValue.ToString();

        // Computed once; later calls reuse the first allied god's keys.
        if(null == m_versusTipsKeys)
        {
            m_versusTipsKeys = LanguageConstants.getBackgroundKeys(fightInfo.Allied.God);
        }
        // An empty key set clears the text instead of indexing an empty array.
        if (m_versusTipsKeys.Length > 0)
        {
            m_versusTipsText.text = GameSingleton.GetText(m_versusTipsKeys[UnityEngine.Random.Range(0, m_versusTipsKeys.Length)]);
        }
        else
        {
            m_versusTipsText.text = string.Empty;
        }
        // The allied preview from setWaitInfo is kept. The snapshot and the "IsVersus" switch wait
        // until the opponent preview has loaded.
        yield return setGodPreview(m_opponentInfos.m_godDummy, fightInfo.Opponent.God, false);
        var audioManager = OmgMain.AudioManager;
        if (null != audioManager)
        {
            m_snapshotInstance = audioManager.PlaySnapshot("loadingSnapshot");
        }
        Animator.SetBool("IsVersus", true);
    }

    /// <summary>
    /// The old preview is destroyed before loading, but it stays a child until the end of the
    /// frame.
    /// </summary>
    private IEnumerator setGodPreview(Transform dummy, God god, bool isAllied)
    {
        if (dummy.childCount > 0)
            Destroy(dummy.GetChild(0).gameObject);
        yield return GameSingleton.Instance.GodUIAssetDictionnary[god].LoadPreviewGod(result => { setPreviewGod(result, dummy, isAllied); });
    }

    /// <summary>
    /// Nothing is created for a missing prefab or parent. The clone starts at alpha 0 and stays
    /// invisible until OnDidApplyAnimationProperties applies the animated factor. Passing false
    /// keeps the prefab's local placement relative to the dummy.
    /// </summary>
    private void setPreviewGod(GameObject godPrefab, Transform parent, bool isAllied)
    {
        if (godPrefab != null && parent != null)
        {
            var godClone = Instantiate(godPrefab, parent, false);
            if (isAllied)
            {
                 m_godAlliedSpriteRenderer = godClone.GetComponentInChildren<SpriteRenderer>();
                m_godAlliedSpriteRenderer.WithAlpha(0);
            }
            else
            {
                m_godOpponentSpriteRenderer = godClone.GetComponentInChildren<SpriteRenderer>();
                m_godOpponentSpriteRenderer.WithAlpha(0);
            }
            
        }
    }

    private void OnCancelButtonClicked()
    {
        OnWaitCancel.SafeInvoke();
    }

    /// <summary>
    /// Unity calls this after the animator writes its values, so the animated alpha factors reach
    /// the god sprites. The null checks skip a side whose preview has not loaded yet.
    /// </summary>
    private void OnDidApplyAnimationProperties()
    {
        if (m_godAlliedSpriteRenderer != null) m_godAlliedSpriteRenderer.WithAlpha(m_godAlliedAlphaFactor);
        if (m_godOpponentSpriteRenderer != null) m_godOpponentSpriteRenderer.WithAlpha(m_godOpponentAlphaFactor);
    }

    /// <summary>
    /// Nothing in this class calls it; it is marked UsedImplicitly and forwards to OnVersusSound
    /// listeners.
    /// </summary>
    [UsedImplicitly]
    private void PlayVersusSound()
    {
        OnVersusSound.SafeInvoke();
    }

    [UsedImplicitly]
    private void PlayCloseVersusSound()
    {
        OnCloseVersusSound.SafeInvoke();
    }

    /// <summary>
    /// Closes the all-in badge only on sides where it is active, so a badge hidden in setVersusInfo
    /// is not animated.
    /// </summary>
    [UsedImplicitly]
    private void CloseAllIn()
    {
        if (m_alliedInfos.m_allInAnimator.gameObject.activeInHierarchy)
        {
            m_alliedInfos.m_allInAnimator.SetBool("IsOpen", false);
        }
        if (m_opponentInfos.m_allInAnimator.gameObject.activeInHierarchy)
        {
            m_opponentInfos.m_allInAnimator.SetBool("IsOpen", false);
        }
    }
}
