/*
 * Plays one-shot sound effects, either by SE_KIND or from a given clip, only when PlayerPrefs
 * SettingSE is 1. An unset key reads 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// SE管理
/// </summary>
public class SeManager : MonoBehaviour
{
    private AudioSource audioSource;
    [SerializeField]
    private AudioClip[] SeClip;
    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }
    /// <summary>
    /// Se再生
    /// </summary>
    public void PlaySe(SoundDefine.SE_KIND seKind)
    {
        int result = PlayerPrefs.GetInt("SettingSE");
        // The enum's int value indexes SeClip, so the array order must match SE_KIND.
        if (result == 1)
            audioSource.PlayOneShot(SeClip[(int)seKind]);
    }
    public void PlaySe(AudioClip audioClip)
    {
        int result = PlayerPrefs.GetInt("SettingSE");
        if (result == 1)
            GetComponent<AudioSource>().PlayOneShot(audioClip);
    }
}
