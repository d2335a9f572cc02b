/*
 * Launches CydaLin.exe from Programs.Bin with an empty argument string and asserts exit code zero.
 */
using System.IO;
using Xunit;

namespace EnSuite.Tests
{
    public class CydaLinTests
    {
        [Fact]
        public void CydaLinStartsAndEnds()
        {
            var (code, _) = Programs.Run(Path.Combine(Programs.Bin, "CydaLin.exe"), "");
            Assert.Equal(0, code);
        }
    }
}
