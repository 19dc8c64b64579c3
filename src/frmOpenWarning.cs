using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace File_Handling
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmOpenWarning : System.Windows.Forms.Form
    {
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Button btnNoSave;
        public System.Windows.Forms.Button btnYesSave;
        public System.Windows.Forms.Label Label1;

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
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
            this.Label1 = new System.Windows.Forms.Label();
            this.btnYesSave = new System.Windows.Forms.Button();
            this.btnNoSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //Label1
            //
            this.Label1.Location = new System.Drawing.Point(12, 9);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(260, 109);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "You have unsaved changes. Do you want to save this file before opening another?";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //btnYesSave
            //
            this.btnYesSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnYesSave.Location = new System.Drawing.Point(112, 128);
            this.btnYesSave.Name = "btnYesSave";
            this.btnYesSave.Size = new System.Drawing.Size(118, 31);
            this.btnYesSave.TabIndex = 1;
            this.btnYesSave.Text = "Yes, save";
            this.btnYesSave.UseVisualStyleBackColor = true;
            this.btnYesSave.Click += new System.EventHandler(this.btnYes_Click);
            //
            //btnNoSave
            //
            this.btnNoSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnNoSave.Location = new System.Drawing.Point(112, 165);
            this.btnNoSave.Name = "btnNoSave";
            this.btnNoSave.Size = new System.Drawing.Size(118, 31);
            this.btnNoSave.TabIndex = 2;
            this.btnNoSave.Text = "No, don\'t save";
            this.btnNoSave.UseVisualStyleBackColor = true;
            this.btnNoSave.Click += new System.EventHandler(this.btnNo_Click);
            //
            //btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(112, 201);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(118, 31);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            //frmOpenWarning
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 239);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNoSave);
            this.Controls.Add(this.btnYesSave);
            this.Controls.Add(this.Label1);
            this.Name = "frmOpenWarning";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Warning";
            this.ResumeLayout(false);

        }

        private static frmOpenWarning defaultInstance;

        /// <summary>
        /// While the warning is open, repeated open attempts reuse it instead of stacking new
        /// forms. Closing it clears the field, so the next call builds a fresh one.
        /// </summary>
        public static frmOpenWarning Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new frmOpenWarning();
                }

                return defaultInstance;
            }

            set
            {
                defaultInstance = value;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        public frmOpenWarning()
        {
            InitializeComponent();

            // The first instance built also becomes the shared one returned by Default until it
            // closes.
            if (defaultInstance == null)
            {
                defaultInstance = this;
                FormClosed += defaultInstance_FormClosed;
            }
        }

        //This function appraoches save the prompt form, saves and then opens the content
        public void btnYes_Click(object sender, EventArgs e)
        {
            // If no file name is known yet, this shows Save As. Cancelling that saves nothing, and
            // then nothing is opened and this warning stays open.
            frmFileHandling.Default.saveDocument(false);
            if (frmFileHandling.Default.changed)
                return;
            //Open dialog box
            // open1.FileName keeps the last path used after a cancel, so only OK opens it.
            if (frmFileHandling.Default.open1.ShowDialog() == DialogResult.OK)
            {
                frmFileHandling.Default.getData();
            }
            // Once saved, this warning closes whether or not a file was loaded.
            Close();
        }

        //This function approaches the saving prompt form, discards the changes and opens the content
        public void btnNo_Click(object sender, EventArgs e)
        {
            //Open dialog box
            if (frmFileHandling.Default.open1.ShowDialog() == DialogResult.OK)
            {
                frmFileHandling.Default.getData();
                // The warning closes only after a file is loaded. Otherwise it stays open so the
                // user can choose again.
                Close();
            }
        }

        //This function closes the form and keeps the settings
        public void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
