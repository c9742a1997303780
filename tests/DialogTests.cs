/*
 * Tests for the settings dialogs, each run inside a Ui scope that lets the tests reach private
 * controls by field name. Most tests open a dialog through Edit, change it, and press OK or
 * Cancel. They then check Algemeen.SettingsInstance and the changed flag: Cancel must leave both
 * as they were, and OK must store the edits and set the flag. Other tests check controls that
 * depend on each other: CLIP opener modes that exclude each other, call sequence rows enabled by
 * the doorphone version, and the keys the number boxes accept.
 */
using System;
using System.Linq;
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
                // The form already exists, so this value must be read when it is shown.
                // ForceLteCall 2 must then display as "3G Only".
                Algemeen.SettingsInstance.ForceLteCall = 2;
                form.Show();
                Assert.Equal("1234", Ui.Field<TextBox>(form, "txtPincode").Text);
                Assert.Equal("3G Only", Ui.Field<ComboBox>(form, "comboNetworkSelection").Text);
                Assert.Equal("*", Ui.Field<ComboBox>(form, "comboDooropenerCode").Text);

                // An empty time box keeps the dialog open and stores nothing.
                Ui.Field<TextBox>(form, "txtPulsTime").Text = "";
                Ui.Click(form, "btnOK");
                Assert.True(form.Visible);
                Assert.False(Algemeen.InstellingenGewijzigd);
                // Restores a valid time so the next OK can succeed.
                Ui.Field<TextBox>(form, "txtPulsTime").Text = "1";

                Ui.Field<TextBox>(form, "txtPincode").Text = "5678";
                Ui.Field<TextBox>(form, "txtProgressTime").Text = "12";
                // Index 5 is expected back as ForceLteCall 5, so the combo index is the stored
                // value.
                Ui.Field<ComboBox>(form, "comboNetworkSelection").SelectedIndex = 5;
                Ui.Field<ComboBox>(form, "comboDayNight").SelectedIndex = 1;
                Ui.Field<ComboBox>(form, "comboDisconnectCode").SelectedItem = "0";
                Ui.Click(form, "btnOK");

                var s = Algemeen.SettingsInstance;
                // OpenerTime keeps its default "5", so OK writes fields that were not edited back
                // unchanged.
                Assert.Equal(new object[] { "5678", 12, 5, 1, "0", "5", true },
                    new object[] { s.Pincode, s.ProgressTime, s.ForceLteCall, s.DayNight, s.DisconnectCode, s.OpenerTime, Algemeen.InstellingenGewijzigd });
                Assert.False(form.Visible);
            }
        }
    
        /// <summary>Opens a dialog, checks that its group boxes' labels are tall enough to be drawn, lets the test edit it, then presses the button.</summary>
        static void Edit<T>(Action<T> edit, string button) where T : Form, new()
        {
            using (var form = new T())
            {
                form.Show();
                // A label whose Height is below its PreferredHeight would have its text cut off,
                // and the label text names the failure.
                Assert.All(form.Controls.OfType<GroupBox>().SelectMany(box => box.Controls.OfType<Label>()), label => Assert.True(label.Height >= label.PreferredHeight, label.Text));
                edit(form);
                // The button is pressed while the form is shown, and disposing closes it if the
                // button did not.
                Ui.Click(form, button);
            }
        }

        static TextBox[] Boxes(Form form, string groupBox)
        {
            // Only the text boxes placed directly in the group box are returned, in the order of
            // its Controls collection.
            return Ui.Field<GroupBox>(form, groupBox).Controls.OfType<TextBox>().ToArray();
        }

        static ComboBox Combo(Form form, string name)
        {
            return Ui.Field<ComboBox>(form, name);
        }

        static ComboBox[] SequenceCombos(frmReeksen form)
        {
            // The control array enumerates its controls, and the combos come out row by row, four
            // per row.
            return Ui.Field<ControlArray>(form, "MyControlArray").OfType<ComboBox>().ToArray();
        }

        [Fact]
        public void TelephoneNumbersOkStoresTheNumbersAndCancelKeepsThem()
        {
            using (new Ui())
            {
                Algemeen.SettingsInstance.TelephoneNumbers[0] = "0611";
                // Cancel after typing into box 8 must leave number 8 empty and the flag unset.
                Edit<frmTelephoneNumbers>(f => { Assert.Equal("0611", Boxes(f, "groupBoxTelephoneNumbers")[0].Text); Boxes(f, "groupBoxTelephoneNumbers")[7].Text = "0688"; }, "btnCancel");
                Assert.Equal("", Algemeen.SettingsInstance.TelephoneNumbers[7]);
                Assert.False(Algemeen.InstellingenGewijzigd);
                Edit<frmTelephoneNumbers>(f => Boxes(f, "groupBoxTelephoneNumbers")[7].Text = "0688", "btnOK");
                // Number 1, set before opening, survives OK, so the dialog loads the current
                // numbers and saves every box.
                Assert.Equal(new[] { "0611", "", "", "", "", "", "", "0688" }, Algemeen.SettingsInstance.TelephoneNumbers);
                Assert.True(Algemeen.InstellingenGewijzigd);
            }
        }

        [Fact]
        public void CallSequencesOkStoresTheChosenNumbersAndCancelKeepsThem()
        {
            using (new Ui())
            {
                Algemeen.SettingsInstance.TelephoneNumbers[1] = "0622";
                Algemeen.SettingsInstance.Reeksen[5][2] = 3;
                // Combo index k stands for telephone number k and index 0 for none, so cancelling
                // a choice of number 2 in row 1 leaves that row at 0.
                Edit<frmReeksen>(f => SequenceCombos(f)[0].SelectedIndex = 2, "btnCancel");
                Assert.Equal(0, Algemeen.SettingsInstance.Reeksen[0][0]);
                Edit<frmReeksen>(f =>
                {
                    Assert.Equal(3, SequenceCombos(f)[5 * 4 + 2].SelectedIndex);
                    // Item 2 reads "02: 0622", the number set before opening, formatted as by
                    // UpdateTelefoonnummersCombo.
                    Assert.Equal("02: 0622", SequenceCombos(f)[0].Items[2]);
                    SequenceCombos(f)[0].SelectedIndex = 2;
                }, "btnOK");
                Assert.Equal(new[] { 2, 0, 0, 0 }, Algemeen.SettingsInstance.Reeksen[0]);
                // Row 6 keeps the 3 it was loaded with, so OK stores every row and not only the
                // edited one.
                Assert.Equal(new[] { 0, 0, 3, 0 }, Algemeen.SettingsInstance.Reeksen[5]);
                Assert.True(Algemeen.InstellingenGewijzigd);
            }
        }

        [Theory]
        [InlineData(0, false)]
        [InlineData(2, true)]
        public void CallSequenceRowsOtherThanOneAndFiveNeedFourPushButtons(int doorphoneVersion, bool enabled)
        {
            using (new Ui())
            {
                Algemeen.SettingsInstance.DoorphoneVersion = doorphoneVersion;
                Edit<frmReeksen>(f =>
                {
                    ComboBox[] combos = SequenceCombos(f);
                    Assert.Equal(32, combos.Length);
                    for (int i = 0; i < combos.Length; i++)
                    {
                        // i / 4 is the row, so 32 combos make eight rows. Rows 0 and 4 stay
                        // enabled for any version, and the others only for version 2.
                        Assert.Equal(i / 4 == 0 || i / 4 == 4 || enabled, combos[i].Enabled);
                    }
                }, "btnCancel");
            }
        }

        [Fact]
        public void ClipOptionsOkStoresNumbersAndSwitchesAndCancelKeepsThem()
        {
            using (new Ui())
            {
                Algemeen.SettingsInstance.ClipNumbers[0] = "0611";
                Algemeen.SettingsInstance.ClipWithConf = 1;
                // Index 1 of an on/off combo means on, stored as 1.
                Edit<frmClipOptions>(f => { Boxes(f, "groupBoxClipNumbers")[1].Text = "*12"; Combo(f, "comboClipFunction").SelectedIndex = 1; }, "btnCancel");
                Assert.Equal(new[] { "0611", "", "", "" }, Algemeen.SettingsInstance.ClipNumbers);
                Assert.Equal(0, Algemeen.SettingsInstance.ClipFunction);
                Edit<frmClipOptions>(f =>
                {
                    Assert.Equal("0611", Boxes(f, "groupBoxClipNumbers")[0].Text);
                    Assert.Equal("On", Combo(f, "comboClipWithConf").Text);
                    Boxes(f, "groupBoxClipNumbers")[1].Text = "*12";
                    Combo(f, "comboClipFunction").SelectedIndex = 1;
                    Combo(f, "comboClipPincode").SelectedIndex = 1;
                }, "btnOK");
                var s = Algemeen.SettingsInstance;
                Assert.Equal(new[] { "0611", "*12", "", "" }, s.ClipNumbers);
                // ClipWithConf goes from 1 to 0 because choosing the pincode mode switches it off.
                Assert.Equal(new[] { 1, 0, 0, 1 }, new[] { s.ClipFunction, s.ClipWithoutConf, s.ClipWithConf, s.ClipPincode });
                Assert.True(Algemeen.InstellingenGewijzigd);
            }
        }

        [Fact]
        public void ClipOpenerModesSwitchEachOtherOff()
        {
            using (new Ui())
            using (var form = new frmClipOptions())
            {
                form.Show();
                ComboBox without = Combo(form, "comboClipWithoutConf"), with = Combo(form, "comboClipWithConf"), pincode = Combo(form, "comboClipPincode");
                with.SelectedIndex = 1;
                pincode.SelectedIndex = 1;
                // Choosing one of the three modes switches the other two off.
                Assert.Equal(new[] { 0, 0, 1 }, new[] { without.SelectedIndex, with.SelectedIndex, pincode.SelectedIndex });
                without.SelectedIndex = 1;
                Assert.Equal(new[] { 1, 0, 0 }, new[] { without.SelectedIndex, with.SelectedIndex, pincode.SelectedIndex });
                with.SelectedIndex = 1;
                Assert.Equal(new[] { 0, 1, 0 }, new[] { without.SelectedIndex, with.SelectedIndex, pincode.SelectedIndex });
            }
        }

        [Fact]
        public void StarMayBeTypedInTheClipNumbersButNotInTheTelephoneNumbers()
        {
            using (new Ui())
            using (var clip = new frmClipOptions())
            using (var telephone = new frmTelephoneNumbers())
            {
                Func<Form, string, char, bool> refused = (form, box, key) =>
                {
                    var e = new KeyPressEventArgs(key);
                    // Calls the shared key handler directly with the first box; Handled set to
                    // true means the key is refused.
                    Ui.Field<ControlArray>(form, "MyControlArray").KeyPressHandler(Boxes(form, box)[0], e);
                    return e.Handled;
                };
                Assert.False(refused(clip, "groupBoxClipNumbers", '*'));
                Assert.True(refused(clip, "groupBoxClipNumbers", '#'));
                Assert.True(refused(telephone, "groupBoxTelephoneNumbers", '*'));
                Assert.False(refused(telephone, "groupBoxTelephoneNumbers", '5'));
            }
        }

        [Fact]
        public void ServiceOptionsOkStoresTheOptionsAndCancelKeepsThem()
        {
            using (new Ui())
            {
                Algemeen.SettingsInstance.DoorphoneVersion = 1;
                Edit<frmServiceOptions>(f => Combo(f, "comboOnePost").SelectedIndex = 1, "btnCancel");
                Assert.Equal(0, Algemeen.SettingsInstance.OnePost);
                Edit<frmServiceOptions>(f =>
                {
                    // DoorphoneVersion 1 shows as "2x 1A (2dk)", so the combo index is the stored
                    // version.
                    Assert.Equal("2x 1A (2dk)", Combo(f, "comboDoorphoneVersion").Text);
                    Combo(f, "comboASNVersion").SelectedIndex = 1;
                    Combo(f, "comboDoorphoneVersion").SelectedIndex = 2;
                    Combo(f, "comboOnePost").SelectedIndex = 1;
                }, "btnOK");
                var s = Algemeen.SettingsInstance;
                // All three options store their combo index.
                Assert.Equal(new[] { 1, 2, 1 }, new[] { s.ASNVersion, s.DoorphoneVersion, s.OnePost });
                Assert.True(Algemeen.InstellingenGewijzigd);
            }
        }
    
        [Fact]
        public void ChooseCommunicationOkStoresThePortAndCancelKeepsIt()
        {
            using (new Ui())
            {
                Algemeen.SettingsInstance.COMPort = 3;
                // Index 9 would be COM10, but Cancel keeps port 3.
                Edit<frmChooseCommunication>(f => Combo(f, "comboCOMPort").SelectedIndex = 9, "btnCancel");
                Assert.Equal(3, Algemeen.SettingsInstance.COMPort);
                Assert.False(Algemeen.InstellingenGewijzigd);
                Edit<frmChooseCommunication>(f =>
                {
                    Assert.Equal("COM3", Combo(f, "comboCOMPort").Text);
                    // Stored port 3 preselects item 2, COM3, of the 32 offered.
                    Assert.Equal(32, Combo(f, "comboCOMPort").Items.Count);
                    Combo(f, "comboCOMPort").SelectedIndex = 4;
                }, "btnOK");
                // Item 4 is COM5, so OK stores port 5 and sets the flag.
                Assert.Equal(5, Algemeen.SettingsInstance.COMPort);
                Assert.True(Algemeen.InstellingenGewijzigd);
            }
        }
    }
}
