/*
 * Shows the groups of the signed-in user in a docked user control whose checked list is switched
 * off in the designer. The only runtime step is on Load, where the control is given the current
 * user's ID while the CheckUserPermission.FromApplication flag is raised around that one
 * assignment.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Users
{
    public class MyPermissionsForm : ForInheritForm
    {
        private System.ComponentModel.IContainer components;
        private ValvoTo.UserControls.Users.ShowGroupsOfUserCHKLUserControl showGroupsOfUserCHKLUserControl1;
        /// <summary>
        /// سازنده
        /// </summary>
        public MyPermissionsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// هنگام بار شدن فرم صدا زده می شود
        /// </summary>
        private void MyPermissionsForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The flag is set just before the UserID assignment, and the finally block clears
                // it even if that assignment throws, so it never stays true after Load.
                CheckUserPermission.FromApplication = true;
                this.showGroupsOfUserCHKLUserControl1.UserID = ValvoToUtilityClass.CurrentUserID;
            }
            finally
            {
                CheckUserPermission.FromApplication = false;
            }
        }

        /// <summary>
        /// By overriding this method you can customize objects that you want to dispose with this class
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if ( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// برای طراحی فرم با اشیای طراحی فرم در ویژوال استودیو
        /// </summary>
		private void InitializeComponent()
		{
			this.showGroupsOfUserCHKLUserControl1 = new ValvoTo.UserControls.Users.ShowGroupsOfUserCHKLUserControl();
			this.SuspendLayout();
			// 
			// showGroupsOfUserCHKLUserControl1
			// 
			this.showGroupsOfUserCHKLUserControl1.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(228)), ((byte)(242)));
			this.showGroupsOfUserCHKLUserControl1.ChekedBoxListEnable = false;
			this.showGroupsOfUserCHKLUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.showGroupsOfUserCHKLUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.showGroupsOfUserCHKLUserControl1.Location = new System.Drawing.Point(0, 0);
			this.showGroupsOfUserCHKLUserControl1.Name = "showGroupsOfUserCHKLUserControl1";
			this.showGroupsOfUserCHKLUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.showGroupsOfUserCHKLUserControl1.Size = new System.Drawing.Size(763, 390);
			this.showGroupsOfUserCHKLUserControl1.TabIndex = 0;
			this.showGroupsOfUserCHKLUserControl1.UserID = new System.Guid("00000000-0000-0000-0000-000000000000");
			// 
			// MyPermissionsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(763, 390);
			this.Controls.Add(this.showGroupsOfUserCHKLUserControl1);
			this.Name = "MyPermissionsForm";
			this.Text = "سطح دسترسی های من";
			this.Load += new System.EventHandler(this.MyPermissionsForm_Load);
			this.ResumeLayout(false);

		}
    }
}
