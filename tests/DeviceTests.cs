/*
 * End-to-end tests of the serial transfer. Each test starts a Python process that listens on a
 * given COM port and logs every line it receives. It then runs frmCommunicationProcess and checks
 * both the messages collected by Ui and the logged lines. The cases cover a write-then-read round
 * trip, a line left unanswered, no port chosen, and a port with nothing started behind it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Xunit;

namespace IxvoZo.Tests
{
    public class DeviceTests
    {
        /// <summary>The device stand-in (stubs/device.py) on COM<port> in the working directory, and what it logs.</summary>
        sealed class Device : IDisposable
        {
            readonly List<string> log = new List<string>();
            readonly Process process;

            /// <param name="unanswered">a code whose first program line the device leaves unanswered</param>
            public Device(int port, string unanswered = null)
            {
                // A null code adds only a trailing space to the arguments. Output is gathered
                // asynchronously, so log is locked because the handler runs on another thread.
                process = Process.Start(new ProcessStartInfo("python3", "device.py " + port + " " + unanswered) { UseShellExecute = false, RedirectStandardOutput = true });
                process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (log) log.Add(e.Data); };
                process.BeginOutputReadLine();
                // Waits up to five seconds for the first output line, which the process prints
                // once it is ready.
                Assert.True(SpinWait.SpinUntil(() => { lock (log) return log.Count > 0; }, 5000), "the device stand-in did not start");
            }

            /// <summary>The lines the device received, after its own "ready" line.</summary>
            public string[] Log { get { lock (log) return log.Skip(1).ToArray(); } }

            public void Dispose()
            {
                // Waits for the exit, so the process is gone before the next test starts one.
                process.Kill();
                process.WaitForExit();
            }
        }

        [Fact]
        public void SettingsWrittenToTheDeviceAndReadBackComeBackEqual()
        {
            using (var ui = new Ui())
            using (var device = new Device(15))
            {
                var written = new Settings { COMPort = 15, GsmPinCode = "1111", Pincode = "4321", Pulstime = 3, DayNight = 1, DoorOpenerCode = "9",
                    ProgressTime = 45, ClipFunction = 1, ClipWithConf = 1, DoorphoneVersion = 2, OnePost = 1, ForceLteCall = 4 };
                written.TelephoneNumbers = new[] { "0611", "0622", "", "0644", "", "", "", "0688" };
                written.ClipNumbers[0] = "*31";
                written.Reeksen[4] = new[] { 1, 4, 8, 0 };
                Algemeen.SettingsInstance = written;
                new frmCommunicationProcess("Write").ShowDialog();
                Assert.StartsWith("Transfer completed succesfully", Assert.Single(ui.Messages));
                // The device must have received AT and then every non-null program line in code
                // order, each without its carriage return.
                string[] lines = written.CreateProgramStrings().Where(line => line != null).Select(line => line.TrimEnd('\r')).ToArray();
                Assert.Equal(new[] { "AT" }.Concat(lines), device.Log);

                // Only the port is set here, so every value that matches afterwards must have come
                // from the device.
                Algemeen.SettingsInstance = new Settings { COMPort = 15 };
                new frmCommunicationProcess("Read").ShowDialog();
                Assert.Equal(2, ui.Messages.Count(m => m.StartsWith("Transfer completed succesfully")));
                Assert.Equal(Ui.Xml(written), Ui.Xml(Algemeen.SettingsInstance));
                // No OK appears during the write, so these 75 OKs are all from the read: one per
                // code, used or not.
                Assert.Equal(Algemeen.AantalProgramStrings, device.Log.Count(line => line == "OK"));
            }
        }

        [Fact]
        public void AProgramLineLeftUnansweredIsSentAgainBeforeTheNext()
        {
            using (var ui = new Ui())
            using (var device = new Device(17, "22"))
            {
                Algemeen.SettingsInstance.COMPort = 17;
                new frmCommunicationProcess("Write").ShowDialog();
                Assert.StartsWith("Transfer completed succesfully", Assert.Single(ui.Messages));
                string[] lines = Algemeen.SettingsInstance.CreateProgramStrings().Where(line => line != null).Select(line => line.TrimEnd('\r')).ToArray();
                // The code 22 line must arrive twice, once unanswered and once resent, before code
                // 23 follows, and the transfer still succeeds.
                Assert.Equal(new[] { "AT" }.Concat(lines.SelectMany(line => line.StartsWith("22*") ? new[] { line, line } : new[] { line })), device.Log);
            }
        }

        [Fact]
        public void WithNoPortChosenNoConnectionIsTried()
        {
            using (var ui = new Ui())
            using (var form = new frmCommunicationProcess("Write"))
            {
                form.ShowDialog();
                // Past the 500 ms start timer: a connection tried on "COM0" would add "Unable to connect".
                Ui.Pump(700);
                Assert.Equal(new[] { "Please select USB COM-port in 'Choose Communication'." }, ui.Messages);
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void APortWithNoDeviceBehindItCannotConnect()
        {
            using (var ui = new Ui())
            using (var form = new frmCommunicationProcess("Read"))
            {
                // No process is started on COM16, so the last message must be the connection
                // failure and the dialog must close by itself.
                Algemeen.SettingsInstance.COMPort = 16;
                form.ShowDialog();
                Assert.StartsWith("Unable to connect.", ui.Messages.Last());
                Assert.False(form.Visible);
            }
        }
    }
}
