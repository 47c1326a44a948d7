// Unity エンジンのスタンドイン: UnityEngine.Sprite (名前のみ)
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
