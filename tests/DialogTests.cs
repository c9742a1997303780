using System.Windows.Forms;
using Xunit;

namespace IxvoZo.Tests
{
    public class DialogTests
    {
        [Fact]
        public void BasicSettingsShowsTheSettingsAndOkStoresTheEdits()
        {
            using (new Ui())
            using (var form = new frmBasicSettings())
            {
                Algemeen.SettingsInstance.ForceLteCall = 2;
                form.Show();
                Assert.Equal("1234", Ui.Field<TextBox>(form, "txtPincode").Text);
                Assert.Equal("3G Only", Ui.Field<ComboBox>(form, "comboNetworkSelection").Text);
                Assert.Equal("*", Ui.Field<ComboBox>(form, "comboDooropenerCode").Text);

                Ui.Field<TextBox>(form, "txtPincode").Text = "5678";
                Ui.Field<TextBox>(form, "txtProgressTime").Text = "12";
                Ui.Field<ComboBox>(form, "comboNetworkSelection").SelectedIndex = 5;
                Ui.Field<ComboBox>(form, "comboDayNight").SelectedIndex = 1;
                Ui.Field<ComboBox>(form, "comboDisconnectCode").SelectedItem = "0";
                Ui.Click(form, "btnOK");

                var s = Algemeen.SettingsInstance;
                Assert.Equal(new object[] { "5678", 12, 5, 1, "0", "5", true },
                    new object[] { s.Pincode, s.ProgressTime, s.ForceLteCall, s.DayNight, s.DisconnectCode, s.OpenerTime, Algemeen.InstellingenGewijzigd });
                Assert.False(form.Visible);
            }
        }
    }
}
