// Test helper: the host's part of a scene. Each test starts from an empty world and builds the
// objects the scene would hold, by the names the scripts look up.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene : IDisposable
{
    protected Scene()
    {
        EngineHost.Reset();
        StaticVariables.ResetVariables();
        StaticVariables.LevelSelect = 5;
        StaticVariables.EyeGlassTestNo = 4;
        StaticVariables.LevelUnlockedPreviously = new int[6];
    }

    public void Dispose() { EngineHost.Reset(); }

    /// <summary>An object with the given components, under the parent when one is given.</summary>
    protected static GameObject Make(string name, GameObject parent, params Type[] components)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        foreach (Type t in components)
            typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(go, null);
        return go;
    }

    protected static GameObject Make(string name, params Type[] components) { return Make(name, null, components); }

    /// <summary>The "SoundEffects" object with a clip in every field.</summary>
    protected static SoundEffectPlay SoundEffects()
    {
        var effects = Make("SoundEffects", typeof(AudioSource)).AddComponent<SoundEffectPlay>();
        foreach (var f in typeof(SoundEffectPlay).GetFields())
            if (f.FieldType == typeof(AudioClip)) f.SetValue(effects, new AudioClip { name = f.Name });
        return effects;
    }

    protected static void Run(float seconds) { EngineHost.Run(seconds); }
}
