/*
 * Checks the message boxes raised by plug notices on NetCoreSample2's callback port and by a
 * device-change message posted to the other programs, plugging and unplugging the key by creating
 * and deleting its folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Security.Tests
{
    public class PlugNoticeTests : Driver
    {
        [Fact]
        public void CallbackPortNoticesShowUntilTheFormCloses()
        {
            Unplug();
            var form = (Form)Activator.CreateInstance(ProgramType("NetCoreSample2", "Form1"));
            form.Show();
            // The form's private myThread is read by reflection so that, after Close, the test can
            // require it to end within 5 s.
            var thread = (Thread)form.GetType().GetField("myThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            try
            {
                Settle();
                // Creating the key folder counts as plugging in and deleting it as unplugging;
                // each must give exactly one box, its caption after the '|'.
                Assert.Equal(new[] { "接続:1|デバイス抜差" }, Boxes(() => Directory.CreateDirectory(Key)));
                Assert.Equal(new[] { "抜き取り:0|デバイス抜差" }, Boxes(() => Directory.Delete(Key)));
            }
            finally
            {
                // Closing must raise no box; this runs even when an assertion above fails.
                Assert.Empty(Boxes(form.Close, 0));
            }
            Assert.True(thread.Join(5000));
        }

        [Fact]
        public void TakenPortIsToldAndTheFormStillCloses()
        {
            using (var taken = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                taken.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                // With ReuseAddress off, a second bind to loopback port 10005 fails while this
                // socket lives; the form must still raise one box captioned デバイス抜差, end its thread
                // and close.
                taken.Bind(new IPEndPoint(IPAddress.Loopback, 10005));
                var form = (Form)Activator.CreateInstance(ProgramType("NetCoreSample2", "Form1"));
                Assert.EndsWith("|デバイス抜差", Assert.Single(Boxes(form.Show)));
                var thread = (Thread)form.GetType().GetField("myThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.True(thread.Join(5000));
                form.Close();
            }
        }

        /// <summary>Windows broadcasts the registered message; here it is posted to the form.</summary>
        [Theory]
        [InlineData("NetCoreSample", 0x8000, true, "接続:1")]
        [InlineData("NetCoreSample", 0x8004, false, "抜き取り:0")]
        [InlineData("NetFrameworkSample", 0x8000, true, "接続:1")]
        [InlineData("NetFrameworkSample", 0x8004, false, "抜き取り:0")]
        public void DeviceChangeMessageShowsTheKeyCount(string program, int wParam, bool plugged, string shown)
        {
            // The unplugged cases remove the key first, so the box shows a count of 0.
            if (!plugged) Unplug();
            // The program's own WinAPI.RegisterWindowMessage gives the message id for that name.
            uint msg = (uint)ProgramType(program, "WinAPI").GetMethod("RegisterWindowMessage").Invoke(null, new object[] { "ELDongleAPI_Device_Change" });
            Type xplatUI = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            MethodInfo post = xplatUI.GetMethods(BindingFlags.Static | BindingFlags.NonPublic).Single(m => m.Name == "PostMessage" && m.GetParameters().Length == 4);
            // The four-parameter PostMessage of Mono's XplatUI takes the id as an enum type, hence
            // Enum.ToObject.
            object id = Enum.ToObject(post.GetParameters()[1].ParameterType, (int)msg);
            WithForm1(program, form => Assert.Equal(new[] { shown },
                Boxes(() => post.Invoke(null, new object[] { form.Handle, id, (IntPtr)wParam, IntPtr.Zero }))));
        }
    }
}
