// Unity エンジンのスタンドイン: ホスト側のプレイヤーループ (シーン・フレーム・コルーチン・画面のテキスト表示)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        //シーン内の全オブジェクト (作成順).
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static int frameCount;
        private const BindingFlags FLAGS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>
        /// 空のシーンから始める.
        /// </summary>
        public static void NewScene()
        {
            objects.Clear();
            coroutines.Clear();
            Time.timeScale = 1f;
        }

        /// <summary>
        /// 1フレーム: 未開始の Start, 有効な Update, コルーチンの再開.
        /// </summary>
        public static void Frame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (Component component in gameObject.components)
                {
                    if (component is MonoBehaviour behaviour)
                    {
                        behaviours.Add(behaviour);
                    }
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started && behaviour.enabled && !behaviour.gameObject.destroyed)
                {
                    behaviour.started = true;
                    Invoke(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.started && behaviour.enabled && !behaviour.gameObject.destroyed)
                {
                    Invoke(behaviour, "Update");
                }
            }
            // Any yielded value that is not a Coroutine resumes on the next frame, whereas Unity
            // holds yield instructions such as WaitForSeconds.
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                Coroutine waitFor = coroutine.routine.Current as Coroutine;
                if (!coroutine.done && coroutine.startFrame != frameCount && (waitFor == null || waitFor.done))
                {
                    Step(coroutine);
                }
            }
            coroutines.RemoveAll(c => c.done);
        }

        /// <summary>
        /// 画面のテキスト表示: 各オブジェクトが見せているもの.
        /// </summary>
        public static string Look()
        {
            StringBuilder builder = new StringBuilder("--- screen (timeScale " + Time.timeScale + ") ---\n");
            foreach (GameObject gameObject in objects)
            {
                if (gameObject.transform.parent == null)
                {
                    Describe(gameObject.transform, 0, builder);
                }
            }
            return builder.ToString();
        }

        private static void Describe(Transform transform, int depth, StringBuilder builder)
        {
            builder.Append(new string(' ', depth * 2)).Append(transform.gameObject.name);
            if (transform.localScale.x == 0f || transform.localScale.y == 0f)
            {
                builder.Append(" [scale 0]");
            }
            foreach (Component component in transform.gameObject.components)
            {
                Text text = component as Text;
                Image image = component as Image;
                SpriteRenderer spriteRenderer = component as SpriteRenderer;
                if (text != null)
                {
                    builder.Append(" text=\"" + text.text + "\"");
                }
                if (image != null || spriteRenderer != null)
                {
                    Sprite sprite = image != null ? image.sprite : spriteRenderer.sprite;
                    builder.Append(" sprite=" + (sprite == null ? "none" : sprite.name));
                }
                if (component is Graphic graphic && graphic.color.a < 1f)
                {
                    builder.Append(" alpha=" + graphic.color.a.ToString("0.00"));
                }
                if (component is Behaviour behaviour && !behaviour.enabled)
                {
                    builder.Append(" [" + component.GetType().Name + " off]");
                }
            }
            builder.Append('\n');
            foreach (Transform child in transform.children)
            {
                Describe(child, depth + 1, builder);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = owner, routine = routine, startFrame = frameCount };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        internal static void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine coroutine in coroutines)
            {
                if (coroutine.routine == routine)
                {
                    coroutine.done = true;
                }
            }
        }

        private static void Step(Coroutine coroutine)
        {
            try
            {
                coroutine.done = !coroutine.routine.MoveNext();
            }
            catch (Exception error)
            {
                coroutine.done = true;
                Debug.LogError(error.ToString());
            }
        }

        /// <summary>
        /// Takes effect immediately, children first, ending every coroutine owned by each removed
        /// object; Unity delays destruction until the end of the current frame.
        /// </summary>
        internal static void Destroy(GameObject gameObject)
        {
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                Destroy(child.gameObject);
            }
            gameObject.destroyed = true;
            gameObject.transform.parent = null;
            objects.Remove(gameObject);
            foreach (Coroutine coroutine in coroutines)
            {
                if (coroutine.owner.gameObject == gameObject)
                {
                    coroutine.done = true;
                }
            }
        }

        /// <summary>
        /// 子も含めてコピーし、シーンに置く.
        /// </summary>
        internal static GameObject Instantiate(GameObject original, Transform parent)
        {
            // The copy keeps the original's name, where Unity appends "(Clone)".
            GameObject copy = new GameObject(original.name);
            copy.transform.parent = parent;
            copy.transform.position = original.transform.position;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components)
            {
                if (!(component is Transform))
                {
                    // MemberwiseClone is shallow, so a field that refers to another component or
                    // object still points at the original's, whereas Unity remaps references
                    // inside the copied hierarchy to the copies.
                    Component cloned = (Component)component.Copy();
                    cloned.gameObject = copy;
                    copy.components.Add(cloned);
                }
            }
            foreach (Transform child in original.transform.children)
            {
                Instantiate(child.gameObject, copy.transform);
            }
            return copy;
        }

        /// <summary>
        /// メソッドを名前で呼ぶ (アクセス修飾子を問わず、基底クラスまで辿る). 例外はログに出す.
        /// </summary>
        internal static void Invoke(MonoBehaviour behaviour, string methodName)
        {
            for (Type type = behaviour.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, FLAGS, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    try
                    {
                        method.Invoke(behaviour, null);
                    }
                    catch (TargetInvocationException error)
                    {
                        Debug.LogError(error.InnerException.ToString());
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// シリアライズされるフィールド (public か [SerializeField]) を名前で探す.
        /// </summary>
        public static FieldInfo FindField(Type type, string fieldName)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(fieldName, FLAGS);
                if (field != null && (field.IsPublic || field.IsDefined(typeof(SerializeField))))
                {
                    return field;
                }
            }
            return null;
        }
    }
}
