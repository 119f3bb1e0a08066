/*
 * Starts each program's Main and checks what it shows first, and what Form1's serial button shows
 * when no key is plugged in.
 */
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Security.Tests
{
    public class StartTests : Driver
    {
        /// <summary>
        /// Under the test host, Application.StartupPath is the host's folder, which holds no
        /// Genji.dll: 002 and 003 say so and end, 001 has no such check and opens its window.
        /// </summary>
        [Theory]
        [InlineData("NetCoreSample", "Genjiデモ")]
        [InlineData("NetCoreSample2", "\\Genji.dllが見つかりません.API DLLを EXEと同じフォルダにコピーしてください")]
        [InlineData("NetFrameworkSample", "\\Genji.dllが見つかりません.API DLLを EXEと同じフォルダにコピーしてください")]
        public void MainOpensTheWindowOrMissesGenjiDll(string program, string shown)
        {
            string seen = null;
            // Main runs on a new STA thread; a timer closes any window titled Genjiデモ once it
            // appears, while Boxes catches and answers a box Main shows instead.
            var main = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Genjiデモ");
                    if (form == null) return;
                    seen = form.Text;
                    form.Close();
                };
                timer.Start();
                MethodInfo entry = ProgramType(program, "Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                string box = Boxes(() => entry.Invoke(null, null), 0).SingleOrDefault();
                // A seen window title takes precedence over a box text.
                seen = seen ?? box;
                timer.Dispose();
            });
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            Assert.True(main.Join(30000));
            // The box text begins with the startup folder, so only its end is compared.
            Assert.EndsWith(shown, seen);
        }

        [Theory]
        [InlineData("NetCoreSample", "Genjiを接続してください")]
        [InlineData("NetCoreSample2", "Genjiが見つかりません")]
        [InlineData("NetFrameworkSample", "Genjiを接続してください")]
        public void ReadSerialWithNoKeyAsksForIt(string program, string message)
        {
            // The key is unplugged before the form opens; the wording differs per program.
            Unplug();
            WithForm1(program, form => Assert.Equal(new[] { message }, Click(form, "固有SN読込")));
        }
    }
}
