/*
 * Prints a welcome line, then blocks until a key is pressed before exiting.
 */
using System;

namespace ConsoleApplication.NetCore
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Console.WriteLine("Welcome to .NET Core Console Application");
            // Without this blocking read, Main returns and the process ends right after printing.
            Console.ReadKey();
        }
    }
}
