using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace File_Handling.Tests
{
    // Each test starts the main form as Program does, in a folder of its own, and ends every form it leaves open.
    public abstract class FormTest : IDisposable
    {
        protected readonly frmFileHandling form;
        protected readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected FormTest()
        {
            frmFileHandling.Default = null;
            frmOpenWarning.Default = null;
            frmSaveWarning.Default = null;
            frmAbout.Default = null;
            Directory.CreateDirectory(folder);
            form = new frmFileHandling();
            form.Show();
        }

        public void Dispose()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                open.Dispose();
            Directory.Delete(folder, true);
        }

        protected string PathOf(string name) => Path.Combine(folder, name);

        protected string ImageFile(string name, int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            {
                bitmap.SetPixel(0, 0, Color.Red);
                bitmap.Save(PathOf(name), ImageFormat.Png);
            }
            return PathOf(name);
        }

        protected static DragEventArgs Drag(IDataObject data) =>
            new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);

        protected static DragEventArgs FileDrag(string path) => Drag(new DataObject(DataFormats.FileDrop, new[] { path }));

        protected static bool IsOpen<T>() where T : Form => Application.OpenForms.OfType<T>().Any(f => f.Visible);

        // Runs the action and closes each dialog or message box it shows from a timer of this thread, as Cancel does;
        // returns their texts in order: a message box's message, a file dialog's title.
        protected static string[] DialogsShownBy(Action action)
        {
            var shown = new List<string>();
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (box == null)
                        return;
                    // Mono's message box is a form that keeps its text in this field.
                    FieldInfo message = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    shown.Add(message == null ? box.Text : (string)message.GetValue(box));
                    box.Close();
                };
                timer.Start();
                action();
            }
            return shown.ToArray();
        }
    }
}
