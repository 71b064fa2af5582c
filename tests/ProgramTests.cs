/*
 * Runs the built console app as a child process, checks its greeting, confirms it keeps waiting
 * for input, then sends one key and expects exit code 0.
 */
using System;
using System.Diagnostics;
using Xunit;

namespace ConsoleApplication.NetCore.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void GreetsAndExitsOnAKey()
        {
            // `script -qec` runs the command quietly under a pseudo-terminal and returns the
            // child's exit code, and `/dev/null` discards the session log.
            var start = new ProcessStartInfo("script", "-qec \"dotnet ConsoleApplication.NetCore.dll\" /dev/null")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using var process = Process.Start(start);
            Assert.Contains("Welcome to .NET Core Console Application", process.StandardOutput.ReadLine());
            // Still running after 500 ms shows the app is blocked waiting for a key.
            Assert.False(process.WaitForExit(500));
            process.StandardInput.Write("x");
            process.StandardInput.Flush();
            Assert.True(process.WaitForExit(30000));
            Assert.Equal(0, process.ExitCode);
        }
    }
}
