/*
 * Turns each command-line argument into an integer error code, throws and catches a WinError built
 * from it with this class and the operation "Main", then prints the code and its message.
 */
using System;

namespace NetworkGuidReset.Command
{
    class Program
    {
        static void Main(string[] args)
        {
            foreach (string arg in args)
            {
                try
                {
                    throw new WinError(int.Parse(arg), typeof(Program), "Main");
                }
                catch (WinError winError)
                {
                    Console.WriteLine("{0}: {1}", winError.NativeErrorCode, winError.Message);
                }
            }
        }
    }
}
