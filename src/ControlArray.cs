/*
 * Builds labels, text boxes and combo boxes at run time inside group boxes and keeps them, in
 * creation order, in the `CollectionBase` list. There are three layouts, and the constructor
 * overload chosen decides which one is built: telephone numbers, "Reeksen" rows of combo boxes,
 * and CLIP numbers. Each item is placed in a grid of four rows, with a new column every four
 * items. Each control's `Tag` records its 1-based number, or for combo boxes "number:position".
 * The `Save` methods use that `Tag` to write edited values back into the arrays of
 * `Algemeen.SettingsInstance`. Key handlers restrict typed and pasted input to digits.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace IxvoZo
{
    public class ControlArray: CollectionBase
    {
        readonly GroupBox HostGroupBox1;
        /// <summary>
        /// Set only by the Reeksen constructor; it receives the controls for item numbers above 4.
        /// </summary>
        readonly GroupBox HostGroupBox2;

        /// <summary>
        /// Adds a label and a text box for each number from 1 to `Aantal`, so the list alternates
        /// Label, TextBox.
        /// </summary>
        public ControlArray(GroupBox host, int Aantal)
        {
            HostGroupBox1 = host;
            for (int i = 1; i <= Aantal; i++)
            {
                AddNewLabelTelefoonForm( i );
                AddNewTextboxTelefoonForm( i );
            }
        }

        /// <summary>
        /// Row is (n-1)%4 and column is (n-1)/4. For n=6, TellerTemp is 5, so Top = 1*26+37 = 63,
        /// Left = 1*152+15 = 167, and the text reads "06:".
        /// </summary>
        public Label AddNewLabelTelefoonForm(int Volgnummer)
        {
            const int TopStart = 37;
            const int LeftStart = 15;
            System.Drawing.Size Size = new System.Drawing.Size(22, 13);
            const int AfstandOmlaag = 26;
            const int AfstandZij = 152;

            Label Label1 = new Label();
            List.Add( Label1 );
            HostGroupBox1.Controls.Add(Label1);
            
            int TellerTemp = Volgnummer - 1;
            Label1.Top = ((TellerTemp % 4) * AfstandOmlaag) + TopStart;
            Label1.Left = (((TellerTemp - (TellerTemp % 4)) / 4) * AfstandZij) + LeftStart;
            Label1.Size = Size;
            Label1.Text = string.Format("{0}:", Volgnummer.ToString("D2"));
            Label1.AutoSize = true;
            return Label1;
        }

        /// <summary>
        /// Uses the same grid as the label, offset 3 px up and 28 px right. The text is filled only
        /// when `TelephoneNumbers` has an entry at that index, so the box stays empty beyond the
        /// array. `Tag` keeps the 1-based number for `SaveTelefoonnummers`.
        /// </summary>
        public TextBox AddNewTextboxTelefoonForm(int Volgnummer)
        {
            const int TopStart = 34;
            const int LeftStart = 43;
            System.Drawing.Size Size = new System.Drawing.Size(105, 20);
            const int AfstandOmlaag = 26;
            const int AfstandZij = 152;

            TextBox TextBox1 = new TextBox();
            List.Add(TextBox1);
            HostGroupBox1.Controls.Add(TextBox1);

            int TellerTemp = Volgnummer - 1;
            TextBox1.Top = ((TellerTemp % 4) * AfstandOmlaag) + TopStart;
            TextBox1.Left = (((TellerTemp - (TellerTemp % 4)) / 4) * AfstandZij) + LeftStart;
            if (TellerTemp < Algemeen.SettingsInstance.TelephoneNumbers.Length)
            {
                TextBox1.Text = Algemeen.SettingsInstance.TelephoneNumbers[TellerTemp];
            }
            TextBox1.Tag = Volgnummer;
            TextBox1.Size = Size;
            TextBox1.MaxLength = 16;
            TextBox1.KeyPress += new KeyPressEventHandler(KeyPressHandler);
            TextBox1.KeyDown += new KeyEventHandler(KeyDownHandler);
            return TextBox1;
        }

        /// <summary>
        /// Every element is a Label, TextBox or ComboBox, so it is returned as a Control.
        /// </summary>
        public Control this[int Index]
        {
            get
            {
               // Indexes follow the order in which the controls were added, so callers must know
               // which type sits at each position.
               return (Control)List[Index];
            }
        }

        /// <summary>
        /// Each text box writes to index `Tag` - 1, so `Tag` 3 goes to `TelephoneNumbers[2]`. The
        /// combo data is rebuilt afterwards so it shows the new numbers.
        /// </summary>
        public void SaveTelefoonnummers()
        {
            foreach (Object CollectionObject in List)
            {
                if (CollectionObject.GetType() == typeof(TextBox))
                {
                    TextBox theTextBox = (TextBox)CollectionObject;
                    // Numbers beyond the stored array are not kept, as they were left empty.
                    if ((int)theTextBox.Tag <= Algemeen.SettingsInstance.TelephoneNumbers.Length)
                        Algemeen.SettingsInstance.TelephoneNumbers[(int)theTextBox.Tag - 1] = theTextBox.Text;
                }
            }
            Algemeen.UpdateTelefoonnummersCombo();
        }

        #region Reeksen
        
        /// <summary>
        /// Adds only the labels; combo boxes come from separate calls to `AddNewComboboxReeksForm`.
        /// </summary>
        public ControlArray(GroupBox host1, GroupBox host2, int Aantal)
        {
            HostGroupBox1 = host1;
            HostGroupBox2 = host2;
            for (int i = 1; i <= Aantal; i++)
            {
                AddNewLabelReeksForm( i, "Doorpost" );
            }
        }

        /// <summary>
        /// `AfstandZij` of 0 keeps every label in one column. Items 5 and above go into the second
        /// group box and are renumbered from 1. For n=6: Top = (5%4)*26+37 = 63, and the text
        /// becomes "Doorpost 02:" in the second box.
        /// </summary>
        public Label AddNewLabelReeksForm( int Volgnummer, string Toevoeging )
        {
            const int TopStart = 37;
            const int LeftStart = 15;
            System.Drawing.Size Size = new System.Drawing.Size(70, 13);
            const int AfstandOmlaag = 26;
            const int AfstandZij = 0;

            Label Label1 = new Label();
            List.Add( Label1 );
            if (Volgnummer <= 4)
                HostGroupBox1.Controls.Add(Label1);
            else
                HostGroupBox2.Controls.Add(Label1);
            
            int TellerTemp = Volgnummer - 1;
            Label1.Top = ((TellerTemp % 4) * AfstandOmlaag) + TopStart;
            Label1.Left = (((TellerTemp - (TellerTemp % 4)) / 4) * AfstandZij) + LeftStart;
            Label1.Size = Size;
            if( Volgnummer > 4 )
                Volgnummer = Volgnummer - 4;
            Label1.Text = string.Format("{0} {1}:", Toevoeging, Volgnummer.ToString( "D2" ) );
            Label1.AutoSize = true;
            return Label1;
        }

        /// <summary>
        /// Adds `AantalPerRij` combo boxes side by side, each at Left = i*72+85, with `Tag`
        /// "Volgnummer:i" and a selection taken from `Reeksen[Volgnummer-1][i]`. Only the last one
        /// is returned, and the result is null when `AantalPerRij` is 0.
        /// </summary>
        public ComboBox AddNewComboboxReeksForm(int Volgnummer, int AantalPerRij)
        {
            const int TopStart = 34;
            const int LeftStart = 85;
            System.Drawing.Size Size = new System.Drawing.Size(60, 20);
            const int AfstandOmlaag = 26;
            const int AfstandZij = 72;
            
            ComboBox ComboBox1 = null;
            for (int i = 0; i < AantalPerRij; i++)
            {
                ComboBox1 = new ComboBox();
                List.Add(ComboBox1);
                
                //Hier wordt gecheckt of binnen een groupbox het nummer hoger is dan 4.
                //Bij nummer hoger dan 4 wordt de tweede groupbox hoger gebruikt voor het toevoegen van elementen.
                if (Volgnummer <= 4)
                    HostGroupBox1.Controls.Add(ComboBox1);
                else
                    HostGroupBox2.Controls.Add(ComboBox1);

                int TellerTemp = Volgnummer - 1;
                ComboBox1.Top = ((TellerTemp % 4) * AfstandOmlaag) + TopStart;
                ComboBox1.Left = (i * AfstandZij) + LeftStart;
                ComboBox1.Tag = string.Format("{0}:{1}", Volgnummer, i);
                ComboBox1.Size = Size;
                ComboBox1.DropDownWidth = 121;
                ComboBox1.DataSource = Algemeen.TelefoonnummersCombo;
                // Every combo box gets its own `BindingContext`, so boxes sharing
                // `TelefoonnummersCombo` keep independent selections. This must happen before
                // `SelectedIndex` is set.
                ComboBox1.BindingContext = new BindingContext();
                ComboBox1.SelectedIndex = Algemeen.SettingsInstance.Reeksen[TellerTemp][i];
                ComboBox1.KeyPress += new KeyPressEventHandler(aCombobox_KeyPress);
            }

            return ComboBox1;
        }

        /// <summary>
        /// A `Tag` of "6:2" writes to `Reeksen[5][2]`. A box with no selection (index -1) leaves
        /// its stored value unchanged.
        /// </summary>
        public void SaveReeksen()
        {
            foreach (Object CollectionObject in List)
            {
                if (CollectionObject.GetType() == typeof(ComboBox))
                {
                    ComboBox theComboBox = (ComboBox)CollectionObject;
                    if (theComboBox.SelectedIndex >= 0)
                    {
                        string[] NummerEnPositie = ((string)theComboBox.Tag).Split(':');
                        int InputNr = Convert.ToInt32(NummerEnPositie[0]);
                        int Positie = Convert.ToInt32(NummerEnPositie[1]);
                        Algemeen.SettingsInstance.Reeksen[InputNr - 1][Positie] = theComboBox.SelectedIndex;
                    }
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Combo boxes for items 1 and 5 always stay enabled, and every other combo box follows the
        /// flag. A label follows the flag only when its text has no '1'; for example "Doorpost 02:"
        /// follows it and "Doorpost 01:" stays enabled.
        /// </summary>
        public void UpdateEnabledStates( bool VierKnopsGeselecteerd )
        {
            foreach (Object CollectionObject in List)
            {
                if (CollectionObject.GetType() == typeof(ComboBox))
                {
                    ComboBox theComboBox = (ComboBox)CollectionObject;
                    string[] NummerEnPositie = ((string)theComboBox.Tag).Split(':');
                    int InputNr = Convert.ToInt32( NummerEnPositie[ 0 ] );
                    switch( InputNr )
                    {
                        case 1: continue; //Doorsturen op afstand post altijd Enabled
                        case 5: continue; //Knop 2 iteratie 1 altijd enabled
                        default: theComboBox.Enabled = VierKnopsGeselecteerd; break;
                    }
                }
                if (CollectionObject.GetType() == typeof(Label))
                {
                    Label theLabel = (Label)CollectionObject;
                    if (!theLabel.Text.Contains("1") )
                    {
                        theLabel.Enabled = VierKnopsGeselecteerd;
                    }
                }
            }
        }

        #region CLIP vormportier
        
        /// <summary>
        /// `OmTeOnderscheiden` is not read; it only gives this overload a signature distinct from
        /// the telephone-number constructor.
        /// </summary>
        public ControlArray(GroupBox host, int Aantal, int OmTeOnderscheiden)
        {
            HostGroupBox1 = host;
            for (int i = 1; i <= Aantal; i++)
            {
                AddNewLabelClipForm( i );
                AddNewTextboxClipForm( i );
            }
        }

        public Label AddNewLabelClipForm(int Volgnummer)
        {
            const int TopStart = 37;
            const int LeftStart = 15;
            System.Drawing.Size Size = new System.Drawing.Size(150, 13);
            const int AfstandOmlaag = 26;
            const int AfstandZij = 152;

            Label Label1 = new Label();
            List.Add( Label1 );
            HostGroupBox1.Controls.Add(Label1);
            
            int TellerTemp = Volgnummer - 1;
            Label1.Top = ((TellerTemp % 4) * AfstandOmlaag) + TopStart;
            Label1.Left = (((TellerTemp - (TellerTemp % 4)) / 4) * AfstandZij) + LeftStart;
            Label1.Size = Size;
            Label1.Text = string.Format("CLIP Telephone number {0}:", Volgnummer.ToString("D2"));
            Label1.AutoSize = true;
            return Label1;
        }

        /// <summary>
        /// Left starts at 197 to clear the wider label. `ClipNumbers` must hold at least
        /// `Volgnummer` entries, because the index is not checked here.
        /// </summary>
        public TextBox AddNewTextboxClipForm(int Volgnummer)
        {
            const int TopStart = 34;
            const int LeftStart = 197;
            System.Drawing.Size Size = new System.Drawing.Size(105, 20);
            const int AfstandOmlaag = 26;
            const int AfstandZij = 152;

            TextBox TextBox1 = new TextBox();
            List.Add( TextBox1 );
            HostGroupBox1.Controls.Add( TextBox1 );
            
            int TellerTemp = Volgnummer - 1;
            TextBox1.Top = ((TellerTemp % 4) * AfstandOmlaag) + TopStart;
            TextBox1.Left = (((TellerTemp - (TellerTemp % 4)) / 4) * AfstandZij) + LeftStart;
            TextBox1.Text = Algemeen.SettingsInstance.ClipNumbers[TellerTemp];
            TextBox1.Tag = Volgnummer;
            TextBox1.Size = Size;
            TextBox1.MaxLength = 16;
            TextBox1.KeyPress += new KeyPressEventHandler(KeyPressHandler);
            TextBox1.KeyDown += new KeyEventHandler(KeyDownHandler);
            return TextBox1;
        }

        /// <summary>
        /// Writes every text box back to `ClipNumbers[Tag - 1]` with no length check, unlike
        /// `SaveTelefoonnummers`.
        /// </summary>
        public void SaveClipnummers()
        {
            foreach (Object CollectionObject in List)
            {
                if (CollectionObject.GetType() == typeof(TextBox))
                {
                    TextBox theTextBox = (TextBox)CollectionObject;
                    Algemeen.SettingsInstance.ClipNumbers[(int)theTextBox.Tag - 1] = theTextBox.Text;
                }
            }
        }

        public void KeyPressHandler(object sender, KeyPressEventArgs e)
        {
            // Digits and control keys such as Backspace pass through. Letters, symbols, spaces and
            // punctuation are blocked, except '*' in the group box named frmClipOptions.GroupboxName.
            if (char.IsLetter(e.KeyChar) || char.IsSymbol(e.KeyChar) || char.IsWhiteSpace(e.KeyChar) || char.IsPunctuation(e.KeyChar))
            {
                //In the CLIP numbers * can be entered
                if (HostGroupBox1.Text == frmClipOptions.GroupboxName && e.KeyChar == '*')
                {
                    return;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }
        #endregion
       
        #region Class Helper functions

        /// <summary>
        /// For Ctrl+V, clipboard text made only of digits pastes normally. Otherwise the paste is
        /// suppressed and only the digits replace the selection, cut to `MaxLength`, with the caret
        /// placed after them. For example, pasting "06-12" into an empty box yields "0612" with the
        /// caret at 4; a pasted '*' is dropped as well.
        /// </summary>
        void KeyDownHandler(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V))
            {
                string ClipboardText = Clipboard.GetText();
                string ClipboardTextWithoutLetter = "";
                for (int i = 0; i < ClipboardText.Length; i++)
                {
                    if (char.IsDigit(ClipboardText[i]))
                    {
                        ClipboardTextWithoutLetter += ClipboardText[i]; //Remove letters out of pasted string
                    }
                }
                if (ClipboardTextWithoutLetter == ClipboardText)
                {
                    e.SuppressKeyPress = false;
                }
                else
                {
                    e.SuppressKeyPress = true;

                    TextBox tb = (TextBox)sender;

                    int caretPos = tb.SelectionStart;
                    string cleanText = tb.Text;

                    cleanText = cleanText.Remove(tb.SelectionStart, tb.SelectionLength);
                    cleanText = cleanText.Insert(tb.SelectionStart, ClipboardTextWithoutLetter);
                    if (cleanText.Length > tb.MaxLength)
                    {
                        cleanText = cleanText.Substring(0, tb.MaxLength);
                    }
                    tb.Text = cleanText;
                    tb.SelectionStart = caretPos + ClipboardTextWithoutLetter.Length;
                }

            }
            if (e.KeyCode == Keys.Return)
            {
                // Enter is turned into Tab, so focus moves on to the next control.
                SendKeys.Send("{TAB}");
            }

        }

        /// <summary>
        /// Discards every typed character, so a value can be picked from the list but not typed;
        /// arrow keys raise no `KeyPress` and still work.
        /// </summary>
        void aCombobox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Accepts an empty box or exactly 4 characters; any other length shows a message and
        /// returns focus to the box.
        /// </summary>
        public void TextboxPincode_Leave(object sender, EventArgs e)
        {
            TextBox Textbox1 = (TextBox)sender;
            if (Textbox1.Text != "" && Textbox1.Text.Length != 4)
            {
                MessageBox.Show("The pincode needs to be 4 digits, or leave the box empty.");
                Textbox1.Focus();
            }
        }
        #endregion
    }
}
