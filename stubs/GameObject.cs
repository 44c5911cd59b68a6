// Stand-in for the Unity engine's GameObject: only the members that this project calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> All = new List<GameObject>();

        internal readonly List<Component> Components = new List<Component>();

        /// <summary>
        /// Kept outside Components, so GetComponent&lt;Transform&gt;() gives null and
        /// FindObjectsOfType skips transforms in this stub, unlike Unity, where the Transform is
        /// one of the GameObject's components.
        /// </summary>
        private readonly Transform ownTransform;

        public GameObject() : this( "New Game Object" )
        {
        }

        public GameObject( string name )
        {
            this.name = name;
            ownTransform = new Transform { gameObject = this };
            All.Add( this );
        }

        public Transform transform
        {
            get { return ownTransform; }
        }

        /// <summary>
        /// Adds the components that T requires first, then T, and calls its Awake.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            Component component = Attach( typeof( T ) );
            component.Wake();
            return (T)component;
        }

        public T GetComponent<T>() where T : class
        {
            return Components.OfType<T>().FirstOrDefault();
        }

        internal Component Attach( Type type )
        {
            foreach( RequireComponent required in type.GetCustomAttributes( typeof( RequireComponent ), true ) )
            {
                if( !Components.Any( required.Type.IsInstanceOfType ) )
                    Attach( required.Type ).Wake();
            }

            Component component = (Component)Activator.CreateInstance( type, true );
            component.gameObject = this;
            Components.Add( component );
            return component;
        }
    }
}
