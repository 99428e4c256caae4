/*
 * Holds one reward behind a chest. setInfo parks the reward hidden under m_rewardDummy, and Show
 * and Explode drive the chest animator and spawn effects. An animation callback then reveals the
 * reward and raises OnRewardRevealed. Button clicks are reported through OnClick with this chest
 * as the argument.
 */
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

///<summary>
///Handles 3D chests in dungeon reward UI
///</summary>
public class DungeonRewardChest : MonoBehaviour
{
    private bool              m_shown;
    private AbstractRewardUI  m_reward;

    [SerializeField]
    Button    m_button;

    [SerializeField]
    RectTransform m_fxDummy;

    [SerializeField]
    RectTransform m_rewardDummy;

    [SerializeField]
    Animator m_animator;

    [SerializeField]
    DungeonRewardChestAnimCallback m_chestAnimCallback;

    [SerializeField]
    private DungeonChestResources m_resources;

    [SerializeField]
    [HideInInspector]
    private UnityEngine.Events.UnityEvent OnShowSound;

    [SerializeField]
    [HideInInspector]
    private UnityEngine.Events.UnityEvent OnExplodeSound;

    #region Public Policies

    public System.Action<DungeonRewardChest> OnClick;
    public System.Action<DungeonRewardChest> OnRewardRevealed;

    #endregion

    #region Public Properties

    public bool Shown => m_shown;

    public bool Interactable
    {
        set { m_button.interactable = value; }
    }

    public AbstractRewardUI Reward => m_reward;

    #endregion
    void Start()
    {
        // Both subscriptions are made once here; ShowReward runs when
        // DungeonRewardChestAnimCallback fires OnShowRewardAnimEvent.
        m_button.onClick.AddListener(() => OnClick.SafeInvoke(this));
        m_chestAnimCallback.OnShowRewardAnimEvent += ShowReward;
    }

    #region Public Methods

    public void setInfo(Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest chest, AbstractRewardUI reward)
    {
        m_shown  = false;
        m_reward = reward;
        m_reward.transform.SetParent(m_rewardDummy, false);
        m_reward.gameObject.SetActive(false);
        // The reward stays hidden and non-interactable until ShowReward, and Shown is reset so the
        // chest counts as unshown again.
        m_reward.Interactable = false;
    }

    public void Show()
    {
        OnShowSound.SafeInvoke();
        // Restarts the Show state from its first frame on layer 0.
        m_animator.Play("Show", 0, 0f);
        m_shown = true;

        instanciateFX(m_resources.m_appearanceFX);
    }

    public void Explode()
    {
        OnExplodeSound.SafeInvoke();
        // Explode uses a trigger, so unlike Show the transition depends on the animator's graph.
        m_animator.SetTrigger("Explode");
        instanciateFX(m_resources.m_explosionFX);
    }

    private void ShowReward()
    {
        m_reward.gameObject.SetActive(true);
        m_reward.Open();
        OnRewardRevealed.SafeInvoke(this);
    }

    public void Hide()
    {
        // Null until setInfo has run.
        if(m_reward != null)
        {
            m_reward.Close();
        }
    }

    private void instanciateFX(GameObject prefab)
    {
        var fx = Instantiate(prefab);
        if(fx != null)
        {
            // Parented with worldPositionStays false so the effect takes the dummy's local
            // placement.
            fx.transform.SetParent(m_fxDummy, false);
        }
    }

    #endregion
}
