/*
 * Checks start-up audio. Boot builds "BackgroundMusic" with BackgtoundMusicManager and the
 * sound-effect player. The tests expect music to play unless the saved "Music" value is 1, and
 * "SplashScreenNew" to load either way with the music object kept. They also expect delayed
 * one-shots to wait for their delay and out-of-range clip numbers to play nothing.
 */
using UnityEngine;
using Xunit;

public class BootTests : Scene
{
    AudioSource Boot()
    {
        var music = Make("BackgroundMusic", typeof(AudioSource));
        music.AddComponent<BackgtoundMusicManager>();
        SoundEffects();
        return music.GetComponent<AudioSource>();
    }

    [Fact]
    public void MusicPlaysByDefaultThenTheSplashIsLoaded()
    {
        AudioSource music = Boot();
        Run(1f);
        Assert.True(music.isPlaying);
        Assert.Equal("SplashScreenNew", Application.loadedLevelName);
        Assert.Same(music.gameObject, GameObject.Find("BackgroundMusic"));
    }

    [Fact]
    public void MusicSavedOffPauses()
    {
        PlayerPrefs.SetInt("Music", 1);
        AudioSource music = Boot();
        music.Play();
        Run(0.1f);
        Assert.False(music.isPlaying);
        Assert.Equal("SplashScreenNew", Application.loadedLevelName);
    }
}

public class SoundEffectTests : Scene
{
    [Fact]
    public void ClipPlaysOnlyOnceItsDelayHasPassed()
    {
        SoundEffectPlay effects = SoundEffects();
        AudioSource source = effects.GetComponent<AudioSource>();
        Run(0.02f);
        // The call comes 0.02 in. After 0.4 more it is still 0.1 short of its 0.5 delay and
        // nothing has played; 0.2 more passes the delay and exactly one shot, levelSuccess, has
        // played.
        effects.audioClipSound(9, 0.5f);
        Run(0.4f);
        Assert.Empty(source.playedOneShots);
        Run(0.2f);
        Assert.Equal(effects.levelSuccess, Assert.Single(source.playedOneShots));
    }

    [Fact]
    public void NumberOutsideTheClipsPlaysNothing()
    {
        SoundEffectPlay effects = SoundEffects();
        effects.audioClipSound(24);
        effects.audioClipSound(-1);
        Run(0.1f);
        Assert.Empty(effects.GetComponent<AudioSource>().playedOneShots);
    }
}
