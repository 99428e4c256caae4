using System.Collections;
using UnityEngine;

/// <summary>
/// Coroutine step that waits, a frame at a time, until no IAssetBundleLoaderUI under a screen is
/// still loading its assets.
/// </summary>
public class WaitUIAssetLoadedRoutine
{
    public IEnumerator Execute(GameObject root)
    {
        IAssetBundleLoaderUI[] loaders = root.GetComponentsInChildren<IAssetBundleLoaderUI>(true);
        while (IsLoading(loaders))
        {
            yield return null;
        }
    }

    private static bool IsLoading(IAssetBundleLoaderUI[] loaders)
    {
        for (int i = 0; i < loaders.Length; i++)
        {
            if (loaders[i].IsLoadingAssets())
            {
                return true;
            }
        }
        return false;
    }
}
