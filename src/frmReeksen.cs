/*
 * A modal dialog for the eight call sequences, with four number choices per row, placed by the
 * control array in the two group boxes. The combos offer the current telephone numbers. OK marks
 * the settings changed and has the control array write the choices back, while Cancel stores
 * nothing.
 */
namespace IxvoZo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Call sequences: per row four positions, each one of the telephone numbers or none.
    /// </summary>
    public class frmReeksen : Form
    {
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button btnOK;
        private Button btnCancel;
        private ControlArray MyControlArray;

        public frmReeksen()
        {
            this.InitializeComponent();
            this.Icon = Properties.Resources.Logo_RenvoVio;
            // The combos offer the telephone numbers as they are now.
            Algemeen.UpdateTelefoonnummersCombo();
            this.MyControlArray = new ControlArray(this.groupBox1, this.groupBox2, 8);
            for (int i = 1; i <= 8; i++)
            {
                // Row i gets four combos; the tests find them in row order, so combo 4 × row +
                // position maps to Reeksen[row][position].
                this.MyControlArray.AddNewComboboxReeksForm(i, 4);
            }
            // "1x 1B (4dk)" in Service Options: the doorphone has four push buttons.
            this.MyControlArray.UpdateEnabledStates(Algemeen.SettingsInstance.DoorphoneVersion == 2);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Algemeen.InstellingenGewijzigd = true;
            // The flag is set on every OK, even when nothing was edited.
            this.MyControlArray.SaveReeksen();
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(375, 150);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Button 1";
            this.groupBox2.Location = new Point(12, 172);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(375, 150);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Button 2";
            this.btnOK.Location = new Point(115, 336);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(208, 336);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(399, 372);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "frmReeksen";
            this.Text = "Call Sequences";
            base.ResumeLayout(false);
        }
    }
}
