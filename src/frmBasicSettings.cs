/*
 * Edits the basic settings held in Algemeen.SettingsInstance. The Load handler copies each stored
 * value into a text box or combo box. OK copies them all back, sets Algemeen.InstellingenGewijzigd
 * and closes, while Cancel closes without writing. Combo boxes are filled from the string arrays
 * below and stored as list indexes, except the two DTMF codes, which are stored as the chosen
 * text. The six text boxes share three handlers: KeyPress drops non-digit characters, KeyDown
 * filters Ctrl+V pastes and turns Enter into Tab, and Leave checks the entry and returns focus
 * when it fails.
 */
namespace IxvoZo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmBasicSettings : Form
    {
        private HelpProvider hlpProvider;
        private IContainer components;
        private GroupBox groupBox1;
        private TextBox txtOpenerTime;
        private Label label3;
        private ComboBox comboDirectConnection;
        private TextBox txtPincode;
        private Label label1;
        private Label label5;
        private Label label4;
        private TextBox txtTimeOut;
        private Button btnCancel;
        private Button btnOK;
        private ComboBox comboDayNight;
        private Label label2;
        private TextBox txtPushTime;
        private Label label7;
        private TextBox txtGSMPincode;
        private Label label8;
        private ComboBox comboAnswerCall;
        private Label label9;
        private Label label10;
        private TextBox txtProgressTime;
        private Label label11;
        private ComboBox comboAutoDisconnect;
        private Label label6;
        private TextBox txtPulsTime;
        private Label label13;
        private ComboBox comboDisconnectCode;
        private Label label12;
        private ComboBox comboDooropenerCode;
        private ComboBox comboNetworkSelection;
        private Label label14;

        public frmBasicSettings()
        {
            // InitializeComponent runs first because it creates the controls and hooks the Load
            // handler that fills them; CreateHelpProvider then adjusts the finished form.
            this.InitializeComponent();
            this.CreateHelpProvider();
            Icon = IxvoZo.Properties.Resources.Logo_RenvoVio;
        }

        private void CreateHelpProvider()
        {
            this.hlpProvider = new HelpProvider();
            // F1 or the caption help button opens the topic html\basicsettings.htm inside this
            // help file.
            this.hlpProvider.HelpNamespace = "Interface Type 6.chm";
            this.hlpProvider.SetShowHelp(this, true);
            this.hlpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            this.hlpProvider.SetHelpKeyword(this, @"html\basicsettings.htm");
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            // WinForms shows the caption help button only when MaximizeBox and MinimizeBox are
            // both false, which the next two lines set.
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        /// <summary>
        /// Array order defines the stored integers: ComboOnOff gives 0 = Off and 1 = On, and
        /// ComboDayNight gives 0 = Day and 1 = Night.
        /// </summary>
        private string[] ComboOnOff = new string[] { "Off", "On" };
        private string[] ComboDayNight = new string[] { "Day", "Night" };
        private string[] ComboPulseDO = new string[] { "Off", "Pulse", "Continue" };
        /// <summary>
        /// The DTMF keys are stored as the selected text, such as "*" or "7", not as an index.
        /// </summary>
        private string[] ComboDTMF = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "*", "#" };
        /// <summary>
        /// The selected index is stored in ForceLteCall, from 0 = "Auto" up to 5 = "3G + 4G".
        /// </summary>
        private string[] ComboNetworkSelection = new string[] { "Auto", "2G Only", "3G Only", "4G Only", "2G + 3G", "3G + 4G" };

        private void frmBasicSettings_Load(object sender, EventArgs e)
        {
            this.comboDirectConnection.DataSource = this.ComboOnOff;
            // Each combo gets its own BindingContext because several combos share one array. Under
            // the form's shared context, the three combos bound to ComboOnOff would share one
            // position, so picking a value in one would move the others.
            this.comboDirectConnection.BindingContext = new BindingContext();
            this.comboDayNight.DataSource = this.ComboDayNight;
            this.comboDayNight.BindingContext = new BindingContext();
            this.comboAnswerCall.DataSource = this.ComboOnOff;
            this.comboAnswerCall.BindingContext = new BindingContext();
            this.comboAutoDisconnect.DataSource = this.ComboOnOff;
            this.comboAutoDisconnect.BindingContext = new BindingContext();
            this.comboDooropenerCode.DataSource = this.ComboDTMF;
            this.comboDooropenerCode.BindingContext = new BindingContext();
            this.comboDisconnectCode.DataSource = this.ComboDTMF;
            this.comboDisconnectCode.BindingContext = new BindingContext();
            this.comboNetworkSelection.DataSource = this.ComboNetworkSelection;
            this.comboAnswerCall.BindingContext = new BindingContext();
            // Values are copied only after every DataSource is set, because binding a list resets
            // the selection. Assigning a SelectedIndex outside the list, such as 2 for DayNight,
            // throws, while -1 clears the selection.
            this.txtGSMPincode.Text = Algemeen.SettingsInstance.GsmPinCode;
            this.txtPincode.Text = Algemeen.SettingsInstance.Pincode;
            this.txtPulsTime.Text = Algemeen.SettingsInstance.Pulstime.ToString();
            this.comboDirectConnection.SelectedIndex = Algemeen.SettingsInstance.DirectConnection;
            this.txtOpenerTime.Text = Algemeen.SettingsInstance.OpenerTime;
            this.txtPushTime.Text = Algemeen.SettingsInstance.PushTime;
            this.txtTimeOut.Text = Algemeen.SettingsInstance.TimeOut;
            this.comboDayNight.SelectedIndex = Algemeen.SettingsInstance.DayNight;
            this.comboAnswerCall.SelectedIndex = Algemeen.SettingsInstance.AnswerCall;
            this.comboAutoDisconnect.SelectedIndex = Algemeen.SettingsInstance.AutoDisconnect;
            // SelectedItem is matched by string equality against the ComboDTMF entries.
            this.comboDooropenerCode.SelectedItem = Algemeen.SettingsInstance.DoorOpenerCode;
            this.comboDisconnectCode.SelectedItem = Algemeen.SettingsInstance.DisconnectCode;
            this.txtProgressTime.Text = Algemeen.SettingsInstance.ProgressTime.ToString();
            this.comboNetworkSelection.SelectedIndex = Algemeen.SettingsInstance.ForceLteCall;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty Pulse Time or Progress Time keeps the dialog open; Leave asks for a value.
            if ((this.txtPulsTime.Text == "") || (this.txtProgressTime.Text == "")) return;
            // The changed flag is set whenever OK gets past the empty check, even if no value
            // actually differs.
            Algemeen.InstellingenGewijzigd = true;
            Algemeen.SettingsInstance.GsmPinCode = this.txtGSMPincode.Text;
            Algemeen.SettingsInstance.Pincode = this.txtPincode.Text;
            // int.Parse expects only digits here; an empty box does not reach it.
            Algemeen.SettingsInstance.Pulstime = int.Parse(this.txtPulsTime.Text);
            Algemeen.SettingsInstance.DirectConnection = this.comboDirectConnection.SelectedIndex;
            Algemeen.SettingsInstance.AutoDisconnect = this.comboAutoDisconnect.SelectedIndex;
            Algemeen.SettingsInstance.OpenerTime = this.txtOpenerTime.Text;
            Algemeen.SettingsInstance.PushTime = this.txtPushTime.Text;
            Algemeen.SettingsInstance.TimeOut = this.txtTimeOut.Text;
            Algemeen.SettingsInstance.DayNight = this.comboDayNight.SelectedIndex;
            Algemeen.SettingsInstance.AnswerCall = this.comboAnswerCall.SelectedIndex;
            // SelectedItem is one of the ComboDTMF strings, so the stored code is that text.
            Algemeen.SettingsInstance.DoorOpenerCode = this.comboDooropenerCode.SelectedItem.ToString();
            Algemeen.SettingsInstance.DisconnectCode = this.comboDisconnectCode.SelectedItem.ToString();
            Algemeen.SettingsInstance.ProgressTime = int.Parse(this.txtProgressTime.Text);
            Algemeen.SettingsInstance.ForceLteCall = this.comboNetworkSelection.SelectedIndex;
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching SettingsInstance, so every edit is discarded.
            base.Close();
        }

        public void KeyPressHandler(object sender, KeyPressEventArgs e)
        {
            // Digits and control characters such as Backspace pass all four tests and are
            // accepted. '*' counts as punctuation, so it is blocked except in txtGSMPincode. Enter
            // ('\r') is whitespace and is swallowed here, while KeyDown turns it into Tab.
            if ((char.IsLetter(e.KeyChar) || char.IsSymbol(e.KeyChar)) || (char.IsWhiteSpace(e.KeyChar) || char.IsPunctuation(e.KeyChar)))
            {
                TextBox textBox = (TextBox)sender;
                if ((textBox.Name != "txtGSMPincode") || (e.KeyChar != '*'))
                {
                    e.Handled = true;
                }
            }
        }

        private void KeyDownHandler(object sender, KeyEventArgs e)
        {
            // Pastes are reduced to their digits, so '*' is stripped even in the SIM pincode box.
            if (e.Control && (e.KeyCode == Keys.V))
            {
                string clipboardText = Clipboard.GetText();
                string digits = "";
                for (int i = 0; i < clipboardText.Length; i++)
                {
                    if (char.IsDigit(clipboardText[i]))
                    {
                        digits = digits + clipboardText[i].ToString();
                    }
                }
                // An all-digit clipboard, including an empty one, takes the normal paste path,
                // where the TextBox applies MaxLength itself.
                if (digits != clipboardText)
                {
                    e.SuppressKeyPress = true;
                    TextBox textBox = (TextBox)sender;
                    int selectionStart = textBox.SelectionStart;
                    string newText = textBox.Text;
                    // The selection is replaced by the digits and the result is cut to MaxLength.
                    // Example: the text is "12" with the caret at 1, and the clipboard holds
                    // "3-4", giving digits "34" and "1342". With MaxLength 2 the result becomes
                    // "13".
                    newText = newText.Remove(textBox.SelectionStart, textBox.SelectionLength);
                    newText = newText.Insert(textBox.SelectionStart, digits);
                    if (newText.Length > textBox.MaxLength)
                    {
                        newText = newText.Substring(0, textBox.MaxLength);
                    }
                    textBox.Text = newText;
                    textBox.SelectionStart = selectionStart + digits.Length;
                }
                else
                {
                    e.SuppressKeyPress = false;
                }
            }
            // Enter moves focus to the next control in tab order, which fires Leave and its checks
            // on the box just left.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        public void Textbox_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // The rules depend on the Name strings set in InitializeComponent; renaming a control
            // changes which rule it gets.
            if (textBox.Name != "txtGSMPincode")
            {
                if (textBox.Name == "txtPincode")
                {
                    // KeyPress admits only digits here, so exactly 4 characters means four digits.
                    if (textBox.Text.Length != 4)
                    {
                        MessageBox.Show("Please enter a 4-digit pincode.");
                        // Focus puts the caret back into the box so the value can be corrected.
                        textBox.Focus();
                    }
                }
                else if (textBox.Name == "txtProgressTime")
                {
                    if (textBox.Text == "")
                    {
                        MessageBox.Show("Please enter a value between 0 and 99.");
                        textBox.Focus();
                    }
                }
                else if (textBox.Text == "")
                {
                    MessageBox.Show("Please enter 1 digit.");
                    textBox.Focus();
                }
            }
            else
            {
                // The SIM pincode may be empty; otherwise it must be exactly 4 characters.
                if ((textBox.Text.Length != 4) && (textBox.Text.Length != 0))
                {
                    MessageBox.Show("Please enter a 4-digit pincode, or empty value.");
                    textBox.Focus();
                    return;
                }
                // A valid code is all digits or all stars: "1234" and "****" pass, while "12*4"
                // sets both flags and is rejected.
                bool hasDigit = false;
                bool hasStar = false;
                string text = textBox.Text;
                for (int i = 0; i < text.Length; i++)
                {
                    char ch = text[i];
                    if (char.IsDigit(ch))
                    {
                        hasDigit = true;
                    }
                    else if (ch == '*')
                    {
                        hasStar = true;
                    }
                }
                if (hasDigit)
                {
                    if (hasStar)
                    {
                        MessageBox.Show("The SIM Pincode can't be a combination of digits and *.");
                        textBox.Focus();
                    }
                }
            }
        }

        private void Combobox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is swallowed, so a combo changes only by picking from the
            // list. Arrow keys raise KeyDown, not KeyPress, and still work.
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(), not from a
            // finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires their handlers. TabIndex sets the path that
        /// Enter-to-Tab follows: SIM Pincode 3, Dial-in 4, Pulse 5, Direct 6, Opener 7, Push 8,
        /// Time Out 9, the combos 10 to 14, Progress 15, then Network Selection 60.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.comboNetworkSelection = new ComboBox();
            this.label14 = new Label();
            this.label13 = new Label();
            this.comboDisconnectCode = new ComboBox();
            this.label12 = new Label();
            this.comboDooropenerCode = new ComboBox();
            this.label6 = new Label();
            this.txtPulsTime = new TextBox();
            this.comboAutoDisconnect = new ComboBox();
            this.label11 = new Label();
            this.label10 = new Label();
            this.txtProgressTime = new TextBox();
            this.comboAnswerCall = new ComboBox();
            this.label9 = new Label();
            this.txtGSMPincode = new TextBox();
            this.label8 = new Label();
            this.txtPushTime = new TextBox();
            this.label7 = new Label();
            this.comboDayNight = new ComboBox();
            this.label2 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.txtTimeOut = new TextBox();
            this.txtOpenerTime = new TextBox();
            this.label3 = new Label();
            this.comboDirectConnection = new ComboBox();
            this.txtPincode = new TextBox();
            this.label1 = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.comboNetworkSelection);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.comboDisconnectCode);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.comboDooropenerCode);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtPulsTime);
            this.groupBox1.Controls.Add(this.comboAutoDisconnect);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtProgressTime);
            this.groupBox1.Controls.Add(this.comboAnswerCall);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtGSMPincode);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtPushTime);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.comboDayNight);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtTimeOut);
            this.groupBox1.Controls.Add(this.txtOpenerTime);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboDirectConnection);
            this.groupBox1.Controls.Add(this.txtPincode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(455, 233);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Basic Settings";
            this.comboNetworkSelection.FormattingEnabled = true;
            this.comboNetworkSelection.Location = new Point(370, 192);
            this.comboNetworkSelection.Name = "comboForceLteCall";
            this.comboNetworkSelection.Size = new Size(65, 21);
            this.comboNetworkSelection.TabIndex = 60;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(252, 195);
            this.label14.Name = "label14";
            this.label14.Size = new Size(94, 13);
            this.label14.TabIndex = 61;
            this.label14.Text = "Network Selection";
            this.label13.AutoSize = true;
            this.label13.Location = new Point(252, 143);
            this.label13.Name = "label13";
            this.label13.Size = new Size(89, 13);
            this.label13.TabIndex = 59;
            this.label13.Text = "Disconnect Code";
            this.comboDisconnectCode.FormattingEnabled = true;
            this.comboDisconnectCode.Location = new Point(370, 140);
            this.comboDisconnectCode.Name = "comboDisconnectCode";
            this.comboDisconnectCode.Size = new Size(65, 21);
            this.comboDisconnectCode.TabIndex = 14;
            this.comboDisconnectCode.KeyPress += new KeyPressEventHandler(this.Combobox_KeyPress);
            this.label12.AutoSize = true;
            this.label12.Location = new Point(252, 117);
            this.label12.Name = "label12";
            this.label12.Size = new Size(96, 13);
            this.label12.TabIndex = 57;
            this.label12.Text = "Door Opener Code";
            this.comboDooropenerCode.FormattingEnabled = true;
            this.comboDooropenerCode.Location = new Point(370, 114);
            this.comboDooropenerCode.Name = "comboDooropenerCode";
            this.comboDooropenerCode.Size = new Size(65, 21);
            this.comboDooropenerCode.TabIndex = 13;
            this.comboDooropenerCode.KeyPress += new KeyPressEventHandler(this.Combobox_KeyPress);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(15, 89);
            this.label6.Name = "label6";
            this.label6.Size = new Size(59, 13);
            this.label6.TabIndex = 54;
            this.label6.Text = "Pulse Time";
            this.txtPulsTime.Location = new Point(153, 86);
            this.txtPulsTime.MaxLength = 1;
            this.txtPulsTime.Name = "txtPulsTime";
            this.txtPulsTime.Size = new Size(65, 20);
            this.txtPulsTime.TabIndex = 5;
            this.txtPulsTime.KeyDown += new KeyEventHandler(this.KeyDownHandler);
            this.txtPulsTime.KeyPress += new KeyPressEventHandler(this.KeyPressHandler);
            this.txtPulsTime.Leave += new EventHandler(this.Textbox_Leave);
            this.comboAutoDisconnect.FormattingEnabled = true;
            this.comboAutoDisconnect.Location = new Point(370, 61);
            this.comboAutoDisconnect.Name = "comboAutoDisconnect";
            this.comboAutoDisconnect.Size = new Size(65, 21);
            this.comboAutoDisconnect.TabIndex = 11;
            this.comboAutoDisconnect.KeyPress += new KeyPressEventHandler(this.Combobox_KeyPress);
            this.label11.AutoSize = true;
            this.label11.Location = new Point(252, 64);
            this.label11.Name = "label11";
            this.label11.Size = new Size(86, 13);
            this.label11.TabIndex = 52;
            this.label11.Text = "Auto Disconnect";
            this.label10.AutoSize = true;
            this.label10.Location = new Point(252, 169);
            this.label10.Name = "label10";
            this.label10.Size = new Size(74, 13);
            this.label10.TabIndex = 50;
            this.label10.Text = "Progress Time";
            this.txtProgressTime.Location = new Point(370, 166);
            this.txtProgressTime.MaxLength = 2;
            this.txtProgressTime.Name = "txtProgressTime";
            this.txtProgressTime.Size = new Size(65, 20);
            this.txtProgressTime.TabIndex = 15;
            this.txtProgressTime.KeyDown += new KeyEventHandler(this.KeyDownHandler);
            this.txtProgressTime.KeyPress += new KeyPressEventHandler(this.KeyPressHandler);
            this.txtProgressTime.Leave += new EventHandler(this.Textbox_Leave);
            this.comboAnswerCall.FormattingEnabled = true;
            this.comboAnswerCall.Location = new Point(370, 34);
            this.comboAnswerCall.Name = "comboAnswerCall";
            this.comboAnswerCall.Size = new Size(65, 21);
            this.comboAnswerCall.TabIndex = 10;
            this.comboAnswerCall.KeyPress += new KeyPressEventHandler(this.Combobox_KeyPress);
            this.label9.AutoSize = true;
            this.label9.Location = new Point(252, 37);
            this.label9.Name = "label9";
            this.label9.Size = new Size(62, 13);
            this.label9.TabIndex = 49;
            this.label9.Text = "Answer Call";
            this.txtGSMPincode.Location = new Point(153, 34);
            this.txtGSMPincode.MaxLength = 4;
            this.txtGSMPincode.Name = "txtGSMPincode";
            this.txtGSMPincode.Size = new Size(65, 20);
            this.txtGSMPincode.TabIndex = 3;
            this.txtGSMPincode.KeyDown += new KeyEventHandler(this.KeyDownHandler);
            this.txtGSMPincode.KeyPress += new KeyPressEventHandler(this.KeyPressHandler);
            this.txtGSMPincode.Leave += new EventHandler(this.Textbox_Leave);
            this.label8.AutoSize = true;
            this.label8.Location = new Point(15, 37);
            this.label8.Name = "label8";
            this.label8.Size = new Size(68, 13);
            this.label8.TabIndex = 46;
            this.label8.Text = "SIM Pincode";
            this.txtPushTime.Location = new Point(153, 166);
            this.txtPushTime.MaxLength = 1;
            this.txtPushTime.Name = "txtPushTime";
            this.txtPushTime.Size = new Size(65, 20);
            this.txtPushTime.TabIndex = 8;
            this.txtPushTime.KeyDown += new KeyEventHandler(this.KeyDownHandler);
            this.txtPushTime.KeyPress += new KeyPressEventHandler(this.KeyPressHandler);
            this.txtPushTime.Leave += new EventHandler(this.Textbox_Leave);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(15, 169);
            this.label7.Name = "label7";
            this.label7.Size = new Size(57, 13);
            this.label7.TabIndex = 32;
            this.label7.Text = "Push Time";
            this.comboDayNight.FormattingEnabled = true;
            this.comboDayNight.Location = new Point(370, 87);
            this.comboDayNight.Name = "comboDayNight";
            this.comboDayNight.Size = new Size(65, 21);
            this.comboDayNight.TabIndex = 12;
            this.comboDayNight.KeyPress += new KeyPressEventHandler(this.Combobox_KeyPress);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(252, 90);
            this.label2.Name = "label2";
            this.label2.Size = new Size(62, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "Day / Night";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(15, 195);
            this.label5.Name = "label5";
            this.label5.Size = new Size(50, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Time Out";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(15, 142);
            this.label4.Name = "label4";
            this.label4.Size = new Size(68, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Opener Time";
            this.txtTimeOut.Location = new Point(153, 192);
            this.txtTimeOut.MaxLength = 1;
            this.txtTimeOut.Name = "txtTimeOut";
            this.txtTimeOut.Size = new Size(65, 20);
            this.txtTimeOut.TabIndex = 9;
            this.txtTimeOut.KeyDown += new KeyEventHandler(this.KeyDownHandler);
            this.txtTimeOut.KeyPress += new KeyPressEventHandler(this.KeyPressHandler);
            this.txtTimeOut.Leave += new EventHandler(this.Textbox_Leave);
            this.txtOpenerTime.Location = new Point(153, 139);
            this.txtOpenerTime.MaxLength = 1;
            this.txtOpenerTime.Name = "txtOpenerTime";
            this.txtOpenerTime.Size = new Size(65, 20);
            this.txtOpenerTime.TabIndex = 7;
            this.txtOpenerTime.KeyDown += new KeyEventHandler(this.KeyDownHandler);
            this.txtOpenerTime.KeyPress += new KeyPressEventHandler(this.KeyPressHandler);
            this.txtOpenerTime.Leave += new EventHandler(this.Textbox_Leave);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(15, 116);
            this.label3.Name = "label3";
            this.label3.Size = new Size(92, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Direct Connection";
            this.comboDirectConnection.FormattingEnabled = true;
            this.comboDirectConnection.Location = new Point(153, 113);
            this.comboDirectConnection.Name = "comboDirectConnection";
            this.comboDirectConnection.Size = new Size(65, 21);
            this.comboDirectConnection.TabIndex = 6;
            this.comboDirectConnection.KeyPress += new KeyPressEventHandler(this.Combobox_KeyPress);
            this.txtPincode.Location = new Point(153, 60);
            this.txtPincode.MaxLength = 4;
            this.txtPincode.Name = "txtPincode";
            this.txtPincode.Size = new Size(65, 20);
            this.txtPincode.TabIndex = 4;
            this.txtPincode.KeyDown += new KeyEventHandler(this.KeyDownHandler);
            this.txtPincode.KeyPress += new KeyPressEventHandler(this.KeyPressHandler);
            this.txtPincode.Leave += new EventHandler(this.Textbox_Leave);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 63);
            this.label1.Name = "label1";
            this.label1.Size = new Size(78, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Dial-in Pincode";
            this.btnCancel.Location = new Point(258, 269);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.Location = new Point(151, 269);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(482, 313);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.groupBox1);
            base.Name = "frmBasicSettings";
            this.Text = "Basic Settings";
            base.Load += new EventHandler(this.frmBasicSettings_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
