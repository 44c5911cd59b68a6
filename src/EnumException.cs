using System;

namespace Core
{
    /// <summary>
    /// Thrown for an enum value that no case handles.
    /// </summary>
    public class EnumException : Exception
    {
        public EnumException( Enum value )
            : base( string.Format( "Unhandled value {0} of enum {1}.", value, value.GetType().Name ) )
        {
        }
    }
}
