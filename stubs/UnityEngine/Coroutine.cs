// Unity エンジンのスタンドイン: UnityEngine.Coroutine
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int startFrame;
        internal bool done;
    }
}
