/*
 * Static helpers that create a new GameObject carrying one component, check that a component type
 * has a single scene instance, and instantiate a prefab in play mode or in the editor.
 */
using System;
using UnityEngine;

namespace Core.Utility
{
    public static class Components
    {
        public static T CreateComponent<T>() where T : Behaviour
        {
            GameObject inst = new GameObject();
            return inst.AddComponent<T>();
        }

        public static T CreateComponent<T>(string name) where T : Behaviour
        {
            GameObject inst = new GameObject(name);
            return inst.AddComponent<T>();
        }

        public static T CreateComponent<T>(Transform parent) where T : Behaviour
        {
            // The object initializer sets the new object's transform.parent before the component
            // is added.
            return new GameObject() { transform = { parent = parent } }.AddComponent<T>();
        }

        public static T CreateComponent<T>(string name, Transform parent) where T : Behaviour
        {
            return new GameObject(name) { transform = { parent = parent } }.AddComponent<T>();
        }

        public static bool IsOnlyInstance<T>() where T : Behaviour
        {
            // FindObjectsOfType counts only active loaded objects, so zero instances also returns
            // false.
            return UnityEngine.Object.FindObjectsOfType(typeof(T)).Length == 1;
        }

        public static void ShowErrorOnMultipleInstances<T>(T context) where T : Behaviour
        {
            if (!IsOnlyInstance<T>())
            {
                Debug.LogError(string.Format("Only one instance of {0} is allowed in this scene.", context.GetType().Name), context);
            }
        }

        public static T Instantiate<T>(UnityEngine.Object prefab) where T : Component
        {
            T inst = null;

            // Play mode uses Object.Instantiate, otherwise the editor path. The prefab must itself
            // be a T, because the result is cast to T and any other type throws
            // InvalidCastException.
            if (Application.isPlaying)
                inst = (T)UnityEngine.Object.Instantiate(prefab);
            else
                inst = (T)EditorBindings.InstantiatePrefab(prefab);

            return inst;
        }
    }
}
