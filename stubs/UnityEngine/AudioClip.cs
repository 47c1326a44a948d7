// Unity エンジンのスタンドイン: UnityEngine.AudioClip (名前のみ)
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
