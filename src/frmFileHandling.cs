/*
 * Holds a small document made of a text box, two radio buttons, a check box, a combo box, a
 * picture and a gold circle sized by the slider, and saves it to or loads it from a text file, one
 * value per line. A changed flag and a trailing star in the title track unsaved edits: edits reach
 * changeMade through the control handlers and addImage or removeImage, and saveData, getData and
 * prepareToClose clear the flag. Closing or opening with unsaved edits shows frmSaveWarning or
 * frmOpenWarning, which call back through the static Default instance into saveDocument, getData,
 * prepareToClose and the open dialog. Images arrive by drag and drop or the clipboard and are
 * stored in the file as one line of base-64 PNG.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace File_Handling
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmFileHandling : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The container holds only ContextMenuStrip1, which was built with it; the other
                // controls are disposed through the Controls collection by base.Dispose, which the
                // finally runs even if this throws.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileHandling));
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileHandlingHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutFileHandlingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ToolStripSaveButton = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSaveAsButton = new System.Windows.Forms.ToolStripButton();
            this.ToolStripOpenButton = new System.Windows.Forms.ToolStripButton();
            this.lblTextLabel = new System.Windows.Forms.Label();
            this.txtTextBox = new System.Windows.Forms.TextBox();
            this.grpRadio = new System.Windows.Forms.GroupBox();
            this.rdo2 = new System.Windows.Forms.RadioButton();
            this.rdo1 = new System.Windows.Forms.RadioButton();
            this.chk1 = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.cbo1 = new System.Windows.Forms.ComboBox();
            this.sve1 = new System.Windows.Forms.SaveFileDialog();
            this.open1 = new System.Windows.Forms.OpenFileDialog();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.sveImage1 = new System.Windows.Forms.SaveFileDialog();
            this.MenuStrip1.SuspendLayout();
            this.ToolStrip1.SuspendLayout();
            this.grpRadio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pic1).BeginInit();
            this.ContextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.trackBar).BeginInit();
            this.SuspendLayout();
            //
            //MenuStrip1
            //
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem1,
            this.HelpToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(448, 24);
            this.MenuStrip1.TabIndex = 0;
            this.MenuStrip1.Text = "MenuStrip1";
            //
            //FileToolStripMenuItem1
            //
            this.FileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveToolStripMenuItem,
            this.SaveAsToolStripMenuItem,
            this.OpenToolStripMenuItem,
            this.CloseToolStripMenuItem});
            this.FileToolStripMenuItem1.Name = "FileToolStripMenuItem1";
            this.FileToolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
            this.FileToolStripMenuItem1.Text = "File";
            //
            //SaveToolStripMenuItem
            //
            this.SaveToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("SaveToolStripMenuItem.Image");
            this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
            this.SaveToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+S";
            this.SaveToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.SaveToolStripMenuItem.Text = "Save";
            this.SaveToolStripMenuItem.Click += new System.EventHandler(this.SaveToolStripMenuItem_Click);
            //
            //SaveAsToolStripMenuItem
            //
            this.SaveAsToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("SaveAsToolStripMenuItem.Image");
            this.SaveAsToolStripMenuItem.Name = "SaveAsToolStripMenuItem";
            this.SaveAsToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.SaveAsToolStripMenuItem.Text = "Save As...";
            this.SaveAsToolStripMenuItem.Click += new System.EventHandler(this.SaveAsToolStripMenuItem_Click);
            //
            //OpenToolStripMenuItem
            //
            this.OpenToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("OpenToolStripMenuItem.Image");
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            this.OpenToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.OpenToolStripMenuItem.Text = "Open";
            this.OpenToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            //
            //CloseToolStripMenuItem
            //
            this.CloseToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("CloseToolStripMenuItem.Image");
            this.CloseToolStripMenuItem.Name = "CloseToolStripMenuItem";
            this.CloseToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F4";
            this.CloseToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.CloseToolStripMenuItem.Text = "Close";
            this.CloseToolStripMenuItem.Click += new System.EventHandler(this.CloseToolStripMenuItem_Click);
            //
            //HelpToolStripMenuItem
            //
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileHandlingHelpToolStripMenuItem,
            this.AboutFileHandlingToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.HelpToolStripMenuItem.Text = "Help";
            //
            //FileHandlingHelpToolStripMenuItem
            //
            this.FileHandlingHelpToolStripMenuItem.Name = "FileHandlingHelpToolStripMenuItem";
            this.FileHandlingHelpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.FileHandlingHelpToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.FileHandlingHelpToolStripMenuItem.Text = "File Handling help";
            this.FileHandlingHelpToolStripMenuItem.Click += new System.EventHandler(this.FileHandlingHelpToolStripMenuItem_Click);
            //
            //AboutFileHandlingToolStripMenuItem
            //
            this.AboutFileHandlingToolStripMenuItem.Name = "AboutFileHandlingToolStripMenuItem";
            this.AboutFileHandlingToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.AboutFileHandlingToolStripMenuItem.Text = "About File Handling";
            this.AboutFileHandlingToolStripMenuItem.Click += new System.EventHandler(this.AboutFileHandlingToolStripMenuItem_Click);
            //
            //ToolStrip1
            //
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripSaveButton,
            this.ToolStripSaveAsButton,
            this.ToolStripOpenButton});
            this.ToolStrip1.Location = new System.Drawing.Point(0, 24);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(448, 39);
            this.ToolStrip1.TabIndex = 1;
            this.ToolStrip1.Text = "ToolStrip1";
            //
            //ToolStripSaveButton
            //
            this.ToolStripSaveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripSaveButton.Image = (System.Drawing.Image)resources.GetObject("ToolStripSaveButton.Image");
            this.ToolStripSaveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripSaveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripSaveButton.Name = "ToolStripSaveButton";
            this.ToolStripSaveButton.Size = new System.Drawing.Size(36, 36);
            this.ToolStripSaveButton.Text = "Save";
            this.ToolStripSaveButton.Click += new System.EventHandler(this.ToolStripSaveButton_Click);
            //
            //ToolStripSaveAsButton
            //
            this.ToolStripSaveAsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripSaveAsButton.Image = (System.Drawing.Image)resources.GetObject("ToolStripSaveAsButton.Image");
            this.ToolStripSaveAsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripSaveAsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripSaveAsButton.Name = "ToolStripSaveAsButton";
            this.ToolStripSaveAsButton.Size = new System.Drawing.Size(37, 36);
            this.ToolStripSaveAsButton.Text = "Save As";
            this.ToolStripSaveAsButton.Click += new System.EventHandler(this.ToolStripSaveAsButton_Click);
            //
            //ToolStripOpenButton
            //
            this.ToolStripOpenButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripOpenButton.Image = (System.Drawing.Image)resources.GetObject("ToolStripOpenButton.Image");
            this.ToolStripOpenButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripOpenButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripOpenButton.Name = "ToolStripOpenButton";
            this.ToolStripOpenButton.Size = new System.Drawing.Size(37, 36);
            this.ToolStripOpenButton.Text = "Open";
            this.ToolStripOpenButton.Click += new System.EventHandler(this.ToolStripOpenButton_Click);
            //
            //lblTextLabel
            //
            this.lblTextLabel.AutoSize = true;
            this.lblTextLabel.Location = new System.Drawing.Point(12, 74);
            this.lblTextLabel.Name = "lblTextLabel";
            this.lblTextLabel.Size = new System.Drawing.Size(115, 13);
            this.lblTextLabel.TabIndex = 2;
            this.lblTextLabel.Text = "Type something here...";
            //
            //txtTextBox
            //
            this.txtTextBox.Location = new System.Drawing.Point(132, 73);
            this.txtTextBox.Name = "txtTextBox";
            this.txtTextBox.Size = new System.Drawing.Size(100, 20);
            this.txtTextBox.TabIndex = 3;
            this.txtTextBox.TextChanged += new System.EventHandler(this.txtTextBox_TextChanged);
            //
            //grpRadio
            //
            this.grpRadio.Controls.Add(this.rdo2);
            this.grpRadio.Controls.Add(this.rdo1);
            this.grpRadio.Location = new System.Drawing.Point(20, 109);
            this.grpRadio.Name = "grpRadio";
            this.grpRadio.Size = new System.Drawing.Size(211, 77);
            this.grpRadio.TabIndex = 4;
            this.grpRadio.TabStop = false;
            this.grpRadio.Text = "Radio Group";
            //
            //rdo2
            //
            this.rdo2.AutoSize = true;
            this.rdo2.Location = new System.Drawing.Point(14, 48);
            this.rdo2.Name = "rdo2";
            this.rdo2.Size = new System.Drawing.Size(67, 17);
            this.rdo2.TabIndex = 1;
            this.rdo2.TabStop = true;
            this.rdo2.Text = "Choice 2";
            this.rdo2.UseVisualStyleBackColor = true;
            this.rdo2.Click += new System.EventHandler(this.rdo2_Click);
            //
            //rdo1
            //
            this.rdo1.AutoSize = true;
            this.rdo1.Checked = true;
            this.rdo1.Location = new System.Drawing.Point(13, 22);
            this.rdo1.Name = "rdo1";
            this.rdo1.Size = new System.Drawing.Size(67, 17);
            this.rdo1.TabIndex = 0;
            this.rdo1.TabStop = true;
            this.rdo1.Text = "Choice 1";
            this.rdo1.UseVisualStyleBackColor = true;
            this.rdo1.Click += new System.EventHandler(this.rdo1_Click);
            //
            //chk1
            //
            this.chk1.AutoSize = true;
            this.chk1.Location = new System.Drawing.Point(16, 202);
            this.chk1.Name = "chk1";
            this.chk1.Size = new System.Drawing.Size(125, 17);
            this.chk1.TabIndex = 5;
            this.chk1.Text = "Check/Uncheck this";
            this.chk1.UseVisualStyleBackColor = true;
            this.chk1.CheckStateChanged += new System.EventHandler(this.chk1_CheckStateChanged);
            //
            //btnClose
            //
            this.btnClose.Location = new System.Drawing.Point(273, 215);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(137, 35);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            //cbo1
            //
            this.cbo1.FormattingEnabled = true;
            this.cbo1.Items.AddRange(new object[] {
            "Windows",
            "Mac",
            "Linux"});
            this.cbo1.Location = new System.Drawing.Point(17, 227);
            this.cbo1.Name = "cbo1";
            this.cbo1.Size = new System.Drawing.Size(205, 21);
            this.cbo1.TabIndex = 8;
            this.cbo1.SelectedIndexChanged += new System.EventHandler(this.cbo1_SelectedIndexChanged);
            //
            //sve1
            //
            this.sve1.Filter = "FHCS file|*.fhcs|All files|*.txt";
            this.sve1.Title = "Save Document";
            //
            //open1
            //
            this.open1.Filter = "FHCS file|*.fhcs";
            //
            //pic1
            //
            this.pic1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pic1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pic1.ContextMenuStrip = this.ContextMenuStrip1;
            this.pic1.Image = (System.Drawing.Image)resources.GetObject("pic1.Image");
            this.pic1.Location = new System.Drawing.Point(250, 72);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(86, 77);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic1.TabIndex = 9;
            this.pic1.TabStop = false;
            this.pic1.DragDrop += new System.Windows.Forms.DragEventHandler(this.pic1_DragDrop);
            this.pic1.DragEnter += new System.Windows.Forms.DragEventHandler(this.pic1_DragEnter);
            this.pic1.MouseEnter += new System.EventHandler(this.pic1_MouseEnter);
            //
            //ContextMenuStrip1
            //
            this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CutToolStripMenuItem,
            this.CopyToolStripMenuItem,
            this.PasteToolStripMenuItem,
            this.SaveImageToolStripMenuItem});
            this.ContextMenuStrip1.Name = "ContextMenuStrip1";
            this.ContextMenuStrip1.Size = new System.Drawing.Size(135, 92);
            //
            //CutToolStripMenuItem
            //
            this.CutToolStripMenuItem.Name = "CutToolStripMenuItem";
            this.CutToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.CutToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.CutToolStripMenuItem.Text = "Cut";
            this.CutToolStripMenuItem.Click += new System.EventHandler(this.CutToolStripMenuItem_Click);
            //
            //CopyToolStripMenuItem
            //
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            this.CopyToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.CopyToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.CopyToolStripMenuItem.Text = "Copy";
            this.CopyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
            //
            //PasteToolStripMenuItem
            //
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            this.PasteToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.PasteToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.PasteToolStripMenuItem.Text = "Paste";
            this.PasteToolStripMenuItem.Click += new System.EventHandler(this.PasteToolStripMenuItem_Click);
            //
            //SaveImageToolStripMenuItem
            //
            this.SaveImageToolStripMenuItem.Name = "SaveImageToolStripMenuItem";
            this.SaveImageToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.SaveImageToolStripMenuItem.Text = "Save Image";
            this.SaveImageToolStripMenuItem.Click += new System.EventHandler(this.SaveImageToolStripMenuItem_Click);
            //
            //trackBar
            //
            this.trackBar.LargeChange = 20;
            this.trackBar.Location = new System.Drawing.Point(234, 159);
            this.trackBar.Maximum = 100;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(115, 45);
            this.trackBar.TabIndex = 10;
            this.trackBar.Value = 50;
            this.trackBar.Scroll += new System.EventHandler(this.trackBar_Scroll);
            //
            //sveImage1
            //
            this.sveImage1.Filter = "JPEG file|*.jpg|PNG file|*.png";
            //
            //frmFileHandling
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(448, 271);
            this.Controls.Add(this.trackBar);
            this.Controls.Add(this.pic1);
            this.Controls.Add(this.cbo1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chk1);
            this.Controls.Add(this.grpRadio);
            this.Controls.Add(this.txtTextBox);
            this.Controls.Add(this.lblTextLabel);
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.MenuStrip1);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MainMenuStrip = this.MenuStrip1;
            this.Name = "frmFileHandling";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = formName;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFileHandling_FormClosing);
            this.Load += new System.EventHandler(this.frmFileHandling_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.circlePaint);
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.grpRadio.ResumeLayout(false);
            this.grpRadio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.pic1).EndInit();
            this.ContextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.trackBar).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem SaveToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem SaveAsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem CloseToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem AboutFileHandlingToolStripMenuItem;
        internal System.Windows.Forms.ToolStrip ToolStrip1;
        internal System.Windows.Forms.ToolStripButton ToolStripSaveButton;
        internal System.Windows.Forms.ToolStripButton ToolStripSaveAsButton;
        internal System.Windows.Forms.Label lblTextLabel;
        internal System.Windows.Forms.TextBox txtTextBox;
        internal System.Windows.Forms.GroupBox grpRadio;
        internal System.Windows.Forms.RadioButton rdo2;
        internal System.Windows.Forms.RadioButton rdo1;
        internal System.Windows.Forms.CheckBox chk1;
        internal System.Windows.Forms.Button btnClose;
        internal System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripButton ToolStripOpenButton;
        internal System.Windows.Forms.ComboBox cbo1;
        internal System.Windows.Forms.SaveFileDialog sve1;
        internal System.Windows.Forms.OpenFileDialog open1;
        internal System.Windows.Forms.ToolStripMenuItem FileHandlingHelpToolStripMenuItem;
        internal System.Windows.Forms.PictureBox pic1;
        internal System.Windows.Forms.TrackBar trackBar;
        internal System.Windows.Forms.ContextMenuStrip ContextMenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem CutToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem PasteToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem SaveImageToolStripMenuItem;
        internal System.Windows.Forms.SaveFileDialog sveImage1;
        private const string formName = "File Handling";
        private const string filetype = "FHCS file|*.fhcs";
        private const string helpFileName = "File handling help.chm";
        /// <summary>
        /// Both the slider's Maximum and the side of the square the circle is drawn in, so a full
        /// slider fills that square exactly.
        /// </summary>
        private const int sliderLength = 100;
        /// <summary>
        /// Top-left corner of the circle's square, just right of the picture box, which starts at x
        /// 250 and is 86 wide.
        /// </summary>
        private const int circleHorizontal = 342;
        private const int circleVertical = 72;
        private Rectangle theCircleEdge;
        private Rectangle theCircleFill;
        /// <summary>
        /// Picture box size, written and read by the save file and used as the limit that picks
        /// Zoom or CenterImage for a new image.
        /// </summary>
        int pictureWidth = 86;
        int pictureHeight = 77;
        /// <summary>
        /// Internal so the warning forms can test it after a save; FormClosing and openDocument
        /// also read it.
        /// </summary>
        internal bool changed = false;
        /// <summary>
        /// Starts true because the designer loads an image into pic1; it decides whether saveData
        /// writes an image line.
        /// </summary>
        bool hasPicture = true;
        private static frmFileHandling defaultInstance;
        /// <summary>
        /// Built lazily on first access, so the warning forms always reach this form through this
        /// property.
        /// </summary>
        public static frmFileHandling Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new frmFileHandling();
                }

                return defaultInstance;
            }

            set
            {
                defaultInstance = value;
            }
        }

        /// <summary>
        /// Clearing the field on close means a later Default access builds a fresh form rather than
        /// returning a disposed one.
        /// </summary>
        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        public frmFileHandling()
        {
            InitializeComponent();
            // Only the first form built is registered, so a second one made with new never
            // replaces the shared instance.
            if (defaultInstance == null)
            {
                defaultInstance = this;
                FormClosed += defaultInstance_FormClosed;
            }
        }

        //This function handles closing the program from the Close button
        public void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        //This function handles closing the program from the Close menu item in the File menu
        public void CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        //This function opens the about form
        public void AboutFileHandlingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show rather than ShowDialog, so the main form stays usable while the About form is
            // open.
            frmAbout.Default.Show();
        }

        //This function opens the Save As dialog box and saves accordingly
        private void saveAsDocument(bool closeForm)
        {
            // FileName keeps a name from an earlier save or open after a cancel, so only OK saves.
            if (sve1.ShowDialog() == DialogResult.OK)
            { 
                // saveData writes to sve1.FileName, which the dialog has just set.
                saveData(closeForm);
            }
        }

        public void ToolStripSaveAsButton_Click(object sender, EventArgs e)
        {
            saveAsDocument(false);
        }

        //This function calls saveAsDocument from the Save As button
        public void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveAsDocument(false);
        }

        //This function opens the Open dialog box
        //If any changes have been made, a form open asking the user what they want to do first, in case they don't want to lose their changes
        private void openDocument()
        {
            if(changed)
            {
                // The warning is modeless, so this returns at once; its buttons decide whether to
                // save, open or do nothing.
                frmOpenWarning.Default.Show(); 
            }
            else
            {
                if (open1.ShowDialog() == DialogResult.OK)
                {
                    // getData reads from open1.FileName, just set by the dialog.
                    getData();
                }
            }
        }

        public void ToolStripOpenButton_Click(object sender, EventArgs e)
        {
            openDocument();
        }

        public void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openDocument();
        }

        //This function determines whether to save the document or open the save as dialog
        public void saveDocument(bool closeForm)
        {
            // sve1.FileName is set by an OK in Save As or copied from open1 by getData; while it
            // is empty the document has no file yet, so Save falls back to Save As.
            if (sve1.FileName != "")
            {
                saveData(closeForm);
            }
            else
            {
                saveAsDocument(closeForm);
            }
        }

        //This function writes the contents of the controls to the save file
        private void saveData(bool closeForm )
        {
            // Line order: text, rdo1, rdo2 and chk1 as True or False, combo text, picture width,
            // height, a True or False picture flag, the base-64 image only when the flag is True,
            // then the slider value. getData reads in exactly this order, so both must change
            // together.
            StreamWriter fileWriter = new StreamWriter(sve1.FileName);
            fileWriter.WriteLine(txtTextBox.Text);
            fileWriter.WriteLine(rdo1.Checked);
            fileWriter.WriteLine(rdo2.Checked);
            fileWriter.WriteLine(chk1.Checked);
            fileWriter.WriteLine(cbo1.Text);
            fileWriter.WriteLine(pictureWidth);
            fileWriter.WriteLine(pictureHeight);
            // With no picture only the flag is written, and getData then reads the slider value as
            // the next line.
            if(hasPicture)
            {
                fileWriter.WriteLine("True");
                fileWriter.WriteLine(BitmapToString((Bitmap)pic1.Image));
            }
            else
            {
                fileWriter.WriteLine("False");
            }
            fileWriter.WriteLine(trackBar.Value);
            fileWriter.Close();
            // The title becomes the bare file name with no star, so the next edit adds the star
            // again through changeMade.
            Text = getFileName(sve1.FileName);
            changed = false;
            // Only frmSaveWarning passes true; changed is already false here, so FormClosing lets
            // this Close go through.
            if (closeForm)
            {
                Close();
            }
        }

        //This function turns a bitmap into a base 64 string
        private string BitmapToString(Bitmap bmp)
        {
            try
            {
                // Any image is stored as PNG; Convert.ToBase64String inserts no line breaks, so
                // the image stays on one line of the file.
                MemoryStream ms = new MemoryStream();
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
            catch (Exception)
            {
                // An empty line is written instead; reading it back, StringToBitmap gets an empty
                // array, new Bitmap throws, and the picture comes back null.
                return string.Empty;
            }
        }

        //This function calls the saveDocument function from the Save button
        public void ToolStripSaveButton_Click(object sender, EventArgs e)
        {
            saveDocument(false);
        }

        public void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveDocument(false);
        }

        //This function gets the name of the file
        public string getFileName(string filepath)
        {
            // Assume the file path names from the dialog box given
            // Example: for "C:\docs\notes.fhcs", the last '\' is at 7 and the '.' at 13, so
            // Substring(8, 5) gives "notes". The path must contain a '.' after its last '\'.
            int firstchar = filepath.LastIndexOf ("\\");
            int lastchar = filepath.LastIndexOf(".");
            return filepath.Substring(firstchar + 1, lastchar - firstchar -1);
        }

        //This function marks the document as changed and adds the star next to the file name to indicate to the user that there are unsaved changed
        private void changeMade()
        {
            // Only the first edit after a save or load appends the star; later edits see changed
            // already true, so the title never gets a second star.
            if(!changed)
            {
                changed = true;
                Text += "*";
            }
        }

        //These functions all mark the document as changed as appropriate
        public void txtTextBox_TextChanged(object sender, EventArgs e)
        {
            changeMade();
        }

        /// <summary>
        /// Click rather than CheckedChanged, so setting Checked from code, as getData does, does
        /// not fire this handler.
        /// </summary>
        public void rdo1_Click(object sender, EventArgs e)
        {
            changeMade();
        }

        public void rdo2_Click(object sender, EventArgs e)
        {
            changeMade();
        }

        public void chk1_CheckStateChanged(object sender, EventArgs e)
        {
            changeMade();
        }

        public void cbo1_SelectedIndexChanged(object sender, EventArgs e)
        {
            changeMade();
        }

        //This function handles the prompt that appears if the form is closed without saving
        public void frmFileHandling_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (changed)
            {
                // Cancelling keeps the main form open while the modeless warning decides; once
                // changed is false a later Close passes this check.
                e.Cancel = true;
                frmSaveWarning.Default.Show();
            }
        }

        //This function allows the Close menu item to work with the saving prompt
        public void prepareToClose()
        {
            // Only the flag is cleared, so the Close that follows in frmSaveWarning is not stopped
            // by FormClosing again.
            changed = false;
        }

        //This function loads the program
        public void frmFileHandling_Load(object sender, EventArgs e)
        {
            Text = formName;
            sve1.Filter = "FHCS file|*.fhcs|All files|*.txt";
            open1.Filter = filetype;
            // Interaction.Command returns the raw command-line arguments: the path, wrapped in
            // double quotes when Windows' file association passes it. Trim drops those quotes.
            if(Interaction.Command() != "")
            {
                // Loading happens before the picture box is sized below, and getData has already
                // set pictureWidth and pictureHeight, so the loaded size is the one applied.
                open1.FileName = Interaction.Command().Trim('"');
                getData();
            }
            pic1.Width = pictureWidth;
            pic1.Height = pictureHeight;
            pic1.AllowDrop = true;
            // With sliderLength 100, Maximum is 100 and LargeChange is 100 / 5 = 20.
            trackBar.Maximum = sliderLength;
            trackBar.LargeChange = sliderLength / 5;
        }

        //This function loads the data from a saved file
        public void getData()
        {
            // A missing line or a malformed value makes Parse throw. ReadLine returns null at the
            // end of the file. The catch closes the file and reports it, and the title and the
            // save target stay as they were.
            StreamReader inputFile = new StreamReader(open1.FileName);
            try
            {
                // These assignments can fire TextChanged, CheckStateChanged and
                // SelectedIndexChanged, each calling changeMade; the title and changed are reset
                // at the end of a successful load.
                txtTextBox.Text = inputFile.ReadLine();
                rdo1.Checked = bool.Parse(inputFile.ReadLine());
                rdo2.Checked = bool.Parse(inputFile.ReadLine());
                chk1.Checked = bool.Parse(inputFile.ReadLine());
                cbo1.Text = inputFile.ReadLine();
                // Width and height go into both the control and the fields, so the next save
                // writes back what was loaded.
                pic1.Width = int.Parse(inputFile.ReadLine());
                pictureWidth = pic1.Width;
                pic1.Height = int.Parse(inputFile.ReadLine());
                pictureHeight = pic1.Height;
                string hasImage = inputFile.ReadLine();
                // Only the exact text True counts; any other flag takes the no-picture path and
                // the next line is read as the slider value.
                if (hasImage == "True")
                {
                    // StringToBitmap gives null for bad image data, and addImage still runs, so
                    // hasPicture is true with an empty picture box.
                    pic1.Image = StringToBitmap(inputFile.ReadLine());
                    addImage();
                }
                else
                {
                    // removeImage and addImage call changeMade, but the lines below reset changed
                    // and the title, so a load always ends unchanged.
                    removeImage();
                }
                // TrackBar.Value throws for a number outside 0 to Maximum, which the catch reports
                // like any other bad file.
                trackBar.Value = int.Parse(inputFile.ReadLine());
                Invalidate(theCircleFill);
                Invalidate(theCircleEdge);
                inputFile.Close();
                Text = getFileName(open1.FileName);
                // Copying the path makes a later Save write back to the opened file without
                // asking.
                sve1.FileName = open1.FileName;
                changed = false;
            }
            catch (Exception)
            {
                inputFile.Close();
                Interaction.MsgBox("File is not an FHCS file", MsgBoxStyle.Exclamation, formName);
            }
        }

        //This function takes a base 64 string and gets the bitmap from it - it is the inverse function of BitmapToString()
        private Bitmap StringToBitmap(string stringImageData)
        {
            try
            {
                // The stream is left open because a Bitmap built from a stream needs that stream
                // for as long as the Bitmap lives.
                MemoryStream ms = new MemoryStream(Convert.FromBase64String(stringImageData));
                return new Bitmap(ms);
            }
            catch(Exception)
            {
                return null;
            }
        }

        //This function opens the file handling published window help file
        public void FileHandlingHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(helpFileName);
        }

        //These functions give the image picture box drag and drop functionality

        //This function lets the picture box accept the drag
        public void pic1_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; setting None refuses the drop, so DragDrop never fires
            // for other data.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        //This function gets the image and also resizes it accordingly
        public void pic1_DragDrop(object sender, DragEventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            // Only the first dropped file is used; the rest are ignored.
            string[] fileList = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (fileList.Length > 0)
            {
                try
                {
                    pictureBox.Image = Image.FromFile(fileList[0]);
                    // Example: a 200 by 50 image in the 86 by 77 box is wider than 86, so Zoom
                    // scales it down keeping its shape; a 40 by 40 image is shown at its own size
                    // in the centre.
                    if (pictureBox.Image.Height > pictureHeight || pictureBox.Image.Width > pictureWidth)
                    {
                        pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                    else
                    {
                        pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    }
                    CutToolStripMenuItem.Enabled = true;
                    CopyToolStripMenuItem.Enabled = true;
                    addImage();
                }
                catch (Exception)
                {
                    // Image.FromFile threw before the assignment, so the old image is still shown.
                    Interaction.MsgBox("File is not a bitmap image", MsgBoxStyle.Exclamation, formName);
                }
            }
        }

        //This function handles the right click event, and enables the paste menu item if there is something that can be pasted, otherwise it is disabled
        public void pic1_MouseEnter(object sender, EventArgs e)
        {
            // MouseEnter runs before a right-click menu can open over the box, so Paste's Enabled
            // state is refreshed each time the pointer arrives.
            if (Clipboard.ContainsData(DataFormats.Bitmap) || thereIsAPictureFileCopied())
            {
                PasteToolStripMenuItem.Enabled = true;
            }
            else
            {
                PasteToolStripMenuItem.Enabled = false;
            }
        }

        //This function determines if there are any picture files directories copied to the clipboard
        private bool thereIsAPictureFileCopied()
        {
            string path = "";
            if (Clipboard.ContainsFileDropList())
            {
                // The loop leaves path as the last file in the list, so only that file is tested.
                foreach (string file in Clipboard.GetFileDropList())
                {
                    path = file;
                }
            }

            try
            {
                if (!String.IsNullOrEmpty(path))
                {
                    // The image is loaded only as a test, and released at once. Image.FromFile
                    // throws OutOfMemoryException for a file that is not a recognised image, and
                    // FileNotFoundException for one that is gone.
                    Image.FromFile(path).Dispose();
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        //These functions manage the cut copy and paste functionality of the picture box
        public void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Kept so the old picture can be put back if both paste attempts fail.
            Image oldImage = pic1.Image;
            try
            {
                // Clipboard.GetImage returns null when no image is there; reading Height then
                // throws, which sends control to the file-list attempt below.
                pic1.Image = Clipboard.GetImage();
                if (pic1.Image.Height > pictureHeight || pic1.Image.Width > pictureWidth)
                {
                    pic1.SizeMode = PictureBoxSizeMode.Zoom;
                }
                else
                {
                    pic1.SizeMode = PictureBoxSizeMode.CenterImage;
                }
                addImage();
            }
            catch (Exception)
            {
                try
                {
                    string path = "";
                    if (Clipboard.ContainsFileDropList())
                    {
                        foreach (string file in Clipboard.GetFileDropList())
                        {
                            path = file;
                        }
                        // As in thereIsAPictureFileCopied, only the last file in the list is
                        // loaded.
                        pic1.Image = Image.FromFile(path);
                        if (pic1.Image.Height > pictureHeight || pic1.Image.Width > pictureWidth)
                        {
                            pic1.SizeMode = PictureBoxSizeMode.Zoom;
                        }
                        else
                        {
                            pic1.SizeMode = PictureBoxSizeMode.CenterImage;
                        }
                        addImage();
                    }
                }
                catch (Exception)
                {
                    pic1.Image = oldImage;
                    Interaction.MsgBox("File is not a bitmap image", MsgBoxStyle.Exclamation, formName);
                }
            }
        }

        //This function marks the document as changed when the picture box is added and enables the appropriate context menu items
        private void addImage()
        {
            // addImage and removeImage keep the three context menu items and hasPicture in step
            // with whether the box holds an image.
            CutToolStripMenuItem.Enabled = true;
            CopyToolStripMenuItem.Enabled = true;
            SaveImageToolStripMenuItem.Enabled = true;
            hasPicture = true;
            changeMade();
        }

        public void CutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The image goes to the clipboard before removeImage clears the box and marks the
            // document changed.
            Clipboard.SetImage(pic1.Image);
            removeImage();
        }

        //This function marks the document as changed when the picture box is removed and disables the relevant context menu items
        private void removeImage()
        {
            pic1.Image = null;
            CutToolStripMenuItem.Enabled = false;
            CopyToolStripMenuItem.Enabled = false;
            SaveImageToolStripMenuItem.Enabled = false;
            hasPicture = false;
            changeMade();
        }

        public void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copying changes nothing in the document, so changeMade is not called.
            Clipboard.SetImage(pic1.Image);
        }

        public void SaveImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sveImage1.ShowDialog() == DialogResult.OK)
            {
                pic1.Image.Save(sveImage1.FileName);
            }
        }

        //This function paints the circle colour that the user can move around
        public void circlePaint(object sender, PaintEventArgs e)
        {
            int diameter = trackBar.Value;
            // Offsetting by half the unused length keeps the circle centred on (392, 122).
            // Example: value 50 gives x = 342 + 25 = 367, y = 97, diameter 50; value 51 gives 342
            // + 24.5, truncated to 366.
            int x = (int)(circleHorizontal + (sliderLength - trackBar.Value) / 2.0);
            int y = (int)(circleVertical + (sliderLength - trackBar.Value) / 2.0);
            using (SolidBrush myBrush =
            new SolidBrush(Color.Gold))
            {
                // The fill is drawn first so the one-pixel black outline lies on top of it.
                e.Graphics.FillEllipse(myBrush, x, y, diameter, diameter);
            }

            using (Pen myPen =
            new Pen(Color.Black, 1))
            {
                e.Graphics.DrawEllipse(myPen, x, y, diameter, diameter);
            }
        }

        //This function marks the document as changed when the user moves the slider and invalidates the circle to re draw it
        public void trackBar_Scroll(object sender, EventArgs e)
        {
            // Every scroll calls changeMade, but only the first one after a save or load adds the
            // star.
            changeMade();
            Invalidate(theCircleFill);
            Invalidate(theCircleEdge);
        }
    }
}
