/*
 * Unity asset bundle lifecycle: download, load, pull assets, then unload or delete; progress
 * arrives as float callbacks and results arrive through callbacks paired with a string.
 */
using System;
using UnityEngine;

namespace GarlaTor.Utilities
{
  public interface IAssetBundleManager
  {
    void DownloadAssetBundle(string bundleName, Action<float> downloadAssetBundleProgressCallback, Action<string, bool> downloadAssetBundleCallback);

    void LoadAssetBundle(string bundleName, Action<float> loadAssetBundleProgressCallback, Action<string, AssetBundle> loadAssetBundleCallback);
    /// <summary>
    /// The generic loads are constrained to UnityEngine.Object, so only Unity asset types can be
    /// requested.
    /// </summary>
    void LoadAssetAtAssetBundle<T>(string bundleName, string assetName, Action<float> loadAssetAtAssetBundleProgressCallback, Action<string, T> loadAssetAtAssetBundleCallback) where T : UnityEngine.Object;
    void LoadAllAssetAtAssetBundle<T>(string bundleName, Action<float> loadAllAssetAtAssetBundleProgressCallback, Action<string, T[]> loadAllAssetAtAssetBundleCallback) where T : UnityEngine.Object;

    bool DoesLoadedAssetBundleContainAsset(string bundleName, string assetName);

    bool IsAssetBundleDownloading(string bundleName);
    float GetAssetBundleDownloadProgress(string bundleName);
    void AbortDownloadAssetBundle(string bundleName);

    void UnloadAssetBundle(string bundleName, bool unloadAll = false);
    void DeleteAssetBundle(string bundleName);

    /// <summary>
    /// The manifest and cache checks return at once, unlike the callback-based download and load
    /// calls.
    /// </summary>
    bool HasAssetBundleManifestLoaded();
    bool AssetBundleExistInManifest(string bundleName);
    bool AssetBundleExistInCache(string bundleName);
  } 
}
