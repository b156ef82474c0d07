using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.UserControls.Global
{
    /// <summary>
    /// Picture box of the program's forms. Callers pick a file into ImageLocation and then set Image to
    /// null; null therefore shows the file that ImageLocation names, and a set image replaces it.
    /// </summary>
    public class MyPictureBoxUserControl : PictureBox
    {
        public new Image Image
        {
            get { return base.Image; }
            set
            {
                if (value == null && !string.IsNullOrEmpty(ImageLocation))
                {
                    try
                    {
                        Load(ImageLocation);
                        return;
                    }
                    catch
                    {
                    }
                }
                base.Image = value;
            }
        }
    }
}
