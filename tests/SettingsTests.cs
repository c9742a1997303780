/*
 * Checks that CreateProgramStrings lays each setting out as "NN*value#\r" at array index NN. It
 * then strips each line to the reply the device would give and checks that ReadProgramValues
 * rebuilds the same settings in Algemeen.SettingsInstance.
 */
using Xunit;

namespace IxvoZo.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ProgramStringsPutEachSettingAtItsCodeAndReadBackGivesItAgain()
        {
            var s = new Settings { GsmPinCode = "****", Pincode = "4321", Pulstime = 2, DirectConnection = 1, OpenerTime = "7", PushTime = "2",
                TimeOut = "4", AnswerCall = 0, AutoDisconnect = 0, DayNight = 1, DoorOpenerCode = "5", DisconnectCode = "#", ProgressTime = 45,
                ClipFunction = 1, ClipWithoutConf = 1, ClipPincode = 1, ASNVersion = 1, DoorphoneVersion = 2, OnePost = 1, ForceLteCall = 5 };
            // Fills all eight telephone numbers; the first one, "060", is expected at code 01.
            for (int i = 0; i < 8; i++) s.TelephoneNumbers[i] = "06" + i;
            s.ClipNumbers[3] = "*31";
            s.Reeksen[7] = new[] { 1, 2, 8, 0 };

            string[] lines = s.CreateProgramStrings();
            Assert.Equal(Algemeen.AantalProgramStrings, lines.Length);
            Assert.Equal("01*060#\r", lines[1]);
            Assert.Equal("14**31#\r", lines[14]);
            Assert.Equal("20*****#\r", lines[20]);
            Assert.Equal("31*##\r", lines[31]);
            Assert.Equal("67*1280#\r", lines[67]);
            Assert.Equal("74*5#\r", lines[74]);
            // Only 41 codes carry a setting; every other index is expected to be null.
            Assert.Equal(41, System.Array.FindAll(lines, l => l != null).Length);

            // The device answers each code with the value between "NN*" and "#\r"; erased memory reads back as "-".
            var values = new string[100];
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i] != null)
                {
                    Assert.StartsWith(i.ToString("D2") + "*", lines[i]);
                    // Worked example: "01*060#\r" has length 8, so Substring(3, 3) gives "060",
                    // and appending "\r" yields "060\r".
                    values[i] = lines[i].Substring(3, lines[i].Length - 5) + "\r";
                }
            }
            // Marks code 21 as erased; the expected result keeps Pincode at the 9999 already in
            // use, so an erased value must leave the current setting unchanged.
            values[21] = "-\r";
            Algemeen.SettingsInstance = new Settings { Pincode = "9999" };
            Algemeen.InstellingenGewijzigd = false;
            Settings.ReadProgramValues(values);
            s.Pincode = "9999";
            Assert.Equal(Ui.Xml(s), Ui.Xml(Algemeen.SettingsInstance));
            // Reading values from the device is expected to raise the changed flag.
            Assert.True(Algemeen.InstellingenGewijzigd);
        }
    }
}
