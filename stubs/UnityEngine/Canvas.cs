// Unity エンジンのスタンドイン: UnityEngine.Canvas
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public int sortingOrder;
    }
}
