// Stand-in for the Unity engine's Application, RuntimePlatform, Debug, Gizmos, Color, AudioClip
// and attributes: only the members that this project calls. Debug and Gizmos print to the console.
using System;
using System.Globalization;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android,
        IPhonePlayer,
    }

    /// <summary>
    /// Where the game runs. Settable here, so that a start or a test says so; by default a player
    /// on this machine.
    /// </summary>
    public static class Application
    {
        public static bool isEditor = false;

        public static bool isPlaying = true;

        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
    }

    public static class Debug
    {
        public static void Log( object message )
        {
            Console.WriteLine( message );
        }

        public static void LogError( object message, Object context )
        {
            Console.WriteLine( "Error: " + message + " (" + context.name + ")" );
        }

        public static void Assert( bool condition, string message )
        {
            if( !condition )
                Console.WriteLine( "Assertion failed: " + message );
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color( float r, float g, float b, float a )
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString()
        {
            return string.Format( CultureInfo.InvariantCulture, "RGBA({0:0.0##}, {1:0.0##}, {2:0.0##}, {3:0.0##})", r, g, b, a );
        }
    }

    public static class Gizmos
    {
        public static Color color;

        public static void DrawCube( Vector3 center, Vector3 size )
        {
            Console.WriteLine( "Gizmo cube at " + center + ", size " + size + ", " + color );
        }
    }

    public class AudioClip : Object
    {
    }

    [AttributeUsage( AttributeTargets.Field )]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage( AttributeTargets.Class )]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu( string menuName )
        {
        }
    }

    [AttributeUsage( AttributeTargets.Class, AllowMultiple = true )]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type Type;

        public RequireComponent( Type requiredComponent )
        {
            Type = requiredComponent;
        }
    }
}

namespace UnityEditor
{
    public static class PrefabUtility
    {
        /// <summary>
        /// The editor's way of making a prefab instance: a clone that keeps the prefab's name.
        /// </summary>
        public static UnityEngine.Object InstantiatePrefab( UnityEngine.Object prefab )
        {
            return UnityEngine.Object.Clone( prefab );
        }
    }
}
