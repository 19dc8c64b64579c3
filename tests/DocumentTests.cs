using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace File_Handling.Tests
{
    public class DocumentTests : FormTest
    {
        [Fact]
        public void StartOpensTheMainWindowWithItsControls()
        {
            Assert.Same(form, frmFileHandling.Default);
            Assert.Equal("File Handling", form.Text);
            Assert.Equal(new[] { "File", "Help" }, new[] { form.MenuStrip1.Items[0].Text, form.MenuStrip1.Items[1].Text });
            Assert.Equal(3, form.ToolStrip1.Items.Count);
            Assert.NotNull(form.pic1.Image);
            Assert.True(form.pic1.AllowDrop);
            Assert.Equal(50, form.trackBar.Value);
        }
    }
}
