/*
 * Lets the user pick the serial port from COM1 to COM32 and preselects the stored one. OK stores
 * the port and marks the settings changed, while Cancel only closes.
 */
namespace IxvoZo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmChooseCommunication : Form
    {
        private GroupBox groupBox1;
        private Label label1;
        private ComboBox comboCOMPort;
        private Button btnOK;
        private Button btnCancel;

        public frmChooseCommunication()
        {
            this.InitializeComponent();
            this.Icon = Properties.Resources.Logo_RenvoVio;
            for (int i = 1; i <= 32; i++)
            {
                this.comboCOMPort.Items.Add(string.Format("COM{0}", i));
            }
            // Port 0 (none chosen yet) selects nothing.
            this.comboCOMPort.SelectedIndex = Algemeen.SettingsInstance.COMPort - 1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Algemeen.InstellingenGewijzigd = true;
            // Item index 0 is COM1, so index 4 gives port 5, and no selection (-1) gives port 0.
            Algemeen.SettingsInstance.COMPort = this.comboCOMPort.SelectedIndex + 1;
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Combobox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every typed key, so the port can only be chosen from the list.
            e.Handled = true;
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.comboCOMPort = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboCOMPort);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(250, 70);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Choose Communication";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 33);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "USB COM-port";
            this.comboCOMPort.FormattingEnabled = true;
            this.comboCOMPort.Location = new Point(133, 30);
            this.comboCOMPort.Name = "comboCOMPort";
            this.comboCOMPort.Size = new Size(80, 21);
            this.comboCOMPort.TabIndex = 1;
            this.comboCOMPort.KeyPress += new KeyPressEventHandler(this.Combobox_KeyPress);
            this.btnOK.Location = new Point(53, 96);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(146, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(274, 132);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "frmChooseCommunication";
            this.Text = "Choose Communication";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
