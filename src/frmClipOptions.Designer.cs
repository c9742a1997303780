namespace IxvoZo
{
    partial class frmClipOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox comboClipWithConf;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboClipFunction;
        private System.Windows.Forms.ComboBox comboClipPincode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboClipWithoutConf;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxClipNumbers;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.comboClipWithConf = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboClipFunction = new System.Windows.Forms.ComboBox();
            this.comboClipPincode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboClipWithoutConf = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBoxClipNumbers = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(143, 352);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // comboClipWithConf
            // 
            this.comboClipWithConf.FormattingEnabled = true;
            this.comboClipWithConf.Location = new System.Drawing.Point(197, 89);
            this.comboClipWithConf.Name = "comboClipWithConf";
            this.comboClipWithConf.Size = new System.Drawing.Size(65, 21);
            this.comboClipWithConf.TabIndex = 48;
            this.comboClipWithConf.SelectedIndexChanged += new System.EventHandler(this.comboClipWithConf_SelectedIndexChanged);
            this.comboClipWithConf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownHandler);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 92);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(164, 13);
            this.label9.TabIndex = 49;
            this.label9.Text = "CLIP as Opener with confirmation";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = "CLIP Functionality";
            // 
            // comboClipFunction
            // 
            this.comboClipFunction.FormattingEnabled = true;
            this.comboClipFunction.Location = new System.Drawing.Point(197, 35);
            this.comboClipFunction.Name = "comboClipFunction";
            this.comboClipFunction.Size = new System.Drawing.Size(65, 21);
            this.comboClipFunction.TabIndex = 21;
            // 
            // comboClipPincode
            // 
            this.comboClipPincode.FormattingEnabled = true;
            this.comboClipPincode.Location = new System.Drawing.Point(197, 116);
            this.comboClipPincode.Name = "comboClipPincode";
            this.comboClipPincode.Size = new System.Drawing.Size(65, 21);
            this.comboClipPincode.TabIndex = 27;
            this.comboClipPincode.SelectedIndexChanged += new System.EventHandler(this.comboClipPincode_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 119);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "CLIP as Pincode";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(179, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "CLIP as Opener without confirmation";
            // 
            // comboClipWithoutConf
            // 
            this.comboClipWithoutConf.FormattingEnabled = true;
            this.comboClipWithoutConf.Location = new System.Drawing.Point(197, 62);
            this.comboClipWithoutConf.Name = "comboClipWithoutConf";
            this.comboClipWithoutConf.Size = new System.Drawing.Size(65, 21);
            this.comboClipWithoutConf.TabIndex = 22;
            this.comboClipWithoutConf.SelectedIndexChanged += new System.EventHandler(this.comboClipWithoutConf_SelectedIndexChanged);
            this.comboClipWithoutConf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownHandler);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(250, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboClipWithConf);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.comboClipFunction);
            this.groupBox1.Controls.Add(this.comboClipPincode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboClipWithoutConf);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(445, 157);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CLIP Options";
            // 
            // groupBoxClipNumbers
            // 
            this.groupBoxClipNumbers.Location = new System.Drawing.Point(12, 189);
            this.groupBoxClipNumbers.Name = "groupBoxClipNumbers";
            this.groupBoxClipNumbers.Size = new System.Drawing.Size(445, 157);
            this.groupBoxClipNumbers.TabIndex = 6;
            this.groupBoxClipNumbers.TabStop = false;
            this.groupBoxClipNumbers.Text = "CLIP Numbers(*)";
            // 
            // frmClipOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 399);
            this.Controls.Add(this.groupBoxClipNumbers);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmClipOptions";
            this.Text = "CLIP Options";
            this.Load += new System.EventHandler(this.frmClipOptions_load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
