/*
 * Tests AxOleInstall without a real ActiveX host. The event sink should raise the control's events
 * with the control as sender, and the wrapper's methods should throw until the attached object
 * implements IOleInstall, then forward to it. A nested subclass sets AxHost's private instance
 * field by reflection and then calls AttachInterfaces, in that order. A recording IOleInstall logs
 * each call as a string so the tests can compare calls and order.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AxOLEPRNLib.Tests
{
    public class AxOleInstallTests
    {
        // Does the host's part that Mono never does: hands the control its ocx object, as
        // AxHost fills it on creating the control, then lets AxOleInstall attach to it.
        private class HostedAxOleInstall : AxOleInstall
        {
            public void Attach(object ocx)
            {
                // GetField returns null if AxHost has no private field of this name, and SetValue
                // then throws; it must be set before AttachInterfaces reads it.
                typeof(AxHost).GetField("instance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, ocx);
                AttachInterfaces();
            }
        }

        private class RecordingOleInstall : OLEPRNLib.IOleInstall
        {
            public readonly List<string> Calls = new List<string>();

            public void OpenPrintersFolder()
            {
                Calls.Add("OpenPrintersFolder");
            }

            public void InstallPrinter(string pbstrUncName, string pbstrUrl)
            {
                // Joining with spaces puts both arguments and their order into one comparable
                // string.
                Calls.Add("InstallPrinter " + pbstrUncName + " " + pbstrUrl);
            }
        }

        [Fact]
        public void SinkRaisesEventsWithTheControlAsSender()
        {
            var control = new AxOleInstall();
            OLEPRNLib._InstallEvent sink = new AxOleInstallEventMulticaster(control);

            // No handler subscribed: the calls do nothing.
            sink.OnProgress(1);
            sink.InstallError(2);

            var seen = new List<string>();
            control.OnProgress += (sender, e) => { Assert.Same(control, sender); seen.Add("progress " + e.lProgress); };
            control.InstallError += (sender, e) => { Assert.Same(control, sender); seen.Add("error " + e.lErrCode); };
            // Handlers append in call order, so 42 then -5 yields "progress 42" followed by "error
            // -5".
            sink.OnProgress(42);
            sink.InstallError(-5);

            Assert.Equal(new[] { "progress 42", "error -5" }, seen);
        }

        [Fact]
        public void MethodsThrowUntilAnIOleInstallIsAttached()
        {
            var control = new HostedAxOleInstall();
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.OpenPrintersFolder());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.InstallPrinter(@"\\server\printer", "http://localhost/printers"));

            // A plain object lacks IOleInstall, so the methods must still throw after attaching
            // it.
            control.Attach(new object());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.OpenPrintersFolder());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.InstallPrinter(@"\\server\printer", "http://localhost/printers"));
        }

        [Fact]
        public void MethodsForwardToTheAttachedControl()
        {
            var control = new HostedAxOleInstall();
            var ocx = new RecordingOleInstall();
            control.Attach(ocx);

            control.InstallPrinter(@"\\server\printer", "http://localhost/printers");
            control.OpenPrintersFolder();

            Assert.Equal(new[] { @"InstallPrinter \\server\printer http://localhost/printers", "OpenPrintersFolder" }, ocx.Calls);
        }
    }
}
