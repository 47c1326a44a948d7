// Unity エンジンのスタンドイン: UnityEngine.Object
namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Destroys at once, and any argument that is not a GameObject throws on the cast; Unity
        /// defers destruction to the end of the frame and also accepts components.
        /// </summary>
        public static void Destroy(Object obj)
        {
            PlayerLoop.Destroy((GameObject)obj);
        }

        public static Object Instantiate(Object original)
        {
            return PlayerLoop.Instantiate((GameObject)original, null);
        }

        internal Object Copy()
        {
            return (Object)MemberwiseClone();
        }
    }
}
