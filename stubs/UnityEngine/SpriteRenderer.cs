// Unity エンジンのスタンドイン: UnityEngine.SpriteRenderer (描画せず、大きさのみ)
namespace UnityEngine
{
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Vector2 size = new Vector2(1f, 1f);

        /// <summary>
        /// Size comes from the size field times this object's own localScale; the sprite and parent
        /// scales are ignored, unlike Unity.
        /// </summary>
        public override Bounds bounds
        {
            get
            {
                Vector3 scale = transform.localScale;
                return new Bounds(transform.position, new Vector3(size.x * scale.x, size.y * scale.y, 0f));
            }
        }
    }
}
