// The start: does the host's part for the game's first scene, as the engine would run it. It builds
// the scene's objects by the names the scripts look up, steps about a second of frames and prints
// whether the music plays and which scene the game loaded next.
// Usage: dotnet run --project example [saved Music setting: 0 plays, 1 pauses]
using UnityEngine;

static class Program
{
    static void Main(string[] args)
    {
        EngineHost.Reset();
        EngineHost.Scenes.AddRange(new[] { "Boot", "SplashScreenNew", "SelectionScreenNew" });
        if (args.Length > 0) PlayerPrefs.SetInt("Music", int.Parse(args[0]));

        var music = new GameObject("BackgroundMusic");
        AudioSource source = music.AddComponent<AudioSource>();
        music.AddComponent<BackgtoundMusicManager>();
        var effects = new GameObject("SoundEffects");
        effects.AddComponent<AudioSource>();
        effects.AddComponent<SoundEffectPlay>();

        EngineHost.Run(1f);

        System.Console.WriteLine("Music setting: " + PlayerPrefs.GetInt("Music"));
        System.Console.WriteLine("Music playing: " + source.isPlaying);
        System.Console.WriteLine("Scene loaded: " + Application.loadedLevelName);
    }
}
