/*
 * A Janus button that plays a sound when the pointer first moves over it, when it gains focus with
 * no pointer move, and on click. While the pointer hovers over it, it also shows a pale yellow
 * label under it as a tooltip. IsGroup picks the sound: on pointer move a group plays the Group
 * resource and other buttons play the Good resource, while groups play nothing on focus or click.
 * The _playSound flag is cleared by MouseMove and reset by MouseLeave, so the move sound plays
 * once per pointer visit. lblToolTip is created on hover only when it is null, and it is disposed
 * and nulled on click or mouse leave.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Properties;

namespace ValvoTo.UserControls.Engin
{
    public class MoreUsageGoodButton : Janus.Windows.EditControls.UIButton
    {
        private System.Windows.Forms.Label lblToolTip;
        private System.ComponentModel.IContainer components = null;

        public MoreUsageGoodButton(bool isGroup)
        {
            this.InitializeComponent();
            this.IsGroup = isGroup;
        }
        public bool IsGroup { get; set; }
        public object MyTag { get; set; }

        public string MyToolTipText { get; set; }

        /// <summary>
        /// Requires Parent to be a FlowLayoutPanel that has a parent of its own, or the cast or
        /// Parent.Parent access throws. The label is added to the grandparent so it can extend past
        /// the panel's bounds.
        /// </summary>
        private void ShowToolTip()
        {
            if (!string.IsNullOrEmpty(MyToolTipText))
            {
                // Focus raises Enter, but once the pointer has moved over the button MouseMove has
                // already cleared _playSound, so Enter plays no second sound.
                Focus();
                lblToolTip = new Label();
                lblToolTip.BackColor = System.Drawing.Color.FromArgb(249, 249, 166);
                lblToolTip.Text = MyToolTipText;
                lblToolTip.AutoSize = true;
                lblToolTip.SendToBack();
                lblToolTip.Visible = false;
                Parent.Parent.Controls.Add(lblToolTip);

                int lX = 0;

                // The label is shifted 17 pixels right when the panel's vertical scroll bar is
                // showing.
                if (((FlowLayoutPanel)Parent).VerticalScroll.Visible)
                {
                    lX = 17;
                }
                // The label is right-aligned with the button and sits just below it. Example:
                // button X 10, panel X 5, scroll offset 17, button width 100, label width 60 gives
                // X = 10 + 5 + 17 + 100 - 60 = 72.
                lblToolTip.Location = new System.Drawing.Point(Location.X + Parent.Location.X + lX + Size.Width - lblToolTip.Size.Width, Location.Y + Parent.Location.Y + Size.Height);
                lblToolTip.BringToFront();
                lblToolTip.Visible = true;
            }
        }

        /// <summary>
        /// A click removes the tooltip and nulls the field so that the next hover can create a new
        /// label.
        /// </summary>
        private void MoreUsageGoodButton_Click(object sender, EventArgs e)
        {
            if (lblToolTip != null)
            {
                lblToolTip.Dispose();
            }

            lblToolTip = null;
            if (!IsGroup)
            {
                ValvoToUtilityClass.PlaySound(Resources.Good);
            }

        }

        private void MoreUsageGoodButton_MouseHover(object sender, EventArgs e)
        {
            if (lblToolTip == null)
            {
                ShowToolTip();
            }
        }

        /// <summary>
        /// This sound plays only while _playSound is still true, which happens for keyboard focus
        /// before any pointer move during the current visit.
        /// </summary>
        private void MoreUsageGoodButton_Enter(object sender, EventArgs e)
        {
            if (!_playSound)
                return;
            if (!IsGroup)
            {
                ValvoToUtilityClass.PlaySound(Resources.Good);
            }
        }
        /// <summary>
        /// Set to false by the first MouseMove and back to true by MouseLeave.
        /// </summary>
        private bool _playSound = true;

        private void MoreUsageGoodButton_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Re-arms the move and focus sounds for the next pointer visit and removes any tooltip.
        /// </summary>
        private void MoreUsageGoodButton_MouseLeave(object sender, EventArgs e)
        {
            _playSound = true;

            if (lblToolTip != null)
            {
                lblToolTip.Dispose();
            }

            lblToolTip = null;
        }

        /// <summary>
        /// Only the first move after entering plays a sound, because later moves return early until
        /// MouseLeave resets the flag.
        /// </summary>
        private void MoreUsageGoodButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_playSound)
                return;
            _playSound = false;
            if (IsGroup)
            {
                ValvoToUtilityClass.PlaySound(Resources.Group);
            }
            else
            {
                ValvoToUtilityClass.PlaySound(Resources.Good);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.SuspendLayout();
            // 
            // MoreUsageGoodButton
            // 
            this.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.ImageSize = new System.Drawing.Size(40, 40);
            this.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Top;
            this.Tag = "N";
            this.Click += new System.EventHandler(this.MoreUsageGoodButton_Click);
            this.Enter += new System.EventHandler(this.MoreUsageGoodButton_Enter);
            this.Leave += new System.EventHandler(this.MoreUsageGoodButton_Leave);
            this.MouseLeave += new System.EventHandler(this.MoreUsageGoodButton_MouseLeave);
            this.MouseHover += new System.EventHandler(this.MoreUsageGoodButton_MouseHover);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MoreUsageGoodButton_MouseMove);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
