// Stand-in for the game's helper library (HG): only what the plug-ins use. Not the real library.
using System;
using UnityEngine;

namespace HG
{
    public static class GameObjectUtils
    {
        public static T EnsureComponent<T>(this GameObject gameObject) where T : Component =>
            gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();

        public static T EnsureComponent<T>(this Component component) where T : Component =>
            component.gameObject.EnsureComponent<T>();
    }
}

namespace HG.Reflection
{
    public class SearchableAttribute : Attribute
    {
        [AttributeUsage(AttributeTargets.Assembly)]
        public class OptInAttribute : Attribute { }
    }
}
