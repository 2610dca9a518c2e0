using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty world with the build's scenes; the test plays the engine's part.</summary>
public abstract class EngineTest
{
    protected EngineTest() => Engine.Reset("Intro", "Title Screen", "Houza Market Place");

    protected static void Play(float seconds)
    {
        for (float t = 0; t < seconds; t += 0.25f)
            Engine.Frame(0.25f);
    }

    protected static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>A collider on an object with the tag, for the trigger messages the host delivers.</summary>
    protected static Collider2D Toucher(string tag)
    {
        Collider2D collider = Add<Collider2D>(tag);
        collider.tag = tag;
        return collider;
    }
}
