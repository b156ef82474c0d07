/*
 * A masked edit box for a four-group dotted numeric entry, where typing a dot reshapes the mask to
 * fit the digits typed so far. The constructor calls InitializeComponent, which wires both
 * handlers. KeyPress rebuilds the mask from the current text and moves the caret to the next
 * group. TextChanged restores the full three-digit mask once the unmasked text is empty.
 */
using System.Windows.Forms;


namespace ValvoTo.UserControls.Global
{
  public class IPTextBoxUserControl : Janus.Windows.GridEX.EditControls.MaskedEditBox
  {

    #region Declarations

    private System.ComponentModel.IContainer components;

    #endregion

    #region Properties

    #endregion

    #region Constructor

    public IPTextBoxUserControl()
    {
        InitializeComponent();
    }

    #endregion

    #region Events


    private void IPTextBoxUserControl_TextChanged(object sender, System.EventArgs e)
    {
        // Clearing the field undoes any group that KeyPress shortened, so the default of three
        // digits per group applies again.
        if (UnmaskedText == string.Empty)
        {

            Mask = "###.###.###.###";

        }

    }
    private void IPTextBoxUserControl_KeyPress(object sender, KeyPressEventArgs e)
    {

        char dot = '.';
        if (e.KeyChar == dot)
        {
            string mask = string.Empty;
            // The switch handles only the first four pieces of this split, so any pieces after the
            // fourth add nothing to the mask.
            string[] textAsOctets = this.Text.Split(dot);
            // Each non-empty group i sets this to i + 1, the number of dots up to and including
            // the one after it. It is later added to the digit count to place the caret.
            int nextSelectionPosition = 1;
            for (int i = 0; i < textAsOctets.Length; ++i)

            {
                switch (i)
                {

                    case 0:
                        if (textAsOctets[i].Length == 0)
                        {
                            mask += "###"; ;
                            break;
                        }

                        // A typed group keeps exactly as many '#' as it has characters, so "16"
                        // becomes "##", while an empty group keeps "###". Example: pieces "192",
                        // "16", "", "" give "###.##.###.###".
                        for (int digitCtr = 0; digitCtr < textAsOctets[i].Length; ++digitCtr)
                        {
                            mask += "#";
                        }
                        nextSelectionPosition = 1;
                        break;
                    case 1:
                        mask += ".";
                        if (textAsOctets[i].Length == 0)
                        {
                            mask += "###";
                            break;

                        }
                        for (int digitCtr = 0; digitCtr < textAsOctets[i].Length; ++digitCtr)
                        {
                            mask += "#";

                        }
                        nextSelectionPosition = 2;
                        break;
                    case 2:
                        mask += ".";
                        if (textAsOctets[i].Length == 0)
                        {

                            mask += "###";
                            break;

                        }
                        for (int digitCtr = 0; digitCtr < textAsOctets[i].Length; ++digitCtr)
                        {

                            mask += "#";

                        }
                        nextSelectionPosition = 3;
                        break;
                    case 3:
                        mask += ".";
                        if (textAsOctets[i].Length == 0)
                        {

                            mask += "###";
                        }
                        else
                        {
                            for (int digitCtr = 0; digitCtr < textAsOctets[i].Length; ++digitCtr)
                            {
                                mask += "#";
                            }
                            nextSelectionPosition = 4;

                        }
                        break;



                }

            }

            this.Mask = mask;
            // For the example above, the unmasked text "19216" has length 5 and the offset is 2.
            // The caret lands at 7, just after the second dot.
            this.SelectionStart = this.UnmaskedText.Length + nextSelectionPosition;
        }
    }

    #endregion

    #region Routines

    #endregion

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The components container is disposed only on explicit disposal, and the base class is
      // always disposed.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region InitializeComponent

    private void InitializeComponent()
    {
            this.SuspendLayout();
            // 
            // IPTextBoxUserControl
            // 
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TextChanged += new System.EventHandler(this.IPTextBoxUserControl_TextChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IPTextBoxUserControl_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
    }
    #endregion
  }
}
