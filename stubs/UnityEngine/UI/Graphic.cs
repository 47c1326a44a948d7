// Unity エンジンのスタンドイン: UnityEngine.UI.Graphic
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }
}
