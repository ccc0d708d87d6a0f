// Stand-in for the Unity engine (UnityEngine): Resources (Load/LoadAll from what the host registers).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Resources
    {
        public static Object Load(string path)
        {
            return Engine.LoadResource(path);
        }

        /// <summary>
        /// Unity also offers LoadAll without a type.
        /// </summary>
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            List<Object> found = new List<Object>();
            foreach (string key in Engine.ResourcePaths(path))
            {
                Object o = Engine.LoadResource(key);
                if (o != null && systemTypeInstance.IsInstanceOfType(o)) found.Add(o);
            }
            return found.ToArray();
        }
    }
}
