/*
 * Keeps one PrefabPath per kind of reward panel, set in the inspector, and resolves each into its
 * panel component when its property is read. All eight properties load from the same bundle.
 */
using com.pelnerix.omg.bundle;
using UnityEngine;

/// <summary>
/// The reward panel prefabs, one per kind of reward, loaded from the reward screen's bundle.
/// </summary>
public class RewardsAssets : ScriptableObject
{
    /// <summary>
    /// Every PrefabPath below is looked up inside this one bundle, so all reward prefabs must live
    /// in it.
    /// </summary>
    public const string REWARD_BUNDLE = "ui/menus/rewardui";

    [SerializeField]
    private PrefabPath m_kamaRewardPath;

    [SerializeField]
    private PrefabPath m_wheelTokenRewardPath;

    [SerializeField]
    private PrefabPath m_fragmentRewardPath;

    [SerializeField]
    private PrefabPath m_cardRewardPath;

    [SerializeField]
    private PrefabPath m_cardBackRewardPath;

    [SerializeField]
    private PrefabPath m_customisationRewardPath;

    [SerializeField]
    private PrefabPath m_boosterRewardPath;

    [SerializeField]
    private PrefabPath m_godRewardPath;

    /// <summary>
    /// Nothing is cached here: each read calls LoadImmediate again. RewardsUIBuilder reads a
    /// property once per panel it builds, so three cards mean three loads of CardReward.
    /// </summary>
    public KamaRewardUI KamaReward { get { return m_kamaRewardPath.LoadImmediate<KamaRewardUI>(REWARD_BUNDLE); } }
    public WheelTokenRewardUI WheelTokenReward { get { return m_wheelTokenRewardPath.LoadImmediate<WheelTokenRewardUI>(REWARD_BUNDLE); } }
    public FragmentRewardUI FragmentReward { get { return m_fragmentRewardPath.LoadImmediate<FragmentRewardUI>(REWARD_BUNDLE); } }
    public CardRewardUI CardReward { get { return m_cardRewardPath.LoadImmediate<CardRewardUI>(REWARD_BUNDLE); } }
    public CardBackRewardUI CardBackReward { get { return m_cardBackRewardPath.LoadImmediate<CardBackRewardUI>(REWARD_BUNDLE); } }
    public CustomisationRewardUI CustomisationReward { get { return m_customisationRewardPath.LoadImmediate<CustomisationRewardUI>(REWARD_BUNDLE); } }
    public BoosterRewardUI BoosterReward { get { return m_boosterRewardPath.LoadImmediate<BoosterRewardUI>(REWARD_BUNDLE); } }
    public GodUnlockRewardUI GodReward { get { return m_godRewardPath.LoadImmediate<GodUnlockRewardUI>(REWARD_BUNDLE); } }
}
