using System.Windows.Forms;

namespace IxvoZo
{
    public partial class frmCommunicationProcess : Form
    {
        #region Fields, Properties

        private bool Read;
        private HelpProvider hlpProvider;
        private string[] ProgramStrings = new string[1];	//Ter voorkoming dat we null Arrays hebben...
        private System.Windows.Forms.Timer SecondeTimer = new Timer();
        private System.Windows.Forms.Timer StartAfterOpeningForm = new Timer();
        public System.Windows.Forms.Timer WaitBeforeNextItem = new Timer();
        #endregion  // Fields, Properties

        #region Constructor

        public frmCommunicationProcess(string _ReadWrite)
        {
            InitializeComponent();
            if (_ReadWrite=="Read")
            {
                Read = true;
            }
            else
            {
                Read = false;
            }

            CreateHelpProvider();
            this.Icon = Properties.Resources.Logo_RenvoVio;
        }

        #endregion // Constructor

        //#########################################################################################

        #region Windows Form Designer generated code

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
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblCaption = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblProcess = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(39, 116);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(260, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new System.Drawing.Point(39, 97);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(143, 13);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "Read/write data, please wait";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(131, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblProcess
            // 
            this.lblProcess.AutoSize = true;
            this.lblProcess.Location = new System.Drawing.Point(39, 146);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(141, 13);
            this.lblProcess.TabIndex = 4;
            this.lblProcess.Text = "Transferred 0% in 0 seconds";
            // 
            // frmCommunicationProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 262);
            this.Controls.Add(this.lblProcess);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.progressBar1);
            this.Name = "frmCommunicationProcess";
            this.Text = "frmCommunicationProcess read/write data";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCommunicationProcess_FormClosing);
            this.Load += new System.EventHandler(this.frmCommunicationProcess_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void CreateHelpProvider()
        {
            hlpProvider = new HelpProvider();
            hlpProvider.HelpNamespace = "Interface Type 6.chm";
            hlpProvider.SetShowHelp(this, true);
            hlpProvider.SetHelpNavigator(this,HelpNavigator.Topic);
            if (Read) { hlpProvider.SetHelpKeyword(this, "html\\readdata.htm"); }
            else { hlpProvider.SetHelpKeyword(this, "html\\writedata.htm"); }

            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblProcess;

        #endregion // Windows Form Designer generated code
    }
    //#########################################################################################
}  // end namespace
