/*
 * Opens the main window and clicks every menu item in order. The Ui closes each modal dialog and
 * answers No to each message box. Clicking New, with the changed flag left false, puts the default
 * pincode back.
 */
using System.Windows.Forms;
using Xunit;

namespace IxvoZo.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MenuItemsReachTheirDialogs()
        {
            using (var ui = new Ui { CloseDialogs = true })
            using (var main = new frmMain())
            {
                // The form is shown so that its menu items can be clicked; the Ui timer skips
                // frmMain itself.
                main.Show();
                Algemeen.SettingsInstance.Pincode = "4321";
                foreach (string item in new[] { "menuNew", "menuOpen", "menuSave", "menuSaveAs", "menuBasicSettings", "menuTelephoneNumbers", "menuCallSequences", "menuClipOptions", "menuServiceOptions", "menuChooseCommunication", "menuRead", "menuWrite" })
                {
                    Ui.Field<ToolStripMenuItem>(main, item).PerformClick();
                }
                Assert.Equal("1234", Algemeen.SettingsInstance.Pincode);
                // Nine modal dialogs are expected, in click order.
                Assert.Equal(new[] { "DialogForm", "DialogForm", "DialogForm", "frmBasicSettings", "frmTelephoneNumbers", "frmReeksen", "frmClipOptions", "frmServiceOptions", "frmChooseCommunication" }, ui.Dialogs);
                // Exactly two clicks are expected to stop at the COM-port prompt, since the
                // settings never choose a port.
                Assert.Equal(2, ui.Messages.FindAll(m => m == "Please select USB COM-port in 'Choose Communication'.").Count);
            }
        }
    }
}
