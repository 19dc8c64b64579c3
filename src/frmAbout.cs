using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace File_Handling
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmAbout : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base class is disposed even if disposing the
            // components throws.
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
            this.Button1 = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            //Button1
            //
            this.Button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button1.Location = new System.Drawing.Point(86, 137);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(114, 23);
            this.Button1.TabIndex = 0;
            this.Button1.Text = "Close";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            //
            //Label1
            //
            this.Label1.Location = new System.Drawing.Point(40, 9);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(218, 125);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "File handling program for reading and writing text files - in C#";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //frmAbout
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button1;
            this.ClientSize = new System.Drawing.Size(298, 177);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Button1);
            this.Name = "frmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About File Handling";
            this.ResumeLayout(false);

        }
        public System.Windows.Forms.Button Button1;


        private static frmAbout defaultInstance;
        /// <summary>
        /// Returns one shared About form, created on first use. Show on the form that is already
        /// open brings it up again instead of stacking a second copy.
        /// </summary>
        public static frmAbout Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new frmAbout();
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

        public System.Windows.Forms.Label Label1;
        public frmAbout()
        {
            InitializeComponent();

            // The first form built also becomes the shared instance, so a form created with new is
            // what Default returns until it is closed.
            if (defaultInstance == null)
            {
                defaultInstance = this;
                // Closing a form shown with Show disposes it. Clearing the field then makes the
                // next access build a new form instead of returning the closed one.
                FormClosed += defaultInstance_FormClosed;
            }
        }

        //This function closes the about form
        public void Button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
