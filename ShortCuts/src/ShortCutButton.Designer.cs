using System.ComponentModel;
using ShortCuts.Properties;

namespace ShortCuts
{
    partial class ShortCutButton
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnHotKey = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnHotKey
            // 
            this.btnHotKey.BackgroundImage = global::ShortCuts.Properties.Resources.ShortCuts;
            this.btnHotKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnHotKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHotKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHotKey.FlatAppearance.BorderSize = 0;
            this.btnHotKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHotKey.Location = new System.Drawing.Point(0, 0);
            this.btnHotKey.Name = "btnHotKey";
            this.btnHotKey.Size = new System.Drawing.Size(46, 46);
            this.btnHotKey.TabIndex = 0;
            this.btnHotKey.Tag = "میان برها";
            this.toolTip1.SetToolTip(this.btnHotKey, "میان برها");
            this.btnHotKey.UseVisualStyleBackColor = true;
            this.btnHotKey.Click += new System.EventHandler(this.btnHotKey_Click);
            // 
            // ShortCutButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnHotKey);
            this.Name = "ShortCutButton";
            this.Size = new System.Drawing.Size(46, 46);
            this.Load += new System.EventHandler(this.ShortCutButton_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnHotKey;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
