/*
 * Checks that sound effects and background music play only when the SettingSE and SettingBGM
 * player prefs are 1. Both tests drive the scene's shared managers and read the shared logs list
 * or the AudioSource state.
 */
using UnityEngine;
using Xunit;

public class SoundTest : SceneTestBase
{
    [Fact]
    public void SePlaysByKindAndByClipOnlyWithSettingOn()
    {
        SeManager seManager = common.seManager.GetComponent<SeManager>();
        AudioClip clip = new AudioClip { name = "Other" };
        PlayerPrefs.SetInt("SettingSE", 0);
        seManager.PlaySe(SoundDefine.SE_KIND.Button);
        seManager.PlaySe(clip);
        // With SettingSE at 0, neither the kind overload nor the clip overload adds a PlayOneShot
        // entry to logs.
        Assert.DoesNotContain(logs, l => l.StartsWith("[Audio] PlayOneShot"));

        PlayerPrefs.SetInt("SettingSE", 1);
        seManager.PlaySe(SoundDefine.SE_KIND.Button);
        seManager.PlaySe(clip);
        Assert.Contains("[Audio] PlayOneShot Button", logs);
        Assert.Contains("[Audio] PlayOneShot Other", logs);
    }

    [Fact]
    public void BgmPlaysOnlyWithSettingOnAndResumesAfterStop()
    {
        BgmManager bgmManager = common.bgmManager;
        AudioSource audioSource = bgmManager.audioSource;
        AudioClip clip = new AudioClip { name = "Other" };
        // Stopping first ensures that isPlaying reflects only the calls that follow.
        bgmManager.StopBgm();
        PlayerPrefs.SetInt("SettingBGM", 0);
        bgmManager.PlayBgm(clip);
        Assert.False(audioSource.isPlaying);
        // With BGM off, the passed clip is not assigned, so the source keeps StageBgm.
        Assert.Equal("StageBgm", audioSource.clip.name);

        PlayerPrefs.SetInt("SettingBGM", 1);
        bgmManager.PlayBgm(clip);
        Assert.True(audioSource.isPlaying);
        bgmManager.StopBgm();
        Assert.False(audioSource.isPlaying);
        // The parameterless overload resumes with the clip from the last PlayBgm(clip) call,
        // "Other".
        bgmManager.PlayBgm();
        Assert.True(audioSource.isPlaying);
        Assert.Equal("Other", audioSource.clip.name);
    }
}
