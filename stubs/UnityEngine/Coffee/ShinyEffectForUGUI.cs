// UI シャインエフェクト (Coffee.UIExtensions) のスタンドイン: 描画はせず、再生をログに出す
using UnityEngine;

namespace Coffee.UIExtensions
{
    public class ShinyEffectForUGUI : Behaviour
    {
        public void Play(float duration)
        {
            Debug.Log("[Shiny] Play " + gameObject.name + " " + duration + "s");
        }
    }
}
