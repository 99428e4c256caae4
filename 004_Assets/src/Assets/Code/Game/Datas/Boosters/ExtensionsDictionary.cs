/*
 * Keeps every ExtensionAsset from a bundle keyed by id, plus a separate list of only the visible
 * ones sorted by their data Order. Initialize must run before lookups: it loads each asset's data,
 * indexes the asset, then sorts the visible subset.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Datas.Customisation;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Datas.Boosters
{
  public class ExtensionsDictionary : IEnumerable<ExtensionAsset>
  {
    /// <summary>
    /// Enumeration walks this map, so it yields hidden extensions too. Dictionary.Add throws on a
    /// repeated Id, so two assets sharing an id stop initialization partway through.
    /// </summary>
    private readonly IDictionary<ExtensionId, ExtensionAsset> m_extensions =
      new Dictionary<ExtensionId, ExtensionAsset>();
    private readonly List<ExtensionAsset> m_visibleExtensionsByOrder = new List<ExtensionAsset>();

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    public IEnumerator<ExtensionAsset> GetEnumerator()
    {
      return m_extensions.Values.GetEnumerator();
    }

    public bool Initialize(string bundleName)
    {
      ExtensionAsset[] assets = com.pelnerix.omg.bundle.AssetBundleManager.LoadAllAssetsImmediate<ExtensionAsset>(bundleName);
      if (assets == null)
      {
        return false;
      }
      Initialize(assets);
      return true;
    }

    public void Initialize(ExtensionAsset[] assets)
    {
      int length = assets.Length;
      for (int i = 0; i < length; i++)
      {
        ExtensionAsset extension = assets[i];
        extension.LoadData();
        m_extensions.Add(extension.Id, extension);
        if (extension.Data.Visible)
        {
          m_visibleExtensionsByOrder.Add(extension);
        }
      }
      // Sorts ascending by Order. For example, Order 1 against Order 3 gives -2, so the first one
      // comes first.
      m_visibleExtensionsByOrder.Sort(delegate(ExtensionAsset ext1, ExtensionAsset ext2)
      {
        return ext1.Data.Order - ext2.Data.Order;
      });
    }

    public IList<ExtensionAsset> GetSortedExtensions()
    {
      // Returns the internal list itself, so any change the caller makes alters later results.
      return m_visibleExtensionsByOrder;
    }

    public ExtensionAsset GetExtension(ExtensionId id)
    {
      return m_extensions.GetIfExists(id);
    }
  }
}
