// Stand-in for the Unity engine's Component, Behaviour, MonoBehaviour, Transform and
// ScriptableObject: only the members that this project calls.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Calls the component's Awake, as the engine does when it is added.
        /// </summary>
        internal void Wake()
        {
            for( Type type = GetType(); type != null; type = type.BaseType )
            {
                MethodInfo awake = type.GetMethod( "Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null );
                if( awake != null )
                {
                    awake.Invoke( this, null );
                    return;
                }
            }
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Transform parent { get; set; }

        /// <summary>
        /// A plain stored value in this stub that ignores parent, unlike Unity, where position is
        /// world space and moves with the parent.
        /// </summary>
        public Vector3 position { get; set; }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)Activator.CreateInstance( typeof( T ), true );
        }
    }
}
