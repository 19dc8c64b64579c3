/*
 * Checks that the help file named by the main form sits beside the program's assembly and begins
 * with the four-byte ITSF signature of a compiled HTML Help file.
 */
using System.IO;
using System.Reflection;
using System.Text;
using Xunit;

namespace File_Handling.Tests
{
    public class HelpTests
    {
        [Fact]
        public void TheHelpFileIsACompiledHelpFileBesideTheProgram()
        {
            // helpFileName is a private static field, read by reflection so that the test uses
            // exactly the name the form uses.
            string name = (string)typeof(frmFileHandling).GetField("helpFileName", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            string help = Path.Combine(Path.GetDirectoryName(typeof(frmFileHandling).Assembly.Location), name);
            byte[] start = new byte[4];
            using (FileStream file = File.OpenRead(help))
                file.Read(start, 0, 4);
            Assert.Equal("ITSF", Encoding.ASCII.GetString(start));
        }
    }
}
