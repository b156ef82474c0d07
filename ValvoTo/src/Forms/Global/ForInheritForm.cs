/*
 * Shared base form for the forms shown here. On load it closes the progress-bar window through
 * ValvoToUtilityClass. It exposes Process and FullScreen events, which derived forms raise through
 * OnProcess and OnFullScreen; each raise does nothing when no handler is attached.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Global;

namespace ValvoTo.Forms.Global
{
    public partial class ForInheritForm : Form
    {
        #region ===Constructor===

        public ForInheritForm()
        {
            InitializeComponent();
        }
        
        #endregion

        #region ==Private Events==

        /// <summary>
        /// Runs for every derived form as it loads, so a progress window opened before showing it
        /// is dismissed.
        /// </summary>
        private void ForInheritForm_Load(object sender, EventArgs e)
        {
            ValvoToUtilityClass.CloseProgressBarForm();
        }

        #endregion

        #region ===Public Events===

        /// <summary>
        /// Forwards the given progress value unchanged to every Process subscriber.
        /// </summary>
        public void OnProcess(int process)
        {
            if (Process != null)
            {
                Process(process);
            }
        }
        
        public void OnFullScreen()
        {
            if (FullScreen != null)
            {
                FullScreen();
            }
        }
        
        #endregion

        #region ===Public Property===

        /// <summary>
        /// A plain stored flag; OnFullScreen neither reads nor changes it.
        /// </summary>
        public bool IsFullScreen { get; set;}

        #endregion

        #region ===Public Event===

        public event ProcessOnEventHandler Process;
        public event FullScreen FullScreen;
        #endregion
    }
}
