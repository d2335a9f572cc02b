using Xunit;

namespace EnSuite.Tests
{
    public class EnSuiteProgramTests
    {
        // The program starts into its main window and the login its session licence asks for (the login service
        // refuses, so no licence); the window tools that need no licence work: the start page closes and opens
        // again, About shows, Settings shows the options with the settings pages of the CAD documents, Exit ends the
        // application.
        [Fact]
        public void ProgramStartsIntoTheMainWindowAndItsWindowToolsWork()
        {
            string[] lines = RunningProgram.Run(typeof(EnSuiteDriver).GetMethod("Run"));
            Assert.True(lines.Length >= 11, string.Join("\n", lines));
            Assert.StartsWith("dialog DRARINIXLoginWizard: Login to EnSuite;", lines[0]);
            Assert.StartsWith("main: EnSuite (Build 20210601)", lines[1]);
            Assert.Contains("tabs: Home,Configure,Window,Help;", lines[1]);
            Assert.EndsWith("documents: 1 Start Page", lines[1]);
            Assert.Equal("click Close", lines[2]);
            Assert.EndsWith("documents: ", lines[3]);
            Assert.Equal("click Start Page", lines[4]);
            Assert.EndsWith("documents: 1 Start Page", lines[5]);
            Assert.Equal("click About EnSuite", lines[6]);
            Assert.Equal("dialog AboutApplication: About EnSuite", lines[7]);
            Assert.Equal("click Settings", lines[8]);
            Assert.StartsWith("dialog Preferences: Options; pages: ", lines[9]);
            Assert.Contains(",Viewer,Load,Graphics,General,IGES,JT,NX,STEP,STL,", lines[9]);
            Assert.Equal("click Exit", lines[10]);
            Assert.Equal("exited", lines[lines.Length - 1]);
        }
    }
}
