using System;
using System.Collections;
using System.Reflection;
using Thread = System.Threading.Thread;

namespace Example
{
    /// <summary>
    /// The part of a scene or asset file that the engine reads: sets serialized fields, and calls
    /// the messages that the engine sends, such as OnDrawGizmosSelected, and steps coroutines.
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

        /// <summary>
        /// Steps a coroutine as the engine does, once a frame, and gives the number of frames.
        /// </summary>
        public static int Step( IEnumerator coroutine )
        {
            int frames = 0;
            while( coroutine.MoveNext() )
            {
                ++frames;
                Thread.Sleep( 16 );
            }
            return frames;
        }
    }
}
