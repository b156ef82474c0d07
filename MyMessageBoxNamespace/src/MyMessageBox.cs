/*
 * Shows a modal message dialog and returns the result the user closed it with. Each static Show
 * overload builds a MyMessageBoxForm from the given text, caption and options, blocks in
 * ShowDialog until the form closes, then disposes the form in a finally block so its window handle
 * and controls are released even when showing fails. The overloads share no state, and each call
 * creates and discards its own form.
 */
namespace MyMessageBoxNamespace
{
    /// <summary>
    /// Has no fields, so a caller needs no instance and uses the static Show overloads.
    /// </summary>
    public class MyMessageBox
    {
        /// <summary>
        /// The icon defaults to Information, so Show(text, caption) needs no other arguments; the
        /// button set is left to the form's three-argument constructor.
        /// </summary>
        public static System.Windows.Forms.DialogResult Show(string text, string caption, MyMessageBoxIcon myMessageBoxIcon = MyMessageBoxIcon.Information)
        {
            // Starts as null so the finally block can tell whether the constructor finished.
            MyMessageBoxForm myMessageBoxForm = null;

            try
            {
                myMessageBoxForm = new MyMessageBoxForm(text, caption, myMessageBoxIcon);
                // ShowDialog blocks the calling thread until the form closes, then yields the
                // DialogResult it was closed with.
                System.Windows.Forms.DialogResult dialogResult = myMessageBoxForm.ShowDialog();
                return dialogResult;
            }
            finally
            {
                // If the constructor throws, the variable is still null; skipping Dispose then
                // lets the original exception propagate instead of a NullReferenceException.
                if (myMessageBoxForm != null)
                {
                    // A form shown with ShowDialog is hidden, not disposed, when it closes, so it
                    // is released here on every path, including when ShowDialog throws.
                    myMessageBoxForm.Dispose();
                }
            }
        }//Show

        public static System.Windows.Forms.DialogResult Show(string text, string caption, MyMessageBoxButton myMessageBoxButton, MyMessageBoxIcon myMessageBoxIcon)
        {
            MyMessageBoxForm myMessageBoxForm = null;

            try
            {
                myMessageBoxForm = new MyMessageBoxForm(text, caption, myMessageBoxButton, myMessageBoxIcon);
                System.Windows.Forms.DialogResult dialogResult = myMessageBoxForm.ShowDialog();
                return dialogResult;
            }
            finally
            {
                if (myMessageBoxForm != null)
                {
                    myMessageBoxForm.Dispose();
                }
            }
        }//Show


        /// <summary>
        /// Same as the button-and-icon overload, with showRedAlert passed through to the form
        /// unchanged.
        /// </summary>
        public static System.Windows.Forms.DialogResult Show(string text, string caption, MyMessageBoxButton myMessageBoxButton, MyMessageBoxIcon myMessageBoxIcon, bool showRedAlert)
        {
            MyMessageBoxForm myMessageBoxForm = null;

            try
            {
                myMessageBoxForm = new MyMessageBoxForm(text, caption, myMessageBoxButton, myMessageBoxIcon, showRedAlert);
                System.Windows.Forms.DialogResult dialogResult = myMessageBoxForm.ShowDialog();
                return dialogResult;
            }
            finally
            {
                if (myMessageBoxForm != null)
                {
                    myMessageBoxForm.Dispose();
                }
            }
        }//Show


        /// <summary>
        /// Takes no icon argument, so the form's four-argument constructor decides which icon
        /// appears.
        /// </summary>
        public static System.Windows.Forms.DialogResult Show(string text, string caption, MyMessageBoxButton myMessageBoxButton, MyMessageBoxDefaultButton myMessageBoxDefaultButton)
        {
            MyMessageBoxForm myMessageBoxForm = null;

            try
            {
                myMessageBoxForm = new MyMessageBoxForm(text, caption, myMessageBoxButton, myMessageBoxDefaultButton);
                System.Windows.Forms.DialogResult dialogResult = myMessageBoxForm.ShowDialog();
                return dialogResult;
            }
            finally
            {
                if (myMessageBoxForm != null)
                {
                    myMessageBoxForm.Dispose();
                }
            }
        }//Show

        public static System.Windows.Forms.DialogResult Show(string text, string caption, MyMessageBoxButton myMessageBoxButton, MyMessageBoxDefaultButton myMessageBoxDefaultButton, MyMessageBoxIcon myMessageBoxIcon)
        {
            MyMessageBoxForm myMessageBoxForm = null;

            try
            {
                // Passes false as the final flag, so this call builds the same form as the
                // six-argument overload below with showRedAlert set to false.
                myMessageBoxForm = new MyMessageBoxForm(text, caption, myMessageBoxButton, myMessageBoxDefaultButton, myMessageBoxIcon, false);
                System.Windows.Forms.DialogResult dialogResult = myMessageBoxForm.ShowDialog();
                return dialogResult;
            }
            finally
            {
                if (myMessageBoxForm != null)
                {
                    myMessageBoxForm.Dispose();
                }
            }
        }//Show


        /// <summary>
        /// The fullest overload, which forwards every option to the form.
        /// </summary>
        public static System.Windows.Forms.DialogResult Show(string text, string caption, MyMessageBoxButton myMessageBoxButton, MyMessageBoxDefaultButton myMessageBoxDefaultButton, MyMessageBoxIcon myMessageBoxIcon, bool showRedAlert)
        {
            MyMessageBoxForm myMessageBoxForm = null;

            try
            {
                myMessageBoxForm = new MyMessageBoxForm(text, caption, myMessageBoxButton, myMessageBoxDefaultButton, myMessageBoxIcon, showRedAlert);
                System.Windows.Forms.DialogResult dialogResult = myMessageBoxForm.ShowDialog();
                return dialogResult;
            }
            finally
            {
                if (myMessageBoxForm != null)
                {
                    myMessageBoxForm.Dispose();
                }
            }
        }//Show

    }
}
