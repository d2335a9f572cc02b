/*
 * Runs RennoVex.exe with a public key token argument. A foreign token must end it with code 137
 * and no output, and its own token must end it with 0.
 */
using System.IO;
using System.Reflection;
using Xunit;

namespace EnSuite.Tests
{
    public class RennoVexTests
    {
        static readonly string Exe = Path.Combine(Programs.Bin, "RennoVex.exe");

        static string OwnToken()
        {
            string name = AssemblyName.GetAssemblyName(Exe).FullName;
            // FullName ends in "PublicKeyToken=" and 16 hex digits, 15 + 16 = 31 characters.
            return name.Substring(name.LastIndexOf("PublicKeyToken"), 31);
        }

        [Fact]
        public void WrongTokenEndsTheProcess()
        {
            var (code, output) = Programs.Run(Exe, "model.stl \"PublicKeyToken=0123456789abcdef\"");
            Assert.Equal(137, code);
            Assert.Equal("", output);
        }

        [Fact]
        public void OwnTokenPassesTheCheck()
        {
            var (code, _) = Programs.Run(Exe, "model.stl \"" + OwnToken() + "\"");
            Assert.Equal(0, code);
        }
    }
}
