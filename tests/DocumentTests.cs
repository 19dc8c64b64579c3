/*
 * Tests that drive the main form, which FormTest builds fresh in its own temporary folder for each
 * test, by calling its event handlers directly instead of clicking. They check how the title bar
 * marks unsaved changes and clears the mark on save, the one-value-per-line file format that Save
 * writes and Open reads back, and the warnings shown before opening or closing over unsaved
 * changes. DialogsShownBy cancels every modal dialog these calls raise and returns the dialogs'
 * texts. One test also starts the program as a separate mono process with a file argument, then
 * looks for its window by title in the X window list.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace File_Handling.Tests
{
    public class DocumentTests : FormTest
    {
        [Fact]
        public void StartOpensTheMainWindowWithItsControls()
        {
            // The form that FormTest just built, after resetting Default to null, must now be the
            // shared Default instance.
            Assert.Same(form, frmFileHandling.Default);
            Assert.Equal("File Handling", form.Text);
            Assert.Equal(new[] { "File", "Help" }, new[] { form.MenuStrip1.Items[0].Text, form.MenuStrip1.Items[1].Text });
            Assert.Equal(3, form.ToolStrip1.Items.Count);
            Assert.NotNull(form.pic1.Image);
            Assert.True(form.pic1.AllowDrop);
            // The slider starts at 50, so any other slider value in a saved file has to come from
            // a change.
            Assert.Equal(50, form.trackBar.Value);
        }

        // The lines of a saved file with this text, rdo1 checked, "Mac", a 90x80 box, no picture and the slider at 30.
        private static string[] FileWithoutAPicture(string text) =>
            new[] { text, "True", "False", "False", "Mac", "90", "80", "False", "30" };

        [Fact]
        public void StartWithAFileOpensIt()
        {
            // As Windows' file association passes it, and as a plain path; each file has a name of its own.
            foreach (bool quoted in new[] { true, false })
            {
                // Each pass uses its own file name, so a window left over from the first pass
                // cannot satisfy the title check of the second.
                string name = quoted ? "quoted" : "plain", file = PathOf(name + ".fhcs");
                File.WriteAllLines(file, FileWithoutAPicture("text"));
                // Each \" in this string reaches mono as a literal quote character, so the program
                // gets the path wrapped in quote marks.
                string argument = quoted ? "\\\"" + file + "\\\"" : file;
                // The assembly path is quoted in case it contains spaces.
                using (Process program = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(frmFileHandling).Assembly.Location + "\" " + argument) { UseShellExecute = false }))
                {
                    try
                    {
                        // The title is the path without its extension, as getFileName leaves a path with '/'.
                        Assert.True(WindowTitled(PathOf(name)), argument);
                    }
                    finally
                    {
                        // The program keeps running once the file is open, so it is killed here
                        // even when the assertion has failed.
                        if (!program.HasExited)
                            program.Kill();
                    }
                }
            }
        }

        /// <summary>
        /// Polls `xwininfo -root -tree`, which prints each X window's name in double quotes.
        /// Because the match includes both quotes, a title with a trailing star for unsaved changes
        /// does not count.
        /// </summary>
        private static bool WindowTitled(string title)
        {
            // 100 tries with a 200 ms pause between them give the window roughly 20 seconds to
            // appear.
            for (int tries = 0; tries < 100; tries++)
            {
                var windows = new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true };
                using (Process list = Process.Start(windows))
                    if (list.StandardOutput.ReadToEnd().Contains("\"" + title + "\""))
                        return true;
                Thread.Sleep(200);
            }
            return false;
        }

        [Fact]
        public void EachChangeAddsOneStarAndSavingClearsIt()
        {
            // With a file name already set, Save writes to it without asking for one.
            form.sve1.FileName = PathOf("doc.fhcs");
            // The expected title is the path with its ".fhcs" extension removed.
            string title = PathOf("doc");
            var changes = new Action[]
            {
                () => form.txtTextBox.Text = "typed",
                () => form.rdo2.PerformClick(),
                () => form.chk1.Checked = true,
                () => form.cbo1.SelectedIndex = 1,
                () => form.trackBar_Scroll(form.trackBar, EventArgs.Empty),
            };
            // Each round saves first, so the title has no star, then applies one change followed
            // by a text edit. The title must still end in exactly one star, so a second change
            // must not add a second one.
            foreach (Action change in changes)
            {
                form.SaveToolStripMenuItem_Click(null, EventArgs.Empty);
                Assert.Equal(title, form.Text);
                change();
                form.txtTextBox.Text += "!";
                Assert.Equal(title + "*", form.Text);
            }
        }

        [Fact]
        public void SaveAsAsksForANameAndCancelWritesNothing()
        {
            form.sve1.FileName = PathOf("doc.fhcs");
            // This first save writes the empty text box, so the file exists and its first line is
            // empty.
            form.SaveToolStripMenuItem_Click(null, EventArgs.Empty);
            form.txtTextBox.Text = "not saved";
            // Save As asks for a name even though one is already known, and the test cancels that
            // dialog.
            Assert.Equal(new[] { "Save Document" }, DialogsShownBy(() => form.ToolStripSaveAsButton_Click(null, EventArgs.Empty)));
            // The file still holds the empty text from the first save.
            Assert.Equal("", File.ReadAllLines(PathOf("doc.fhcs"))[0]);
            // Because the save was cancelled, the title keeps its star.
            Assert.Equal(PathOf("doc") + "*", form.Text);
        }

        [Fact]
        public void SaveWritesOneValueALineAndOpenBringsThemBack()
        {
            string file = PathOf("doc.fhcs");
            // A 3x2 picture whose top-left pixel is red, so reading it back can be checked pixel
            // by pixel.
            form.pic1_DragDrop(form.pic1, FileDrag(ImageFile("red.png", 3, 2)));
            form.txtTextBox.Text = "hello";
            form.rdo2.PerformClick();
            form.chk1.Checked = true;
            form.cbo1.SelectedIndex = 2;
            form.trackBar.Value = 70;
            form.sve1.FileName = file;
            form.ToolStripSaveButton_Click(null, EventArgs.Empty);

            string[] lines = File.ReadAllLines(file);
            Assert.Equal(new[] { "hello", "False", "True", "True", "Linux", "86", "77", "True" }, lines.Take(8));
            Assert.Equal("70", lines[9]);
            Assert.Equal(10, lines.Length);
            Assert.Equal(PathOf("doc"), form.Text);

            // Every value is changed before opening, so each assertion below can only pass if
            // getData restored it.
            form.txtTextBox.Text = "other";
            form.rdo1.PerformClick();
            form.chk1.Checked = false;
            form.cbo1.SelectedIndex = 0;
            form.CutToolStripMenuItem_Click(null, EventArgs.Empty);
            form.trackBar.Value = 10;
            form.open1.FileName = file;
            // getData reads open1.FileName directly, without showing the Open dialog.
            form.getData();

            Assert.Equal("hello", form.txtTextBox.Text);
            Assert.True(form.rdo2.Checked);
            Assert.False(form.rdo1.Checked);
            Assert.True(form.chk1.Checked);
            Assert.Equal("Linux", form.cbo1.Text);
            // The red pixel shows that the image is the one that was saved, not just some image.
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)form.pic1.Image).GetPixel(0, 0).ToArgb());
            Assert.Equal(new Size(3, 2), form.pic1.Image.Size);
            Assert.Equal(70, form.trackBar.Value);
            Assert.Equal(PathOf("doc"), form.Text);

            // The opened file is the one that Save writes to next.
            form.txtTextBox.Text = "changed after open";
            form.SaveToolStripMenuItem_Click(null, EventArgs.Empty);
            Assert.Equal("changed after open", File.ReadAllLines(file)[0]);
        }

        [Fact]
        public void OpenReadsAFileWithoutAPictureAndRefusesAMalformedOne()
        {
            form.open1.FileName = PathOf("plain.fhcs");
            // A nine-line file whose picture flag is False and which has no picture line.
            File.WriteAllLines(form.open1.FileName, FileWithoutAPicture("text"));
            form.getData();
            Assert.Null(form.pic1.Image);
            Assert.False(form.CutToolStripMenuItem.Enabled);
            Assert.Equal(new Size(90, 80), form.pic1.Size);
            Assert.Equal(30, form.trackBar.Value);
            Assert.DoesNotContain("*", form.Text);

            form.SaveToolStripMenuItem_Click(null, EventArgs.Empty);
            // Saving the opened file writes the same nine lines back, again with no picture line.
            Assert.Equal(new[] { "90", "80", "False", "30" }, File.ReadAllLines(form.open1.FileName).Skip(5));

            // "yes" sits where a True or False value is expected.
            File.WriteAllLines(form.open1.FileName, new[] { "text", "yes" });
            Assert.Equal(new[] { "File is not an FHCS file" }, DialogsShownBy(() => form.getData()));
            // The file is closed again.
            File.Open(form.open1.FileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }

        [Fact]
        public void CancellingTheOpenDialogOpensNothing()
        {
            string file = PathOf("doc.fhcs");
            // The file is opened once and then changed on disk, so any later reload would show
            // "changed on disk".
            File.WriteAllLines(file, FileWithoutAPicture("opened"));
            form.open1.FileName = file;
            form.getData();
            File.WriteAllLines(file, FileWithoutAPicture("changed on disk"));

            // With nothing changed, Open shows its dialog straight away, and cancelling it loads
            // nothing.
            Assert.Equal(new[] { "Open" }, DialogsShownBy(() => form.OpenToolStripMenuItem_Click(null, EventArgs.Empty)));
            Assert.Equal("opened", form.txtTextBox.Text);

            form.txtTextBox.Text = "unsaved";
            // An unsaved change makes Open show frmOpenWarning first instead of the Open dialog.
            form.OpenToolStripMenuItem_Click(null, EventArgs.Empty);
            // No skips saving and goes on to the Open dialog, which the test cancels.
            Assert.Equal(new[] { "Open" }, DialogsShownBy(() => frmOpenWarning.Default.btnNo_Click(null, EventArgs.Empty)));
            Assert.Equal("unsaved", form.txtTextBox.Text);
            // The warning is still showing after No when the open that followed was cancelled.
            Assert.True(IsOpen<frmOpenWarning>());

            // Saved under another name since the open: Yes saves there, and the cancelled open loads nothing.
            form.sve1.FileName = PathOf("copy.fhcs");
            // Yes saves to sve1.FileName without asking, and only then shows the Open dialog.
            Assert.Equal(new[] { "Open" }, DialogsShownBy(() => frmOpenWarning.Default.btnYes_Click(null, EventArgs.Empty)));
            Assert.Equal("unsaved", form.txtTextBox.Text);
            Assert.Equal("unsaved", File.ReadAllLines(PathOf("copy.fhcs"))[0]);
            Assert.Equal(PathOf("copy"), form.Text);
            // Unlike No, Yes closes the warning.
            Assert.False(IsOpen<frmOpenWarning>());
        }

        [Fact]
        public void OpenWithUnsavedChangesWarnsAndCancelKeepsTheDocument()
        {
            form.txtTextBox.Text = "unsaved";
            form.OpenToolStripMenuItem_Click(null, EventArgs.Empty);
            Assert.True(IsOpen<frmOpenWarning>());

            // Yes on a document with no name: cancelling its Save As saves nothing and opens nothing.
            Assert.Equal(new[] { "Save Document" }, DialogsShownBy(() => frmOpenWarning.Default.btnYes_Click(null, EventArgs.Empty)));
            // A document with no file name is titled with the program's name plus the star.
            Assert.Equal("File Handling*", form.Text);
            Assert.True(IsOpen<frmOpenWarning>());

            // Cancel closes the warning without saving or opening anything.
            frmOpenWarning.Default.btnCancel_Click(null, EventArgs.Empty);
            Assert.False(IsOpen<frmOpenWarning>());
            Assert.Equal("unsaved", form.txtTextBox.Text);
            Assert.Equal("File Handling*", form.Text);
        }

        [Fact]
        public void CloseWithNothingChangedEndsAtOnce()
        {
            bool closed = false;
            form.FormClosed += (sender, e) => closed = true;
            // With nothing changed, the close button ends the form without showing frmSaveWarning.
            form.btnClose_Click(null, EventArgs.Empty);
            Assert.True(closed);
            Assert.False(IsOpen<frmSaveWarning>());
        }

        [Fact]
        public void CloseWithUnsavedChangesWarnsAndCancelOrNoDecide()
        {
            bool closed = false;
            form.FormClosed += (sender, e) => closed = true;
            form.txtTextBox.Text = "unsaved";

            // Unsaved text makes the Close menu item show frmSaveWarning instead of closing.
            form.CloseToolStripMenuItem_Click(null, EventArgs.Empty);
            Assert.False(closed);
            Assert.True(IsOpen<frmSaveWarning>());
            frmSaveWarning.Default.btnCancel_Click(null, EventArgs.Empty);
            Assert.False(IsOpen<frmSaveWarning>());
            Assert.False(closed);

            // Calling Close directly shows the same warning, so the check applies however the form
            // is closed.
            form.Close();
            Assert.True(IsOpen<frmSaveWarning>());
            // No closes the form without saving.
            frmSaveWarning.Default.btnNoSave_Click(null, EventArgs.Empty);
            Assert.True(closed);
        }

        [Fact]
        public void CloseWarningYesSavesToTheKnownFileAndEnds()
        {
            bool closed = false;
            form.FormClosed += (sender, e) => closed = true;
            form.sve1.FileName = PathOf("doc.fhcs");
            form.txtTextBox.Text = "keep me";

            form.btnClose_Click(null, EventArgs.Empty);
            // Yes writes to the file name already set, without asking, and then closes the form.
            frmSaveWarning.Default.btnYesSave_Click(null, EventArgs.Empty);
            Assert.True(closed);
            Assert.Equal("keep me", File.ReadAllLines(form.sve1.FileName)[0]);
        }

        [Fact]
        public void TheTitleIsTheFileNameOfAWindowsPath()
        {
            // The title is the text between the last backslash and the last dot.
            Assert.Equal("notes", form.getFileName(@"C:\docs\notes.fhcs"));
            // Only the last dot counts, and dots in folder names are ignored.
            Assert.Equal("my.notes", form.getFileName(@"C:\docs.old\my.notes.fhcs"));
        }

        [Fact]
        public void AboutOpensAndItsButtonClosesIt()
        {
            form.AboutFileHandlingToolStripMenuItem_Click(null, EventArgs.Empty);
            Assert.True(IsOpen<frmAbout>());
            frmAbout.Default.Button1_Click(null, EventArgs.Empty);
            Assert.False(IsOpen<frmAbout>());

            // A first About window built with new is the shared one until it is closed.
            frmAbout first = new frmAbout();
            first.Show();
            // Closes the first About window through its own button.
            first.Button1_Click(null, EventArgs.Empty);
            // The menu still brings up a visible About window after the first one has been closed.
            form.AboutFileHandlingToolStripMenuItem_Click(null, EventArgs.Empty);
            Assert.True(IsOpen<frmAbout>());
        }
    }
}
