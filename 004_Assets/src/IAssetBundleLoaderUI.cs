/*
 * Lets a UI report whether it is still loading asset bundles.
 */
using UnityEngine;

public interface IAssetBundleLoaderUI
{
	bool IsLoadingAssets();
}
