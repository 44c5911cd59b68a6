using System;
using System.Reflection;

namespace Example
{
    /// <summary>
    /// The part of a scene or asset file that the engine reads: sets serialized fields, and calls
    /// the messages that the engine sends, such as OnDrawGizmosSelected.
    /// </summary>
    public static class Scene
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static void Set( object target, string field, object value )
        {
            for( Type type = target.GetType(); type != null; type = type.BaseType )
            {
                FieldInfo info = type.GetField( field, Members );
                if( info != null )
                {
                    info.SetValue( target, value );
                    return;
                }
            }

            throw new MissingFieldException( target.GetType().Name, field );
        }

        public static void Send( object target, string message )
        {
            target.GetType().GetMethod( message, Members ).Invoke( target, null );
        }
    }
}
