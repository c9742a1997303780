/*
 * Dialog that edits the CLIP options of Algemeen.SettingsInstance: four Off/On combo boxes and a
 * group of numbers handled by a ControlArray built over groupBoxClipNumbers. The combos are filled
 * from the settings when the form loads. They are written back, together with the numbers, only
 * when OK is pressed, while Cancel just closes. The three opener modes are kept mutually exclusive
 * by their SelectedIndexChanged handlers, and the key handlers limit typed and pasted input to
 * digits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxvoZo
{
    public partial class frmClipOptions : Form
    {
        /// <summary>
        /// Static, so the text is shared by every instance. It is set in the constructor and
        /// replaces the caption the designer gives the group box.
        /// </summary>
        public static string GroupboxName;
        private HelpProvider hlpProvider;
        public frmClipOptions()
        {
            this.InitializeComponent();
            this.CreateHelpProvider();

            this.Icon = global::IxvoZo.Properties.Resources.Logo_RenvoVio;

            GroupboxName = "CLIP numbers";
            this.groupBoxClipNumbers.Text = GroupboxName;
            // Built after InitializeComponent, because the group box it takes does not exist
            // before that call.
            this.MyControlArray = new ControlArray(this.groupBoxClipNumbers, 4, 0);
        }

        private void CreateHelpProvider()
        {
            this.hlpProvider = new HelpProvider();
            this.hlpProvider.HelpNamespace = "Interface Type 6.chm";
            this.hlpProvider.SetShowHelp(this, true);
            this.hlpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.hlpProvider.SetHelpKeyword(this, @"html\CipOptions.htm");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            // WinForms shows the help button only when the maximize and minimize boxes are off,
            // which the next two lines ensure.
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }
 
        string[] ComboOnOff = new string[2];        
        private void frmClipOptions_load(object sender, EventArgs e)
        {
           ComboOnOff = new string[] {"Off","On"};
           // Each combo gets its own BindingContext. Sharing one over the same array would move
           // all four selections together.
           this.comboClipWithConf.DataSource = ComboOnOff; this.comboClipWithConf.BindingContext = new BindingContext();
           this.comboClipWithoutConf.DataSource = ComboOnOff; this.comboClipWithoutConf.BindingContext = new BindingContext();
           this.comboClipFunction.DataSource = ComboOnOff; this.comboClipFunction.BindingContext = new BindingContext();
           this.comboClipPincode.DataSource = ComboOnOff; this.comboClipPincode.BindingContext = new BindingContext();
           this.comboClipFunction.SelectedIndex = Algemeen.SettingsInstance.ClipFunction;
           // Stored values must be 0 (Off) or 1 (On); any other value makes SelectedIndex throw.
           // These assignments fire the exclusion handlers, so when the settings hold more than
           // one opener mode On, the last one set wins. Example: with WithoutConf and Pincode both
           // On, only Pincode ends up On.
           this.comboClipWithoutConf.SelectedIndex = Algemeen.SettingsInstance.ClipWithoutConf;
           this.comboClipWithConf.SelectedIndex = Algemeen.SettingsInstance.ClipWithConf;
           this.comboClipPincode.SelectedIndex = Algemeen.SettingsInstance.ClipPincode;
        }

        public void KeyPressHandler(object sender, KeyPressEventArgs e)
        {
            // Digits and control characters such as Backspace pass; every other typed character is
            // dropped.
            if (char.IsLetter(e.KeyChar) || char.IsSymbol(e.KeyChar) || char.IsWhiteSpace(e.KeyChar) || char.IsPunctuation(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private ControlArray MyControlArray;

        #region OK Button
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The changed flag is set on every OK, whether or not any value differs.
            Algemeen.InstellingenGewijzigd = true;
            this.MyControlArray.SaveClipnummers();
            Algemeen.SettingsInstance.ClipFunction = this.comboClipFunction.SelectedIndex;
            Algemeen.SettingsInstance.ClipWithoutConf = this.comboClipWithoutConf.SelectedIndex;
            Algemeen.SettingsInstance.ClipWithConf = this.comboClipWithConf.SelectedIndex;
            Algemeen.SettingsInstance.ClipPincode = this.comboClipPincode.SelectedIndex;
            this.Close();
        }
        #endregion

        #region CANCEL Button
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        private void KeyDownHandler(object sender, KeyEventArgs e)
        {
            // Ctrl+V pastes only the digits of the clipboard text. Example: "12-34 5" gives
            // "12345".
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.V)
            {
                String cCB = Clipboard.GetText();
                String cText = "";

                for (int i = 0; i < cCB.Length; i++)
                {
                    if (char.IsDigit(cCB[i]))
                    {
                        cText += cCB[i].ToString();
                    }
                }

                // If the clipboard held only digits, the normal paste runs. Otherwise it is
                // suppressed, and the digits replace the selection by hand, cut to MaxLength, with
                // the caret placed after the inserted text.
                if (cText != cCB)
                {
                    e.SuppressKeyPress = true;

                    TextBox txt = (TextBox)sender;

                    int nlocation = txt.SelectionStart;
                    String cValue = txt.Text;

                    cValue = cValue.Remove(txt.SelectionStart, txt.SelectionLength);
                    cValue = cValue.Insert(txt.SelectionStart, cText);
                    if (cValue.Length > txt.MaxLength)
                    {
                        cValue = cValue.Substring(0, txt.MaxLength);
                    }

                    txt.Text = cValue;

                    txt.SelectionStart = nlocation + cText.Length;
                }
                else
                {
                    e.SuppressKeyPress = false;
                }
            }
            // Enter moves focus to the next control by sending Tab; this runs whether or not Ctrl
            // was held.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }

        }

        private void Combobox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every typed character, so a combo box using this handler can only be
            // changed from its list.
            e.Handled = true;
        }

        #region ComboClip
        private void comboClipWithoutConf_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Turning this opener mode On turns the other two Off. Setting them to 0 fires their
            // handlers, which do nothing for 0, so there is no loop. ClipFunction is not part of
            // this exclusion.
            if (this.comboClipWithoutConf.SelectedIndex == 1)
            {
                this.comboClipWithConf.SelectedIndex = 0;
                this.comboClipPincode.SelectedIndex = 0;
            }
        }

        private void comboClipWithConf_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboClipWithConf.SelectedIndex == 1)
            {
                this.comboClipWithoutConf.SelectedIndex = 0;
                this.comboClipPincode.SelectedIndex = 0;
            }
        }

        private void comboClipPincode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboClipPincode.SelectedIndex == 1)
            {
                this.comboClipWithConf.SelectedIndex = 0;
                this.comboClipWithoutConf.SelectedIndex = 0;
            }
        }
        #endregion

        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}
