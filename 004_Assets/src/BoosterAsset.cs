/*
 * Describes one booster kind: its stored uint id, its tier, and paths to the quest-reward sprite,
 * the opening prefab, the reward FX prefab and the shop animation. The path properties return the
 * stored references as they are. The Get methods load the resource synchronously from the bundle
 * named boosters on each call, so callers that need a resource more than once can keep the result.
 */
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

public class BoosterAsset : SerializableData<BoosterData>
{
    /// <summary>
    /// Values have no explicit numbers, so Unity stores them by position; reordering or inserting
    /// members changes the type of saved boosters.
    /// </summary>
    public enum BoosterType
    {
        BRONZE,
        SILVER,
        GOLD,
        NECROM_PALADIR,
    }

    [NonEditable]
    [SerializeField]
    private uint m_uuid;

    [SerializeField]
    private BoosterType m_type;    
    [SerializeField]
    private SpritePath m_questRewardSprite;
    [SerializeField]
    private PrefabPath m_openBoosterPrefab;
    [SerializeField]
    private PrefabPath m_boosterRewardFXPrefab;
    [SerializeField]
    private GAFAnimationPath m_shopSingleAnimation;

    public override BoosterData CreateNewData()
    {
        return new BoosterData {Id = Id};
    }

    public override string GetFileName()
    {
        return "boosters/" + m_uuid + ".json";
    }

    public BoosterId Id
    {
        get { return (BoosterId) m_uuid; }
    }

    public BoosterType Type
    {
        get { return m_type; }
    }

    public SpritePath QuestSpritePath
    {
        get { return m_questRewardSprite; }
    }

    public PrefabPath OpenBoosterPrefabPath
    {
        get { return m_openBoosterPrefab; }
    }

    public PrefabPath BoosterRewardFXPrefabPath
    {
        get { return m_boosterRewardFXPrefab; }
    }

    public GAFAnimationPath ShopSingleAnimation
    {
        get { return m_shopSingleAnimation; }
    }
    
    public Sprite GetQuestRewardSprite()
    {
        return m_questRewardSprite.LoadImmediate("boosters");
    }

    public GameObject GetOpenBoosterPrefab()
    {
        return m_openBoosterPrefab.LoadImmediate("boosters");
    }

    public GameObject GetBoosterRewardFXPrefab()
    {
        return m_boosterRewardFXPrefab.LoadImmediate("boosters");
    }
}
