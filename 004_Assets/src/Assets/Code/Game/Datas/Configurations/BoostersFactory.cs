/*
 * Creates new instances of booster prefabs loaded synchronously from the "boosters" bundle, and
 * returns null whenever a prefab can't be loaded.
 */
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Datas.Configurations
{
  public class BoostersFactory : ScriptableObject
  {

    /// <summary>
    /// Format string whose {0} placeholder receives the booster id to form the shop article's asset
    /// path.
    /// </summary>
    [SerializeField]
    private string m_shopBoosterPath;

    [SerializeField]
    private PrefabPath m_boosterPilePrefabPath;

    public GameObject GetShopArticle(BoosterId id)
    {
      GameObject prefab = SelectShopArticlePrefab( id );
      if(prefab == null)
      {
        return null;
      }

      // Instantiate makes a new copy on each call, so every caller gets its own object.
      return Instantiate(prefab);
    }

    public GameObject GetBoosterPile()
    {
      GameObject prefab = m_boosterPilePrefabPath.LoadImmediate("boosters");
      if(prefab == null)
      {
        return null;
      }

      return Instantiate(prefab);
    }

    private GameObject SelectShopArticlePrefab(BoosterId id)
    {
      return LoadPrefabFromPath( string.Format(m_shopBoosterPath, id) );
    }

    private static GameObject LoadPrefabFromPath(string path)
    {
      return com.pelnerix.omg.bundle.AssetBundleManager.LoadAssetImmediate<GameObject>("boosters", path);
    }
  }
}
