/*
 * The main window. Its menus and toolbar forward the file actions to File, open each settings
 * dialog modally over it, and start a read or write transfer through frmCommunicationProcess.
 * Every handler builds a new dialog instance, so no control state carries over from one opening to
 * the next. The title shows the application name and version.
 */
namespace IxvoZo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmMain : Form
    {
        private MenuStrip menuStrip1;
        private ToolStrip toolStrip1;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem menuNew;
        private ToolStripMenuItem menuOpen;
        private ToolStripMenuItem menuSave;
        private ToolStripMenuItem menuSaveAs;
        private ToolStripMenuItem menuSettings;
        private ToolStripMenuItem menuBasicSettings;
        private ToolStripMenuItem menuTelephoneNumbers;
        private ToolStripMenuItem menuCallSequences;
        private ToolStripMenuItem menuClipOptions;
        private ToolStripMenuItem menuServiceOptions;
        private ToolStripMenuItem menuCommunication;
        private ToolStripMenuItem menuChooseCommunication;
        private ToolStripMenuItem menuRead;
        private ToolStripMenuItem menuWrite;

        public frmMain()
        {
            this.InitializeComponent();
            this.Icon = Properties.Resources.Logo_RenvoVio;
            this.Text = string.Format("{0} {1}", Algemeen.ApplicatieNaam, Algemeen.Versie);
        }

        /// <summary>
        /// New, Open, Save and Save As only forward to the matching methods of File.
        /// </summary>
        private void New_Click(object sender, EventArgs e) { File.FileNew(); }
        private void Open_Click(object sender, EventArgs e) { File.FileOpen(); }
        private void Save_Click(object sender, EventArgs e) { File.FileSave(); }
        private void SaveAs_Click(object sender, EventArgs e) { File.FileSaveAs(); }
        private void ChooseCommunication_Click(object sender, EventArgs e) { new frmChooseCommunication().ShowDialog(this); }
        /// <summary>
        /// Read and Write open the same transfer dialog, told apart only by the string passed in.
        /// </summary>
        private void Read_Click(object sender, EventArgs e) { new frmCommunicationProcess("Read").ShowDialog(this); }
        private void Write_Click(object sender, EventArgs e) { new frmCommunicationProcess("Write").ShowDialog(this); }
        private void BasicSettings_Click(object sender, EventArgs e) { new frmBasicSettings().ShowDialog(this); }
        private void TelephoneNumbers_Click(object sender, EventArgs e) { new frmTelephoneNumbers().ShowDialog(this); }
        private void CallSequences_Click(object sender, EventArgs e) { new frmReeksen().ShowDialog(this); }
        private void ClipOptions_Click(object sender, EventArgs e) { new frmClipOptions().ShowDialog(this); }
        private void ServiceOptions_Click(object sender, EventArgs e) { new frmServiceOptions().ShowDialog(this); }

        /// <summary>
        /// Menus are built with ToolStripMenuItem constructors that take either text, image and
        /// click handler, or text, image and sub-items. The toolbar buttons reuse the same
        /// handlers, so a button and its menu item behave alike.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.toolStrip1 = new ToolStrip();
            this.menuNew = new ToolStripMenuItem("&New", Properties.Resources._16x16_New, this.New_Click);
            this.menuOpen = new ToolStripMenuItem("&Open...", Properties.Resources._16x16_Open, this.Open_Click);
            this.menuSave = new ToolStripMenuItem("&Save", Properties.Resources._16x16_Save, this.Save_Click);
            this.menuSaveAs = new ToolStripMenuItem("Save &As...", Properties.Resources._16x16_SaveAs, this.SaveAs_Click);
            this.menuFile = new ToolStripMenuItem("&File", null, this.menuNew, this.menuOpen, this.menuSave, this.menuSaveAs);
            this.menuBasicSettings = new ToolStripMenuItem("&Basic Settings", Properties.Resources._16x16_Settings, this.BasicSettings_Click);
            this.menuTelephoneNumbers = new ToolStripMenuItem("&Telephone Numbers", null, this.TelephoneNumbers_Click);
            this.menuCallSequences = new ToolStripMenuItem("Call Se&quences", null, this.CallSequences_Click);
            this.menuClipOptions = new ToolStripMenuItem("&CLIP Options", null, this.ClipOptions_Click);
            this.menuServiceOptions = new ToolStripMenuItem("S&ervice Options", null, this.ServiceOptions_Click);
            this.menuSettings = new ToolStripMenuItem("&Settings", null, this.menuBasicSettings, this.menuTelephoneNumbers, this.menuCallSequences, this.menuClipOptions, this.menuServiceOptions);
            this.menuChooseCommunication = new ToolStripMenuItem("C&hoose Communication", null, this.ChooseCommunication_Click);
            this.menuRead = new ToolStripMenuItem("&Read from device", Properties.Resources._16x16_Read, this.Read_Click);
            this.menuWrite = new ToolStripMenuItem("&Write to device", Properties.Resources._16x16_Write, this.Write_Click);
            this.menuCommunication = new ToolStripMenuItem("&Communication", null, this.menuChooseCommunication, this.menuRead, this.menuWrite);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.menuFile, this.menuSettings, this.menuCommunication });
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                new ToolStripButton("New", Properties.Resources._16x16_New, this.New_Click),
                new ToolStripButton("Open", Properties.Resources._16x16_Open, this.Open_Click),
                new ToolStripButton("Save", Properties.Resources._16x16_Save, this.Save_Click),
                new ToolStripButton("Save As", Properties.Resources._16x16_SaveAs, this.SaveAs_Click),
                new ToolStripSeparator(),
                new ToolStripButton("Basic Settings", Properties.Resources._16x16_Settings, this.BasicSettings_Click),
                new ToolStripSeparator(),
                new ToolStripButton("Read", Properties.Resources._16x16_Read, this.Read_Click),
                new ToolStripButton("Write", Properties.Resources._16x16_Write, this.Write_Click) });
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.BG202105;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(600, 400);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.menuStrip1);
            base.MainMenuStrip = this.menuStrip1;
            base.Name = "frmMain";
            base.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
