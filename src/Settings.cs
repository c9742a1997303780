using System;

namespace IxvoZo
{
    /// <summary>
    /// All settings of the interface. A .pdlte file is this class serialized as XML, and each
    /// setting goes to the device as the program line of its code.
    /// </summary>
    public class Settings
    {
        public string[] TelephoneNumbers;
        public string[] ClipNumbers;
        public string GsmPinCode = "";
        public string Pincode = "1234";
        public int Pulstime = 1;
        public int DirectConnection = 0;
        public string OpenerTime = "5";
        public string PushTime = "1";
        public string TimeOut = "3";
        public int AnswerCall = 1;
        public int AutoDisconnect = 1;
        public int DayNight = 0;
        public string DoorOpenerCode = "*";
        public string DisconnectCode = "#";
        public int ProgressTime = 30;
        public int ClipFunction = 0;
        public int ClipWithoutConf = 0;
        public int ClipWithConf = 0;
        public int ClipPincode = 0;
        public int ASNVersion = 0;
        public int DoorphoneVersion = 0;
        public int OnePost = 0;
        /// <summary>
        /// Per call sequence (row 1 to 8) four positions, each an index in TelefoonnummersCombo.
        /// </summary>
        public int[][] Reeksen;
        public int ForceLteCall = 0;
        // 0 means no port has been chosen.
        public int COMPort = 0;

        public Settings()
        {
            // Fills the lists with their empty defaults.
            BewerkenNaUitlezen();
        }

        /// <summary>
        /// After a file is read, brings every list back to its full length without nulls.
        /// </summary>
        public void BewerkenNaUitlezen()
        {
            TelephoneNumbers = VolledigeLijst(TelephoneNumbers, 8);
            ClipNumbers = VolledigeLijst(ClipNumbers, 4);
            Array.Resize(ref Reeksen, 8);
            for (int i = 0; i < Reeksen.Length; i++)
            {
                Array.Resize(ref Reeksen[i], 4);
            }
        }

        static string[] VolledigeLijst(string[] Lijst, int Lengte)
        {
            Array.Resize(ref Lijst, Lengte);
            for (int i = 0; i < Lijst.Length; i++)
            {
                if (Lijst[i] == null) Lijst[i] = "";
            }
            return Lijst;
        }

        /// <summary>
        /// One line per code, "NN*value#\r", at the index of its code; unused codes stay null.
        /// </summary>
        public string[] CreateProgramStrings()
        {
            string[] Regels = new string[Algemeen.AantalProgramStrings];
            for (int i = 0; i < TelephoneNumbers.Length; i++) Regels[1 + i] = Regel(1 + i, TelephoneNumbers[i]);
            for (int i = 0; i < ClipNumbers.Length; i++) Regels[11 + i] = Regel(11 + i, ClipNumbers[i]);
            Regels[20] = Regel(20, GsmPinCode);
            Regels[21] = Regel(21, Pincode);
            Regels[22] = Regel(22, Pulstime);
            Regels[23] = Regel(23, DirectConnection);
            Regels[24] = Regel(24, OpenerTime);
            Regels[25] = Regel(25, PushTime);
            Regels[26] = Regel(26, TimeOut);
            Regels[27] = Regel(27, AnswerCall);
            Regels[28] = Regel(28, AutoDisconnect);
            Regels[29] = Regel(29, DayNight);
            Regels[30] = Regel(30, DoorOpenerCode);
            Regels[31] = Regel(31, DisconnectCode);
            Regels[32] = Regel(32, ProgressTime);
            Regels[40] = Regel(40, ClipFunction);
            Regels[41] = Regel(41, ClipWithoutConf);
            Regels[42] = Regel(42, ClipWithConf);
            Regels[43] = Regel(43, ClipPincode);
            Regels[50] = Regel(50, ASNVersion);
            Regels[51] = Regel(51, DoorphoneVersion);
            Regels[52] = Regel(52, OnePost);
            // A call sequence is sent as its four positions, one digit each: {1, 2, 0, 0} is "1200".
            for (int i = 0; i < Reeksen.Length; i++) Regels[60 + i] = Regel(60 + i, string.Concat(Reeksen[i]));
            Regels[74] = Regel(74, ForceLteCall);
            return Regels;
        }

        static string Regel(int Code, object Waarde)
        {
            return string.Format("{0}*{1}#\r", Code.ToString("D2"), Waarde);
        }

        /// <summary>
        /// Puts the values read back from the device into the settings in use; Values[i] is the
        /// value of code i. A missing value, or erased memory (only CommandoEmpty characters),
        /// leaves that setting as it was.
        /// </summary>
        public static void ReadProgramValues(string[] Values)
        {
            Settings s = Algemeen.SettingsInstance;
            for (int Code = 0; Code < Values.Length; Code++)
            {
                if (Values[Code] == null) continue;
                string Waarde = Values[Code].TrimEnd('\r');
                if (Waarde.Length > 0 && Waarde.Trim(Algemeen.CommandoEmpty[0]).Length == 0) continue;

                if (Code >= 1 && Code <= 8) s.TelephoneNumbers[Code - 1] = Waarde;
                else if (Code >= 11 && Code <= 14) s.ClipNumbers[Code - 11] = Waarde;
                else if (Code >= 60 && Code <= 67)
                {
                    for (int i = 0; i < s.Reeksen[Code - 60].Length; i++) s.Reeksen[Code - 60][i] = Waarde[i] - '0';
                }
                else switch (Code)
                {
                    case 20: s.GsmPinCode = Waarde; break;
                    case 21: s.Pincode = Waarde; break;
                    case 22: s.Pulstime = int.Parse(Waarde); break;
                    case 23: s.DirectConnection = int.Parse(Waarde); break;
                    case 24: s.OpenerTime = Waarde; break;
                    case 25: s.PushTime = Waarde; break;
                    case 26: s.TimeOut = Waarde; break;
                    case 27: s.AnswerCall = int.Parse(Waarde); break;
                    case 28: s.AutoDisconnect = int.Parse(Waarde); break;
                    case 29: s.DayNight = int.Parse(Waarde); break;
                    case 30: s.DoorOpenerCode = Waarde; break;
                    case 31: s.DisconnectCode = Waarde; break;
                    case 32: s.ProgressTime = int.Parse(Waarde); break;
                    case 40: s.ClipFunction = int.Parse(Waarde); break;
                    case 41: s.ClipWithoutConf = int.Parse(Waarde); break;
                    case 42: s.ClipWithConf = int.Parse(Waarde); break;
                    case 43: s.ClipPincode = int.Parse(Waarde); break;
                    case 50: s.ASNVersion = int.Parse(Waarde); break;
                    case 51: s.DoorphoneVersion = int.Parse(Waarde); break;
                    case 52: s.OnePost = int.Parse(Waarde); break;
                    case 74: s.ForceLteCall = int.Parse(Waarde); break;
                }
            }
            Algemeen.InstellingenGewijzigd = true;
        }
    }
}
