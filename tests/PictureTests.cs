/*
 * Tests for the picture box and the slider-drawn circle, driven through the form's handlers. They
 * cover which drag data is accepted, how a dropped or pasted image is sized, refusing non-image
 * files, clipboard cut, copy and paste, cancelling Save Image, and where circlePaint draws the
 * circle for a given slider value. Clipboard contents are set directly, and `pic1_MouseEnter` is
 * called to make the form refresh the Paste menu item.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace File_Handling.Tests
{
    public class PictureTests : FormTest
    {
        /// <summary>
        /// Clipboard.SetFileDropList takes a StringCollection, so the paths are wrapped in one.
        /// </summary>
        private static StringCollection Files(params string[] paths)
        {
            var files = new StringCollection();
            files.AddRange(paths);
            return files;
        }

        [Fact]
        public void DragEnterTakesOnlyAFileList()
        {
            DragEventArgs files = FileDrag("a.png");
            DragEventArgs text = Drag(new DataObject(DataFormats.Text, "a.png"));
            form.pic1_DragEnter(form.pic1, files);
            form.pic1_DragEnter(form.pic1, text);
            // Only a file-drop list gets Copy; plain text naming the same file gets None.
            Assert.Equal(DragDropEffects.Copy, files.Effect);
            Assert.Equal(DragDropEffects.None, text.Effect);
        }

        [Fact]
        public void DroppedImagesAreZoomedWhenLargerAndCentredWhenSmaller()
        {
            // 200x50 is larger than the box, so the image is zoomed to fit.
            form.pic1_DragDrop(form.pic1, FileDrag(ImageFile("large.png", 200, 50)));
            Assert.Equal(PictureBoxSizeMode.Zoom, form.pic1.SizeMode);
            Assert.Equal(new Size(200, 50), form.pic1.Image.Size);
            // Dropping a picture marks the document as changed.
            Assert.Equal("File Handling*", form.Text);

            // 20x10 fits inside the box, so it is centred at its own size.
            form.pic1_DragDrop(form.pic1, FileDrag(ImageFile("small.png", 20, 10)));
            Assert.Equal(PictureBoxSizeMode.CenterImage, form.pic1.SizeMode);
            Assert.Equal(new Size(20, 10), form.pic1.Image.Size);
        }

        [Fact]
        public void ANonImageIsRefusedAndThePictureStays()
        {
            File.WriteAllText(PathOf("notes.txt"), "not a picture");
            Image before = form.pic1.Image;

            Assert.Equal(new[] { "File is not a bitmap image" }, DialogsShownBy(() => form.pic1_DragDrop(form.pic1, FileDrag(PathOf("notes.txt")))));
            // The refused drop leaves the very same Image object in place.
            Assert.Same(before, form.pic1.Image);

            Clipboard.SetFileDropList(Files(PathOf("notes.txt")));
            form.pic1_MouseEnter(form.pic1, EventArgs.Empty);
            // Entering the picture box disables Paste when the copied file is not an image.
            Assert.False(form.PasteToolStripMenuItem.Enabled);
            // Clicking Paste anyway shows the same message as the refused drop.
            Assert.Equal(new[] { "File is not a bitmap image" }, DialogsShownBy(() => form.PasteToolStripMenuItem_Click(null, EventArgs.Empty)));
            Assert.Same(before, form.pic1.Image);
        }

        [Fact]
        public void CutAndCopyPutThePictureOnTheClipboard()
        {
            Clipboard.Clear();
            form.CopyToolStripMenuItem_Click(null, EventArgs.Empty);
            Assert.True(Clipboard.ContainsImage());
            Assert.NotNull(form.pic1.Image);
            // Copy leaves the picture in place and does not mark the document as changed.
            Assert.Equal("File Handling", form.Text);

            Clipboard.Clear();
            form.CutToolStripMenuItem_Click(null, EventArgs.Empty);
            Assert.True(Clipboard.ContainsImage());
            Assert.Null(form.pic1.Image);
            // With no picture left, Cut, Copy and Save Image are all disabled.
            Assert.False(form.CutToolStripMenuItem.Enabled || form.CopyToolStripMenuItem.Enabled || form.SaveImageToolStripMenuItem.Enabled);
            Assert.Equal("File Handling*", form.Text);
        }

        [Fact]
        public void PasteIsEnabledOnlyWithSomethingToPasteAndShowsTheLastCopiedImageFile()
        {
            Clipboard.Clear();
            form.pic1_MouseEnter(form.pic1, EventArgs.Empty);
            Assert.False(form.PasteToolStripMenuItem.Enabled);

            // A copied file that is gone since has nothing to paste.
            Clipboard.SetFileDropList(Files(PathOf("gone.png")));
            form.pic1_MouseEnter(form.pic1, EventArgs.Empty);
            Assert.False(form.PasteToolStripMenuItem.Enabled);

            Clipboard.SetFileDropList(Files(ImageFile("first.png", 5, 5), ImageFile("last.png", 300, 20)));
            form.pic1_MouseEnter(form.pic1, EventArgs.Empty);
            // Paste is enabled once the copied files exist and are images.
            Assert.True(form.PasteToolStripMenuItem.Enabled);

            form.CutToolStripMenuItem_Click(null, EventArgs.Empty);
            Clipboard.SetFileDropList(Files(PathOf("first.png"), PathOf("last.png")));
            // With two files on the clipboard, the last one, 300x20, is the one shown. It is wider
            // than the box, so it is zoomed.
            form.PasteToolStripMenuItem_Click(null, EventArgs.Empty);
            Assert.Equal(new Size(300, 20), form.pic1.Image.Size);
            Assert.Equal(PictureBoxSizeMode.Zoom, form.pic1.SizeMode);
            // A pasted picture enables Cut, Copy and Save Image again.
            Assert.True(form.CutToolStripMenuItem.Enabled && form.CopyToolStripMenuItem.Enabled && form.SaveImageToolStripMenuItem.Enabled);
        }

        [Fact]
        public void SaveImageAsksForAFileAndCancelWritesNothing()
        {
            File.WriteAllText(PathOf("earlier.png"), "saved before");
            form.sveImage1.FileName = PathOf("earlier.png");
            // The Save As dialog is cancelled, so the existing file keeps its earlier text.
            Assert.Equal(new[] { "Save As" }, DialogsShownBy(() => form.SaveImageToolStripMenuItem_Click(null, EventArgs.Empty)));
            Assert.Equal("saved before", File.ReadAllText(PathOf("earlier.png")));
        }

        [Fact]
        public void TheSliderSetsTheDiameterOfTheCircleCentredInItsSquare()
        {
            form.trackBar.Value = 40;
            // A slider change marks the document as changed.
            form.trackBar_Scroll(form.trackBar, EventArgs.Empty);
            Assert.Equal("File Handling*", form.Text);

            using (var canvas = new Bitmap(450, 200))
            using (Graphics graphics = Graphics.FromImage(canvas))
            {
                // circlePaint draws on whatever Graphics it is given, so the result can be read
                // back from this 450x200 canvas.
                form.circlePaint(form, new PaintEventArgs(graphics, new Rectangle(0, 0, 450, 200)));
                // The square is 342..442 by 72..172, so the circle's centre is (392, 122) and its radius 20.
                Assert.Equal(Color.Gold.ToArgb(), canvas.GetPixel(392, 122).ToArgb());
                // 122 - 16 = 106 is within the radius of 20, so this point is gold.
                Assert.Equal(Color.Gold.ToArgb(), canvas.GetPixel(392, 106).ToArgb());
                // 122 - 22 = 100 is outside the circle, so the canvas keeps its transparent start
                // there.
                Assert.Equal(0, canvas.GetPixel(392, 100).A);
                // 392 - 22 = 370 is outside the circle horizontally, so this point is also
                // untouched.
                Assert.Equal(0, canvas.GetPixel(370, 122).A);
            }
        }
    }
}
