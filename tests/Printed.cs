using System;
using System.IO;

namespace Tests
{
    /// <summary>
    /// What the stand-in's Debug and Gizmos print while an action runs.
    /// </summary>
    public static class Printed
    {
        public static string By( Action action )
        {
            TextWriter console = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut( printed );
            try
            {
                action();
            }
            finally
            {
                Console.SetOut( console );
            }
            return printed.ToString();
        }
    }
}
