// Stand-in for the platform's diagnostics library (Dus): traces and SDS messages go to standard
// error, a failed assertion throws, and a fatal error ends the process.
using System;

namespace Ixvera.Proglibs.Dus
{
    /// <summary>
    /// Each output line starts with a bracketed tag, and FatalException hands the exception's full
    /// text to Fatal, which exits with code 1.
    /// </summary>
    public static class Dus
    {
        public enum SDSMsg { }

        public static void Trace1(string message)
        {
            Console.Error.WriteLine($"[Trace1] {message}");
        }

        public static void Trace2(string message)
        {
            Console.Error.WriteLine($"[Trace2] {message}");
        }

        public static void Trace2(string message, string function)
        {
            Console.Error.WriteLine($"[Trace2] {function}: {message}");
        }

        public static void Assert(bool condition)
        {
            Assert(condition, "");
        }

        public static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                throw new InvalidOperationException($"Assertion failed: {message}");
            }
        }

        public static void SDSMessage(string message, SDSMsg number)
        {
            Console.Error.WriteLine($"[SDS {(int)number}] {message}");
        }

        public static void Fatal(string reason)
        {
            Console.Error.WriteLine($"[Fatal] {reason}");
            Environment.Exit(1);
        }

        public static void FatalException(Exception ex)
        {
            Fatal(ex.ToString());
        }
    }
}
