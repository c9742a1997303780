/*
 * A modal dialog whose eight text boxes, built by the control array in its group box, show the
 * current telephone numbers. OK marks the settings changed and stores every box, and Cancel leaves
 * the settings as they were.
 */
namespace IxvoZo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmTelephoneNumbers : Form
    {
        private GroupBox groupBoxTelephoneNumbers;
        private Button btnOK;
        private Button btnCancel;
        private ControlArray MyControlArray;

        public frmTelephoneNumbers()
        {
            this.InitializeComponent();
            this.Icon = Properties.Resources.Logo_RenvoVio;
            this.MyControlArray = new ControlArray(this.groupBoxTelephoneNumbers, 8);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Algemeen.InstellingenGewijzigd = true;
            this.MyControlArray.SaveTelefoonnummers();
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.groupBoxTelephoneNumbers = new GroupBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.groupBoxTelephoneNumbers.Location = new Point(12, 12);
            this.groupBoxTelephoneNumbers.Name = "groupBoxTelephoneNumbers";
            this.groupBoxTelephoneNumbers.Size = new Size(318, 150);
            this.groupBoxTelephoneNumbers.TabIndex = 0;
            this.groupBoxTelephoneNumbers.TabStop = false;
            this.groupBoxTelephoneNumbers.Text = "Telephone Numbers";
            this.btnOK.Location = new Point(87, 176);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(180, 176);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(342, 214);
            base.Controls.Add(this.groupBoxTelephoneNumbers);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "frmTelephoneNumbers";
            this.Text = "Telephone Numbers";
            base.ResumeLayout(false);
        }
    }
}
