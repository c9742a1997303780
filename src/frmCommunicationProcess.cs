/*
 * Runs one read or write transfer with the device over the chosen COM port, with every step driven
 * by WinForms timers on the UI thread. Load checks the port and starts StartAfterOpeningForm,
 * which fires once and calls StartCommunication to connect and either send the read command or the
 * first program string. Later items are paced by WaitBeforeNextItem, which calls SendOK when
 * reading or SendNextProgramString when writing, and DataArrivalTimeOut steps ProgramIndex back or
 * forward and restarts that timer. The shared Cancel flag stops sending, and Tijdsduur, counted
 * each second, feeds the progress label.
 */
using System;
using System.Security.Principal;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace IxvoZo
{
	public partial class frmCommunicationProcess : Form
	{	
		#region Fields, Properties

		private IContainer components;
		/// <summary>
		/// Set by the Cancel button and by closing the form; the send methods and UpdateProcess
		/// check it before doing more.
		/// </summary>
		public bool Cancel;
		/// <summary>
		/// Position in the current transfer; UpdateProcess turns it into a percentage.
		/// </summary>
		public int ProgramIndex;
		/// <summary>
		/// Number of items in the transfer, the divisor base for the percentage.
		/// </summary>
		private int ProgressAantalRegels;
		/// <summary>
		/// Elapsed whole seconds, raised once per SecondeTimer tick.
		/// </summary>
		private int Tijdsduur;
		private Communication MyCommunication;
		#endregion  // Fields, Properties

		//#########################################################################################

		#region Eventhandlers

		void frmCommunicationProcess_Load(object sender, EventArgs e)
		{
            this.SecondeTimer.Tick += new System.EventHandler(this.SecondeTimer_Tick);
            this.SecondeTimer.Interval = 1000;
            this.StartAfterOpeningForm.Tick += new System.EventHandler(this.StartAfterOpeningForm_Tick);
            this.StartAfterOpeningForm.Interval = 500;
            this.WaitBeforeNextItem.Tick += new System.EventHandler(this.WaitBeforeNextItem_Tick);
            this.WaitBeforeNextItem.Interval = 10;

            this.lblCaption.Text = "Connecting, please wait";

            if (Read) { this.Text = string.Format("Reading data from the {0}", Algemeen.ApplicatieNaam); }
            else { this.Text = string.Format("Writing data to the {0}", Algemeen.ApplicatieNaam); }

            // A port of 0 means none was chosen, so the form closes before any timer starts.
            if (Algemeen.SettingsInstance.COMPort == 0)
            {
                MessageBox.Show("Please select USB COM-port in 'Choose Communication'.");
                this.Close();
                return;
            }

            // Connecting is deferred so the form can appear before the blocking connect runs.
            StartAfterOpeningForm.Start();
        }

        void frmCommunicationProcess_FormClosing(object sender, System.ComponentModel.CancelEventArgs cArgs)
        {
            // Setting Cancel first makes any pending SendNextProgramString or SendOK stop instead
            // of writing to a closed connection.
            Cancel = true;
            if (MyCommunication != null)
            {
                MyCommunication.Disconnect();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancel = true;
            // Only writing sends the escape; a read is stopped by SendOK withholding the next OK.
            // In both cases the next UpdateProcess sees Cancel and closes the form.
            if (!Read && MyCommunication != null) MyCommunication.Write(Algemeen.CommandoEscape);     //Een ESC (1Bh) teken uitsturen...
        }

        void SecondeTimer_Tick(object sender, EventArgs e)
        {
            //Per seconde updaten we de Progressbar

            Tijdsduur++;
            // Also runs after each written string, so progress moves both per item and per second.
            UpdateProcess();
        }

        void StartAfterOpeningForm_Tick(object sender, EventArgs e)
        {
            StartAfterOpeningForm.Stop();                       //Timer mag ook maar één keer afgaan...
            StartCommunication();
        }

        #endregion // Eventhandlers

        //#########################################################################################

        #region Methods

        public void UpdateProcess()
        {
            // Once the bar reaches 100 a late Cancel no longer shows the abort message.
            if (Cancel & (this.progressBar1.Value != 100))
            {
                this.SecondeTimer.Stop();
                MessageBox.Show(string.Format("Transfer aborted after {0} seconds", Tijdsduur));
                this.Close();
                return;
            }

            // Divides by count minus one so the last index gives 100%: with 51 items and
            // ProgramIndex 25, 2500 / 50 = 50%. Results outside 0 to 100 are clamped below.
            int Procent = (ProgramIndex * 100) / (ProgressAantalRegels - 1);
            if (Procent >= 0) { if (Procent > 100) { Procent = 100; } }
            else { Procent = 0; }

            this.progressBar1.Value = Procent;
            this.lblProcess.Text = string.Format("Transferred {0}% in {1} seconds", Procent, Tijdsduur);
        }

        public void ProgressComplete()
        {
            this.SecondeTimer.Stop();
            progressBar1.Value = 100;
            lblProcess.Text = string.Format("Transferred 100% in {0} seconds", Tijdsduur);
            lblCaption.Text = "Disconnecting";

            //Wat extra tijd geven voor afgaande communicatie
            for (int i=0; i<20; i++)
            { 
                // Twenty 50 ms sleeps give about one second, and DoEvents keeps the form
                // responsive meanwhile.
                Thread.Sleep(50);
                Application.DoEvents();
            }

            MyCommunication.Disconnect();
            lblCaption.Text = "Disconnected";

            string strTijdsduur = Tijdsduur.ToString();
            // A transfer shorter than one tick reports "< 1" rather than 0 seconds.
            if (Tijdsduur < 1) strTijdsduur = "< 1";
MessageBox.Show(string.Format("Transfer completed succesfully in {0} seconds", strTijdsduur));
            this.Close();
        }

        private void StartCommunication()
        {
            this.SecondeTimer.Start();

            bool IsConnected;
            // The form passes itself so the connection can report back to it.
            MyCommunication = new Communication(this, out IsConnected);

            if (IsConnected)
            {
                //Als we verbonden zijn, moeten we de modem wakker maken...
                MyCommunication.Write(Algemeen.CommandoWakkerMaken);
                // The wake-up's OK starts WaitBeforeNextItem; the first item is sent from here instead.
                WaitBeforeNextItem.Stop();
                System.Threading.Thread.Sleep(50);      //Geef em even de tijd om wakker te worden

                if (Read)
                {
                    this.lblCaption.Text = "Reading data, please wait";
                    ProgramIndex = 0;
                    ProgressAantalRegels = Algemeen.AantalProgramStrings;
                    MyCommunication.Write(Algemeen.CommandoUitlezen);
                }
                else
                {
                    this.lblCaption.Text = "Writing data, please wait";

                    // Built fresh from the current settings at each write, so later edits are
                    // included.
                    ProgramStrings = Algemeen.SettingsInstance.CreateProgramStrings();

                    ProgramIndex = 0;
                    // Counts empty entries too, so skipped entries still advance the percentage.
                    ProgressAantalRegels = ProgramStrings.Length;
                    SendNextProgramString();
                }
            }

            else
            {
                this.SecondeTimer.Stop();
                this.lblCaption.Text = "Unable to connect";

                bool AlAdmin;
                using (var identity = WindowsIdentity.GetCurrent())
                {
                    var wp = new WindowsPrincipal(identity);
                    // Only chooses which message is shown; non-admins also get a hint to run as
                    // administrator.
                    AlAdmin = wp.IsInRole(WindowsBuiltInRole.Administrator);
                }

                if (AlAdmin) { MessageBox.Show(string.Format("Unable to connect.\r\nMake sure the {0} is standby, connected with USB and select the correct COM-port.", Algemeen.ApplicatieNaam)); }
                else { MessageBox.Show(string.Format("Unable to connect.\r\nMake sure the {0} is standby, connected with USB and select the correct COM-port.\r\n\r\nIf this problem persists, please try running this application as administrator.", Algemeen.ApplicatieNaam)); }

                this.Close();
            }
        }

        void WaitBeforeNextItem_Tick(object sender, EventArgs e)
        {
            //Het versturen/ontvangen was te snel, dus even gewacht...
            WaitBeforeNextItem.Stop();

            // Both branches run after the short wait, so the next item never goes out directly
            // after the previous reply.
            if (Read) { SendOK(); }
            else { SendNextProgramString(); }
        }

        private void SendNextProgramString()
        {
            //We gaan de regels één voor één versturen...

            //Eerst lege regels overslaan, zodat de indexen overeen komen met die in de settings-tabelstructuur
            while ((ProgramIndex < ProgramStrings.Length) && (string.IsNullOrEmpty(ProgramStrings[ProgramIndex]))) 
            {
                // Empty entries are skipped without being sent, but ProgramIndex still passes them
                // so it keeps matching the settings table position.
                ProgramIndex ++;
            }

            //Dan de 'echte' data versturen...
            if ((ProgramIndex < ProgramStrings.Length) && (!Cancel))
            {
                MyCommunication.Write(ProgramStrings[ProgramIndex]);
                UpdateProcess();
                // Incremented after writing, so ProgramIndex points one past the string just sent.
                ProgramIndex ++;
            }
            else
            {
                // When cancelled, only the disconnect runs and no completion message appears.
                if (!Cancel) { ProgressComplete();}
                MyCommunication.Disconnect();
            }
        }

        private void SendOK()
        {
            //Bij uitlezen sturen we een OK, tenzij je cancelt...
            if (!Cancel)
            {
                // Each OK asks the device for the next item; without it the read stops.
                MyCommunication.Write(Algemeen.CommandoStuurOK);
            }
            else
            {
                MyCommunication.Disconnect();
            }
        }

        //............................................................................................
        //Data arrival time-outs

        public void DataArrivalTimeOut(string message, int NumberOfTimeOuts)
        { 
            //Noodgreep... Aan het einde van het lezen kwam er steeds een time-out...
            if (NumberOfTimeOuts <= 5)
            {
                // Up to five timeouts are retried; a sixth or later closes the form.
                if (ProgramIndex > 0)
                {
                    // Read is checked first because in read mode ProgramStrings holds one null
                    // entry. An entry containing "74*" at the current index is stepped over
                    // instead of resent, and the hide flag is set.
                    if (!Read && ProgramStrings[ProgramIndex].Contains("74*"))
                    {
                        ProgramIndex++;
                        WaitBeforeNextItem.Start();
                        Algemeen.BackwardsCompatibleHideForceLte = true;
                    }
                    else
                    {
                        // Steps back one item; in write mode that is the string just sent (sent
                        // index 7 leaves 8, back to 7), so it is sent again.
                        ProgramIndex--;
                        WaitBeforeNextItem.Start();
                    }
                }
                else
                {
                    // At index 0 only the first two timeouts are retried; later ones, or a
                    // negative index, end the transfer.
                    if ((ProgramIndex == 0) && (NumberOfTimeOuts < 3))
                    {
                        ProgramIndex--;
                        WaitBeforeNextItem.Start();
                    }
                    else
                    {
                        SecondeTimer.Stop();
                        MessageBox.Show(string.Format("Make sure the {0} is connected and standby.", Algemeen.ApplicatieNaam));  
                        this.Close();
                    }
                }
            }
            else
            {
                SecondeTimer.Stop();
                MessageBox.Show(string.Format("Connection timeout.\r\nMake sure the {0} is standby and connected with USB.", Algemeen.ApplicatieNaam));
                this.Close();
            }
        }
        #endregion // Methods
    }
}  // end namespace
