using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace IxvoZo
{
    public partial class frmServiceOptions : Form
    {
        #region Windows Form Designer generated code

        private HelpProvider hlpProvider;
        private System.ComponentModel.IContainer components;
        private string[] ComboOnOff = new string[2];       //Voor aan/uit-instellingen
        private string[] ComboDTMF = new string[12];       //Voor DTMF-setting
        private string[] ComboVersion = new string[3];     //Voor Doorphone-versie

        public frmServiceOptions()
        {
            InitializeComponent();
            CreateHelpProvider();
            this.Icon = Properties.Resources.Logo_RenvoVio;
        }

        private void frmServiceOptions_Load(object sender, EventArgs e)
        {
            ComboOnOff = new string[] { "Off", "On" };
            ComboDTMF = new string[] { "0","1","2", "3", "4", "5", "6", "7", "8", "9", "*", "#" };
            ComboVersion = new string[] { "Default", "2x 1A (2dk)", "1x 1B (4dk)" };

            //Gegevens binden aan comboboxen
            this.comboASNVersion.DataSource = ComboOnOff;
            this.comboASNVersion.BindingContext = new BindingContext();

            this.comboDoorphoneVersion.DataSource = ComboVersion;
            this.comboDoorphoneVersion.BindingContext = new BindingContext();

            this.comboOnePost.DataSource = ComboOnOff;
            this.comboOnePost.BindingContext = new BindingContext();

            this.comboASNVersion.SelectedIndex = Algemeen.SettingsInstance.ASNVersion;
            this.comboDoorphoneVersion.SelectedIndex = Algemeen.SettingsInstance.DoorphoneVersion;
            this.comboOnePost.SelectedIndex = Algemeen.SettingsInstance.OnePost;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Algemeen.InstellingenGewijzigd = true;
            Algemeen.SettingsInstance.ASNVersion = this.comboASNVersion.SelectedIndex;
            Algemeen.SettingsInstance.DoorphoneVersion = this.comboDoorphoneVersion.SelectedIndex;
            Algemeen.SettingsInstance.OnePost = this.comboOnePost.SelectedIndex;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Eenvoudige eventhandlers voor invoer-textboxen + Copy/Paste

        public void KeyPressHandler(object sender, KeyPressEventArgs e)
        {
            if (char.IsLetter(e.KeyChar) || char.IsSymbol(e.KeyChar) || char.IsWhiteSpace(e.KeyChar) || char.IsPunctuation(e.KeyChar))		//Alle letters en speciale tekens blokkeren
            {
                e.Handled = true;	//We staan geen letters, symbolen of spaties toe
            };
        }

         private void KeyDownHandler(object sender, KeyEventArgs e)
		{
			//Toestemming voor copy/paste...
			if (e.Control & (e.KeyCode == Keys.V))			//CTRL-V
			{
				//Eerst kijken of wat je wilt plakken wel goed is. Onze Paste filtert letters en speciale tekens uit...
				string ClipBoard = Clipboard.GetText();
				string fltClipBoard = "";					//Gefilterde Clipboard waarden
				for(int i=0; i < ClipBoard.Length; i++)
				{
					if (char.IsDigit(ClipBoard[i])) { fltClipBoard += ClipBoard[i]; }
				}

				if (fltClipBoard != ClipBoard)
				{
					//Dan een aangepaste Paste-procedure...
					e.SuppressKeyPress = true;

                    TextBox thisTextBox = (TextBox)sender;
					int cursorPos = thisTextBox.SelectionStart;			//Om later de positie van de 'cursor' terug te kunnen plaatsen...

					string text = thisTextBox.Text;
					text = text.Remove(thisTextBox.SelectionStart, thisTextBox.SelectionLength);
					text = text.Insert(thisTextBox.SelectionStart, fltClipBoard);
					if (text.Length > thisTextBox.MaxLength) { text = text.Substring(0, thisTextBox.MaxLength); }	//met substring 'knippen'...
					thisTextBox.Text = text;
					thisTextBox.SelectionStart = cursorPos + fltClipBoard.Length;		//Cursor er achter zetten. als je de tekst inplakt...
				}
				else
				{
					e.SuppressKeyPress = false;
				}
			}
			
			//Noodgreep om enter-knop bruikbaar te maken
			if (e.KeyCode == Keys.Return)
			{
				SendKeys.Send("{TAB}");
			}
		}

        public void Textbox_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;

            if (textBox.Text == "") 
            {
                MessageBox.Show("Please enter 1 digit.");
                textBox.Focus(); 
            }
        }

        private void Combobox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        #endregion // Eenvoudige eventhandlers voor invoer-textboxen

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboOnePost = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboASNVersion = new System.Windows.Forms.ComboBox();
            this.comboDoorphoneVersion = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(252, 162);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(145, 162);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboOnePost);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboASNVersion);
            this.groupBox1.Controls.Add(this.comboDoorphoneVersion);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(445, 133);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Service Options";
            // 
            // comboOnePost
            // 
            this.comboOnePost.FormattingEnabled = true;
            this.comboOnePost.Location = new System.Drawing.Point(133, 86);
            this.comboOnePost.Name = "comboOnePost";
            this.comboOnePost.Size = new System.Drawing.Size(65, 21);
            this.comboOnePost.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "One Doorpost";
            // 
            // comboASNVersion
            // 
            this.comboASNVersion.FormattingEnabled = true;
            this.comboASNVersion.Location = new System.Drawing.Point(133, 33);
            this.comboASNVersion.Name = "comboASNVersion";
            this.comboASNVersion.Size = new System.Drawing.Size(65, 21);
            this.comboASNVersion.TabIndex = 5;
            this.comboASNVersion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Combobox_KeyPress);
            // 
            // comboDoorphoneVersion
            // 
            this.comboDoorphoneVersion.FormattingEnabled = true;
            this.comboDoorphoneVersion.Location = new System.Drawing.Point(133, 60);
            this.comboDoorphoneVersion.Name = "comboDoorphoneVersion";
            this.comboDoorphoneVersion.Size = new System.Drawing.Size(65, 21);
            this.comboDoorphoneVersion.TabIndex = 7;
            this.comboDoorphoneVersion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Combobox_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(17, 63);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(97, 13);
            this.label14.TabIndex = 24;
            this.label14.Text = "Doorphone version";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(17, 36);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(67, 13);
            this.label17.TabIndex = 18;
            this.label17.Text = "ASN Version";
            // 
            // frmServiceOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 210);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmServiceOptions";
            this.Text = "Service Options";
            this.Load += new System.EventHandler(this.frmServiceOptions_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboDoorphoneVersion;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox comboASNVersion;
        private System.Windows.Forms.ComboBox comboOnePost;
        private System.Windows.Forms.Label label1;

        #endregion

        private void CreateHelpProvider()
        {
            hlpProvider = new HelpProvider();
            hlpProvider.HelpNamespace = "Interface Type 6.chm";
            hlpProvider.SetShowHelp(this, true);
            hlpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            hlpProvider.SetHelpKeyword(this, "html\\serviceoptions.htm");

            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }
    }
}
