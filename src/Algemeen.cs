using System;

namespace IxvoZo
{
    /// <summary>
    /// Program-wide state: the settings in use, whether they hold unsaved changes, and the texts
    /// of the device protocol.
    /// </summary>
    static class Algemeen
    {
        public static Settings SettingsInstance = new Settings();
        public static bool InstellingenGewijzigd = false;

        public const string ApplicatieNaam = "RenvoVio LTE";
        public const string Versie = "2.0.0";

        public const string CommandoWakkerMaken = "AT\r";
        public const string CommandoOntvangOK = "OK\r";
        public const string CommandoUitlezen = "READ\r";
        public const string CommandoStuurOK = "OK\r";
        public static readonly string CommandoEscape = Convert.ToChar(27).ToString();
        public const string CommandoEmpty = "-";

        // Program codes 00 to 74; the code is also the line's index in CreateProgramStrings.
        public const int AantalProgramStrings = 75;

        /// <summary>
        /// Set when the device did not answer the network selection line (code 74).
        /// </summary>
        public static bool BackwardsCompatibleHideForceLte = false;

        /// <summary>
        /// The choices of the call sequence combos: item 0 is no number, item k is number k.
        /// </summary>
        public static string[] TelefoonnummersCombo;

        public static void UpdateTelefoonnummersCombo()
        {
            TelefoonnummersCombo = new string[SettingsInstance.TelephoneNumbers.Length + 1];
            TelefoonnummersCombo[0] = "";
            for (int i = 1; i < TelefoonnummersCombo.Length; i++)
            {
                TelefoonnummersCombo[i] = string.Format("{0}: {1}", i.ToString("D2"), SettingsInstance.TelephoneNumbers[i - 1]);
            }
        }
    }
}
