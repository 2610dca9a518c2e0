/*
 * Keeps one loader object alive across scene loads and, once it starts, loads the dialogue,
 * dialogue sprite and background music asset bundles from the StreamingAssets AssetBundles folder
 * into public fields for other code to read. Each field stays null until its own load has
 * finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.IO;
using UnityEngine.UI;

public class AssetBundles : MonoBehaviour
{
    public AssetBundle myLoadedAssetBundle;
    public AssetBundle myLoadedAssetBundleImage;
    public AssetBundle myLoadedAssetBundleMusic;
    public  AssetBundle myLoadedAssetBundleVideo;

    private static AssetBundles _instance = null;
    /// <summary>
    /// The first instance registers itself and survives scene changes, and any later copy destroys
    /// its whole GameObject.
    /// </summary>
    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(_instance);
        }
        else
        {
            if (this != _instance)
                Destroy(this.gameObject);
        }
    }
     /// <summary>
     /// Runs as a coroutine in which each load waits for the one before, so the music bundle is
     /// ready last, and a failed load leaves its field null.
     /// </summary>
     IEnumerator Start()
    {
        string path = Path.Combine(Application.streamingAssetsPath, "AssetBundles");
        path = Path.Combine(path, "dialogue");
        AssetBundleCreateRequest bundleLoadRequest = AssetBundle.LoadFromFileAsync(path);
        yield return bundleLoadRequest;
        myLoadedAssetBundle = bundleLoadRequest.assetBundle;

        path = Path.Combine(Application.streamingAssetsPath, "AssetBundles");
        path = Path.Combine(path, "dialoguesprite");
        bundleLoadRequest = AssetBundle.LoadFromFileAsync(path);
        yield return bundleLoadRequest;
        myLoadedAssetBundleImage = bundleLoadRequest.assetBundle;

        path = Path.Combine(Application.streamingAssetsPath, "AssetBundles");
        path = Path.Combine(path, "bgm");
        bundleLoadRequest = AssetBundle.LoadFromFileAsync(path);
        yield return bundleLoadRequest;
        myLoadedAssetBundleMusic = bundleLoadRequest.assetBundle;
    }
    void OnDestroy()
    {
    }
}
