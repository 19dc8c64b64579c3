using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace File_Handling
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmSaveWarning : System.Windows.Forms.Form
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
            this.Label1.Text = "You have unsaved changes. Do you want to save this file before closing?";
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
            this.btnYesSave.Click += new System.EventHandler(this.btnYesSave_Click);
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
            this.btnNoSave.Click += new System.EventHandler(this.btnNoSave_Click);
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
            //frmSaveWarning
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 239);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNoSave);
            this.Controls.Add(this.btnYesSave);
            this.Controls.Add(this.Label1);
            this.Name = "frmSaveWarning";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Warning";
            this.ResumeLayout(false);

        }

        private static frmSaveWarning defaultInstance;
        /// <summary>
        /// While the warning is open, repeated close attempts on the main form reuse this form
        /// instead of opening more.
        /// </summary>
        public static frmSaveWarning Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new frmSaveWarning();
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
        public frmSaveWarning()
        {
            InitializeComponent();

            if (defaultInstance == null)
            {
                defaultInstance = this;
                FormClosed += defaultInstance_FormClosed;
            }
        }

        //This function approaches the save prompt window, saving the document and then closing
        public void btnYesSave_Click(object sender, EventArgs e)
        {
            // Passing true makes saveData clear changed and then close the main form, which
            // FormClosing now allows. If the Save As dialog is cancelled, nothing is saved and both
            // forms stay open.
            frmFileHandling.Default.saveDocument(true);
        }

        //This function approaches the save prompt window, discarding the changes and then closing
        public void btnNoSave_Click(object sender, EventArgs e)
        {
            // The flag must be cleared first. Otherwise FormClosing cancels the close and shows
            // this warning again.
            frmFileHandling.Default.prepareToClose();
            frmFileHandling.Default.Close();
        }

        //This function closes the form and keeps the settings
        public void btnCancel_Click(object sender, EventArgs e)
        {
            // Only this warning closes. The main form stays open because its own close was
            // cancelled.
            Close();
        }
    }
}
