using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace EnSuite.Tests
{
    // Starts the product's programs from bin/ under Mono, as the README's commands do.
    internal static class Programs
    {
        public static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../bin"));

        public static (int code, string output) Run(string exe, string args, string workDir = null, int timeoutMs = 120000)
        {
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
                WorkingDirectory = workDir ?? Path.GetDirectoryName(exe)
            };
            using (var p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(timeoutMs), exe + " did not end");
                return (p.ExitCode, output);
            }
        }
    }
}
