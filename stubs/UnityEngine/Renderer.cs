// Unity エンジンのスタンドイン: UnityEngine.Renderer
namespace UnityEngine
{
    public abstract class Renderer : Component
    {
        public abstract Bounds bounds { get; }
    }
}
