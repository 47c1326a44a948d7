// Unity エンジンのスタンドイン: UnityEngine.SerializeField
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
