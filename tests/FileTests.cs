/*
 * Checks that File saves, opens and replaces the shared settings correctly. Each test runs inside
 * a Ui, which resets Algemeen.SettingsInstance and the changed flag, answers message boxes and
 * records their text. A save is pointed at a chosen location by setting File's private static
 * FilePath field through reflection. Settings are compared by their XML serialization, so the
 * assertions cover the serialized state rather than object identity.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IxvoZo.Tests
{
    public class FileTests
    {
        /// <summary>
        /// Absolute path in the working directory; the save/open round trip and the version theory
        /// both write this file.
        /// </summary>
        static readonly string Path = System.IO.Path.GetFullPath("test.pdlte");
        /// <summary>
        /// Static field, so the SetValue and GetValue calls below pass null as the target.
        /// </summary>
        static readonly FieldInfo FilePath = typeof(File).GetField("FilePath", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>
        /// Builds a fresh instance on every call, differing from the defaults in scalar fields, one
        /// telephone number and one nested Reeksen entry, so a comparison against it shows whether
        /// those values survived.
        /// </summary>
        static Settings Changed()
        {
            var s = new Settings { Pincode = "4321", ForceLteCall = 3, COMPort = 7 };
            s.TelephoneNumbers[2] = "0612345678";
            s.Reeksen[1][3] = 5;
            return s;
        }

        [Fact]
        public void SaveThenOpenGivesTheSettingsBack()
        {
            using (var ui = new Ui())
            {
                // The flag is set by hand; assigning the settings does not raise it.
                Algemeen.SettingsInstance = Changed();
                Algemeen.InstellingenGewijzigd = true;
                FilePath.SetValue(null, Path);
                File.FileSave();
                // A successful save is expected to clear the changed flag.
                Assert.False(Algemeen.InstellingenGewijzigd);

                // Swapping in defaults before opening means the comparison below can only pass if
                // FileOpen really read the saved values.
                Algemeen.SettingsInstance = new Settings();
                File.FileOpen(Path);
                Assert.Equal(Ui.Xml(Changed()), Ui.Xml(Algemeen.SettingsInstance));
                // A clean round trip is expected to show no message box at all.
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void NewAnsweredNoReplacesChangedSettingsAndKeepsThePort()
        {
            using (var ui = new Ui())
            {
                Algemeen.SettingsInstance = Changed();
                Algemeen.InstellingenGewijzigd = true;
                // The default Answer is No, so the save question is declined and the changes are
                // dropped without saving.
                File.FileNew();
                Assert.Equal(new[] { "Save changes in your document before replacing with new file?" }, ui.Messages);
                // Everything returns to defaults except COMPort, which is carried over from the
                // replaced settings.
                Assert.Equal(Ui.Xml(new Settings { COMPort = 7 }), Ui.Xml(Algemeen.SettingsInstance));
            }
        }

        [Fact]
        public void ChangesStayWhenTheirSaveDoesNotGoThrough()
        {
            // Every message box is answered Yes, and any modal dialog, including Save As, is
            // closed, which counts as cancelling it.
            using (var ui = new Ui { Answer = text => DialogResult.Yes, CloseDialogs = true })
            {
                Algemeen.SettingsInstance = Changed();
                Algemeen.InstellingenGewijzigd = true;
                // A save into a folder that does not exist fails.
                FilePath.SetValue(null, System.IO.Path.Combine(Path + ".missing", "test.pdlte"));
                File.FileSave();
                // A failed save must leave the changed flag raised.
                Assert.True(Algemeen.InstellingenGewijzigd);

                // New, answered Yes, with its Save As cancelled.
                File.FileNew();
                // Saying Yes opens exactly one modal dialog; closing it cancels the save, so
                // FileNew must keep both the settings and the flag.
                Assert.Equal(new[] { "DialogForm" }, ui.Dialogs);
                Assert.Equal(Ui.Xml(Changed()), Ui.Xml(Algemeen.SettingsInstance));
                Assert.True(Algemeen.InstellingenGewijzigd);
            }
        }

        /// <summary>
        /// Version 2.0.0 is accepted and converted, 2.1.0 is rejected as newer, and a file without
        /// a version tag is rejected as well.
        /// </summary>
        [Theory]
        [InlineData("2.0.0", true)]
        [InlineData("2.1.0", false)]
        [InlineData(null, false)]
        public void OlderFlatFileOpensUnlessANewerVersionMadeIt(string version, bool opens)
        {
            System.IO.File.WriteAllText(Path, "<?xml version=\"1.0\"?><PDSettings><TargetDevice>RenvoVio LTE</TargetDevice>"
                + (version == null ? "" : "<PC_SW_Version>" + version + "</PC_SW_Version>") + "<TelephoneNumbers><Nr>0611</Nr><Nr>0622</Nr></TelephoneNumbers>"
                + "<GsmPinCode>1111</GsmPinCode><Pincode>2222</Pincode><Pulstime>2</Pulstime><DirectConnection>1</DirectConnection>"
                + "<OpenerTime>7</OpenerTime><PushTime>2</PushTime><TimeOut>4</TimeOut><AnswerCall>0</AnswerCall>"
                + "<AutoDisconnect>0</AutoDisconnect><DayNight>1</DayNight><DoorOpenerCode>5</DoorOpenerCode>"
                + "<DisconnectCode>9</DisconnectCode><ProgressTime>45</ProgressTime><ForceLteCall>4</ForceLteCall>"
                + "<COMPort>3</COMPort></PDSettings>");
            using (var ui = new Ui())
            {
                // Sets a distinct current path so the test can check that a rejected file leaves
                // it alone.
                FilePath.SetValue(null, "current.pdlte");
                Algemeen.InstellingenGewijzigd = true;
                File.FileOpen(Path);
                if (!opens)
                {
                    // Not read: the settings in use keep their values, their changes and their path.
                    Assert.Equal(Ui.Xml(new Settings()), Ui.Xml(Algemeen.SettingsInstance));
                    Assert.True(Algemeen.InstellingenGewijzigd);
                    Assert.Equal("current.pdlte", FilePath.GetValue(null));
                    // The "newer" notice is expected only when a version tag is present; in every
                    // rejected case the last message must be the read error, with no exception
                    // text.
                    Assert.Equal(version != null, ui.Messages.Any(m => m.Contains("Newer files are not supported")));
                    Assert.DoesNotContain(ui.Messages, m => m.Contains("Exception"));
                    Assert.StartsWith("Error while reading settings file", ui.Messages.Last());
                    return;
                }
                // Mirrors the file's values; OpenerTime, PushTime, TimeOut and the codes are
                // string properties, so they are given as strings.
                var expected = new Settings { GsmPinCode = "1111", Pincode = "2222", Pulstime = 2, DirectConnection = 1, OpenerTime = "7",
                    PushTime = "2", TimeOut = "4", AnswerCall = 0, AutoDisconnect = 0, DayNight = 1, DoorOpenerCode = "5",
                    DisconnectCode = "9", ProgressTime = 45, ForceLteCall = 4, COMPort = 3 };
                expected.TelephoneNumbers[0] = "0611";
                expected.TelephoneNumbers[1] = "0622";
                Assert.Equal(Ui.Xml(expected), Ui.Xml(Algemeen.SettingsInstance));
                // Exactly one conversion notice, shown once the flat file has been read.
                Assert.Single(ui.Messages, m => m.StartsWith("The file you opened has been converted"));
            }
        }
    }
}
