// Stand-in for the Unity engine's Object: only the members that this project calls.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string objectName = "";

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>
        /// The components alive on GameObjects that are of the given type or derive from it.
        /// </summary>
        public static Object[] FindObjectsOfType( Type type )
        {
            return GameObject.All.SelectMany( o => o.Components ).Where( type.IsInstanceOfType ).ToArray();
        }

        /// <summary>
        /// Clones the GameObject of a component with all its components, copying their serialized
        /// fields, wakes the copies and returns the copy of the original.
        /// </summary>
        public static Object Instantiate( Object original )
        {
            Object copy = Clone( original );
            copy.name = original.name + "(Clone)";
            return copy;
        }

        internal static Object Clone( Object original )
        {
            Component component = (Component)original;
            GameObject source = component.gameObject;
            GameObject target = new GameObject( source.name );
            target.transform.position = source.transform.position;

            Component result = null;
            foreach( Component part in source.Components )
            {
                Component copy = target.Attach( part.GetType() );
                CopySerializedFields( part, copy );
                if( part == component )
                    result = copy;
            }

            foreach( Component copy in target.Components )
                copy.Wake();

            return result;
        }

        private static void CopySerializedFields( Component from, Component to )
        {
            for( Type type = from.GetType(); type != typeof( MonoBehaviour ) && type != null; type = type.BaseType )
            {
                foreach( FieldInfo field in type.GetFields( BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly ) )
                {
                    if( field.IsPublic || field.IsDefined( typeof( SerializeField ), false ) )
                        field.SetValue( to, field.GetValue( from ) );
                }
            }
        }
    }
}
