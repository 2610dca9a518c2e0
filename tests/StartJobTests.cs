/*
 * Covers the start-up scripts: gem counting, asset bundle loading, the async title load, hearts
 * and hazards, and the intro video. Each test adds the script to an empty world, plays
 * quarter-second frames or sends trigger messages, and reads back text, fields, alphas or the
 * active scene. The missing-bundle test renames a file under streamingAssetsPath and puts it back
 * in finally, so later tests find the file.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class StartJobTests : EngineTest
{
    [Fact]
    public void GemCounterCountsPlayerEntries()
    {
        Add<GemManagement>("GameManager");
        Text counter = Add<Text>("Counter");
        AddCoin[] gems = { Add<AddCoin>("Gem"), Add<AddCoin>("Gem") };
        foreach (AddCoin gem in gems)
            gem.CountUI = counter.gameObject;
        Play(0.25f);
        // The counter shows 0 after the first frame.
        Assert.Equal("0", counter.text);

        Collider2D player = Toucher("Player");
        // Enemy touches are ignored; the two player touches make 2.
        gems[1].SendMessage("OnTriggerEnter2D", Toucher("Enemy"));
        gems[0].SendMessage("OnTriggerEnter2D", player);
        gems[1].SendMessage("OnTriggerEnter2D", player);
        Assert.Equal("2", counter.text);
        Assert.True(gems[0] == null);
        // A message to a gem already destroyed changes nothing.
        gems[0].SendMessage("OnTriggerEnter2D", player);
        Assert.Equal("2", counter.text);
    }

    [Fact]
    public void AssetBundlesLoadInTurnWithOneLoader()
    {
        AssetBundles loader = Add<AssetBundles>("Loader");
        // Bundles load one after another. After 0.5 s only dialogue is loaded, and by 1 s the
        // image and music bundles are loaded too.
        Play(0.5f);
        Assert.Equal("dialogue", loader.myLoadedAssetBundle.name);
        Assert.Null(loader.myLoadedAssetBundleImage);
        Play(0.5f);
        Assert.Equal("dialoguesprite", loader.myLoadedAssetBundleImage.name);
        Assert.Equal("bgm", loader.myLoadedAssetBundleMusic.name);

        // A second loader destroys itself, and the first survives a scene load.
        Assert.True(Add<AssetBundles>("Loader") == null);
        SceneManager.LoadScene("Title Screen");
        Assert.False(loader == null);
    }

    [Fact]
    public void MissingBundleLeavesItsFieldNull()
    {
        string bgm = Path.Combine(Application.streamingAssetsPath, "AssetBundles", "bgm");
        // Without the bgm file, only the music field stays null.
        File.Move(bgm, bgm + ".away");
        try
        {
            AssetBundles loader = Add<AssetBundles>("Loader");
            Play(1);
            Assert.NotNull(loader.myLoadedAssetBundleImage);
            Assert.Null(loader.myLoadedAssetBundleMusic);
        }
        finally
        {
            File.Move(bgm + ".away", bgm);
        }
    }

    [Fact]
    public void TitleScreenActivatesAfterTheLoadReachesNinetyPercent()
    {
        Add<loadAsync>("Loader");
        // Intro after one frame, Title Screen after two.
        Play(0.25f);
        Assert.Equal("Intro", SceneManager.GetActiveScene().name);
        Play(0.25f);
        Assert.Equal("Title Screen", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void HazardLeavesOneHeart()
    {
        HeartGenerator hearts = Toucher("Player").gameObject.AddComponent<HeartGenerator>();
        hearts.Hearts = new GameObject("Hearts").transform;
        for (int i = 0; i < 3; i++)
            Add<Image>("Heart").transform.SetParent(hearts.Hearts, false);
        float[] Alphas() => Enumerable.Range(0, 3).Select(i => hearts.Hearts.GetChild(i).GetComponent<Image>().color.a).ToArray();

        // Two hearts leave the third at 0.18 alpha.
        hearts.SetHearts(2);
        Assert.Equal(new[] { 1, 1, 0.18f }, Alphas());
        Damage hazard = Add<Damage>("Spikes");
        hazard.SendMessage("OnTriggerEnter2D", Toucher("Enemy"));
        Assert.Equal(new[] { 1, 1, 0.18f }, Alphas());
        // A player touch dims one more heart and destroys the hazard.
        hazard.SendMessage("OnTriggerEnter2D", hearts.GetComponent<Collider2D>());
        Assert.Equal(new[] { 1, 0.18f, 0.18f }, Alphas());
        Assert.True(hazard == null);
    }

    [Fact]
    public void IntroVideoMovesOnAfterNineSecondsOrOnMouse()
    {
        Add<VideoEnd>("Video");
        Play(9);
        Assert.Equal("Intro", SceneManager.GetActiveScene().name);
        // Still on Intro at 9 s, then build index 1, which is Title Screen in the Reset order.
        Play(0.25f);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);

        // Starts the second half in an empty world that has two scenes.
        Engine.Reset("Intro", "Title Screen");
        Add<VideoEnd>("Video");
        Play(0.25f);
        // A Mouse0 press moves on long before 9 s.
        Engine.Press("Mouse0");
        Play(0.25f);
        Assert.Equal("Title Screen", SceneManager.GetActiveScene().name);
    }
}
