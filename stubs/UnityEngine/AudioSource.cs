// Unity エンジンのスタンドイン: UnityEngine.AudioSource (音は出さず、ログに出す)
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Debug.Log("[Audio] Play " + (clip == null ? "" : clip.name));
        }

        public void Stop()
        {
            isPlaying = false;
            Debug.Log("[Audio] Stop");
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            Debug.Log("[Audio] PlayOneShot " + oneShot.name);
        }
    }
}
