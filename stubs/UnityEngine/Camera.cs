// Unity エンジンのスタンドイン: UnityEngine.Camera (正投影のみ)
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public float aspect = 16f / 9f;

        public static Camera main
        {
            get
            {
                GameObject found = PlayerLoop.objects.Find(o => o.GetComponent<Camera>() != null);
                return found == null ? null : found.GetComponent<Camera>();
            }
        }

        public Vector3 ViewportToWorldPoint(Vector3 viewport)
        {
            Vector3 center = transform.position;
            return new Vector3(center.x + (viewport.x - 0.5f) * 2f * orthographicSize * aspect,
                center.y + (viewport.y - 0.5f) * 2f * orthographicSize, center.z + viewport.z);
        }
    }
}
