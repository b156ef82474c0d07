/*
 * Presses No in a yes/no message box whose default button is the second, and checks that Show
 * returns No. The handler is armed before the blocking Show.
 */
using System.Windows.Forms;
using MyMessageBoxNamespace;
using Xunit;

namespace ValvoTo.Tests.MessageBox
{
    public class MyMessageBoxTests
    {
        [Fact]
        public void YesNoBoxReturnsTheButtonPressed()
        {
            ModalDialog.PressWhenShown(DialogResult.No);
            DialogResult result = MyMessageBox.Show("آیا حذف شود؟", "حذف", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question);
            Assert.Equal(DialogResult.No, result);
        }
    }
}
