/*
 * Plays background music through one AudioSource. The clip-taking PlayBgm plays only when
 * PlayerPrefs SettingBGM is 1, and an unset key reads 0.
 */
using UnityEngine;
/// <summary>
/// BGM管理
/// </summary>
public class BgmManager : MonoBehaviour
{
    public AudioSource audioSource;
    /// <summary>
    /// Bgm再生
    /// </summary>
    public void PlayBgm(AudioClip bgmClip)
    {
        int result = PlayerPrefs.GetInt("SettingBGM");
        if (result == 1)
        {
            audioSource.clip = bgmClip;
            audioSource.Play();
        }
    }
    public void PlayBgm()
    {
        audioSource.Play();
    }
    /// <summary>
    /// Bgm停止
    /// </summary>
    public void StopBgm()
    {
        audioSource.Stop();
    }
}
