using System;
using System.IO;
using System.Reflection;

namespace Tests
{
    static class EntryPoint
    {
        /// <summary>
        /// Runs a program's Main with Console redirected and empty input; returns what it printed.
        /// Callers share the "Console" collection, so no two of them run at once.
        /// </summary>
        public static string Run(Assembly program)
        {
            var output = new StringWriter();
            var oldOut = Console.Out;
            var oldIn = Console.In;
            Console.SetOut(output);
            Console.SetIn(new StringReader(""));
            try
            {
                program.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetIn(oldIn);
            }
            return output.ToString();
        }
    }
}
