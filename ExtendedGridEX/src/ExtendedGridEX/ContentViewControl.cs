/*
 * Base user control for content views. Its virtual members (settings load and save, status text,
 * item count, printing, current item, edit, delete, command manager) by default do nothing or
 * return null, false, an empty string or -1, so a subclass need override only what it supports.
 * Callers can check Printable, CanEdit and CanDelete before calling the matching actions.
 * Subclasses raise CurrentItemChanged through OnCurrentItemChanged.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using System.Xml.Serialization;
using System.Security;

namespace ExtendedGridEX
{
    public class ContentViewControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public virtual void SaveSettings()
        { }
        public virtual void LoadSettings()
        { }
        public virtual string StatusBarInfo
        {
            get { return ""; }
        }
        public virtual bool UpdateChanges()
        {
            return true;
        }
        /// <summary>
        /// The default of -1 is distinct from a real count of zero.
        /// </summary>
        public virtual int ItemCount
        {
            get { return -1; }
        }
        public virtual bool Printable
        {
            get { return false; }
        }
        public virtual void PrintPreview(Form ownerForm)
        { 
        
        }
        public virtual void Print()
        { 
        }

        public event EventHandler CurrentItemChanged;
        protected virtual void OnCurrentItemChanged(EventArgs e)
        {
            // The null check is needed because invoking an event with no subscribers would throw
            // NullReferenceException.
            if (CurrentItemChanged != null)
                CurrentItemChanged(this, e);
        }
        public virtual object CurrentItem
        {
            get { return null; }
        }

        public virtual bool CanDelete
        {
            get { return false; }
        }
        public virtual bool CanEdit
        {
            get { return false; }
        }
        public virtual void Delete()
        { 
        }
        public virtual void Edit()
        {
        }
        public virtual UICommandManager ControlCommandManager
        {
            get { return null; }
        }

        public ContentViewControl():base()
        {
            InitializeComponent();

        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it has been assigned and disposal is explicit.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ContentViewControl";
            this.Size = new System.Drawing.Size(493, 290);
            this.ResumeLayout(false);

        }
    }
}
