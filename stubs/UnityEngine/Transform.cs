// Unity エンジンのスタンドイン: UnityEngine.Transform (親子関係・位置・スケールのみ)
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        /// <summary>
        /// A plain field: moving a parent leaves its children where they are, unlike Unity, where
        /// position is in world space and follows the parent.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        public readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
            }
        }

        /// <summary>
        /// 子を名前で探す. "a/b" の形で孫も辿る.
        /// </summary>
        public Transform Find(string path)
        {
            Transform target = this;
            foreach (string part in path.Split('/'))
            {
                target = target.children.Find(c => c.gameObject.name == part);
                if (target == null)
                {
                    return null;
                }
            }
            return target;
        }
    }
}
