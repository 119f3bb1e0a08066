/*
 * Clicks Form1's buttons on each program and checks their effect in files of the test's key
 * folder, in the message box a click raises, or in the status text.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Security.Tests
{
    /// <summary>Form1's LED, serial, random and timer buttons.</summary>
    public class KeyTests : Driver
    {
        [Theory]
        [MemberData(nameof(Programs))]
        public void LedFollowsTheButtons(string program)
        {
            WithForm1(program, form =>
            {
                // The led file is read after each click to check the state last set; expect 0
                // means none of the three clicks may raise a box.
                string led = Path.Combine(Key, "led");
                Assert.Empty(Click(form, "LED点灯", 0));
                Assert.Equal("on", File.ReadAllText(led));
                Click(form, "LED消灯", 0);
                Assert.Equal("off", File.ReadAllText(led));
                Click(form, "LED点滅", 0);
                Assert.Equal("blink", File.ReadAllText(led));
            });
        }

        [Theory]
        [MemberData(nameof(Programs))]
        public void ReadSerialShowsTheKeysSerial(string program)
        {
            WithForm1(program, form =>
            {
                string shown = Assert.Single(Click(form, "固有SN読込"));
                Assert.Matches("^[0-9A-F]{16}$", shown);
                // The shown serial must be 16 uppercase hex digits and equal the serial file of
                // the key folder.
                Assert.Equal(File.ReadAllText(Path.Combine(Key, "serial")), shown);
            });
        }

        [Theory]
        [MemberData(nameof(Programs))]
        public void RandomIsNewHexEachClick(string program)
        {
            WithForm1(program, form =>
            {
                string first = Assert.Single(Click(form, "Rand"));
                string second = Assert.Single(Click(form, "Rand"));
                Assert.Matches("^[0-9A-F]{64}$", first);
                Assert.Matches("^[0-9A-F]{64}$", second);
                // Two clicks must give different values, each 64 hex digits.
                Assert.NotEqual(first, second);
            });
        }

        static void AssertMeasured(string shown, double seconds)
        {
            Match m = Regex.Match(shown, @"クロックカウント=(\d+)\nタイマー計測の経過時間=([\d.]+)ミリ秒");
            Assert.True(m.Success, shown);
            // For 5 seconds the count must lie within 1,875,000 to 2,062,500 and the elapsed time
            // within 5000 to 5500 ms; both ranges allow half a second over.
            Assert.InRange(double.Parse(m.Groups[1].Value), 375000 * seconds, 375000 * (seconds + 0.5));
            Assert.InRange(double.Parse(m.Groups[2].Value), 1000 * seconds, 1000 * (seconds + 0.5));
        }

        [Theory]
        [InlineData("NetCoreSample")]
        [InlineData("NetFrameworkSample")]
        public void TimerAsksForTheKeyThenMeasuresFiveSeconds(string program)
        {
            Unplug();
            WithForm1(program, form =>
            {
                Button timer = Find<Button>(form, "Timer");
                // With the key unplugged the first click asks for it; the button then gets up to 5
                // s to be enabled again before the folder is created, which plugs the key back in.
                Assert.Equal(new[] { "Genjiを接続してください" }, Click(form, "Timer"));
                Pump(() => timer.Enabled, 5);
                Directory.CreateDirectory(Key);
                string shown = Assert.Single(Click(form, "Timer"));
                Assert.StartsWith("5秒(5000ミリ秒)スリープしている間", shown);
                AssertMeasured(shown, 5);
                Pump(() => timer.Enabled, 5);
                // After measuring, the button must be enabled again within 5 s.
                Assert.True(timer.Enabled);
            });
        }

        [Fact]
        public void TimerCountsDownTwentySecondsIntoTheStatusStrip()
        {
            WithForm1("NetCoreSample2", form =>
            {
                Button button = Find<Button>(form, "ELTimerBtn");
                ToolStripItem status = Find<StatusStrip>(form, "statusStrip1").Items[0];
                // As under a debugger: the run's thread may touch the button only through the form.
                Control.CheckForIllegalCrossThreadCalls = true;
                // The finally restores the static flag, so later tests run without the check even
                // when a click or pump throws.
                try
                {
                    Click(form, "ELTimerBtn", 0);
                    // The click returns at once; Pump waits up to 40 s for 10秒 and then up to 15 s
                    // for タイマー, and does not fail on timeout, so only the assertions after it
                    // decide the outcome.
                    Pump(() => button.Text == "10秒");
                    Pump(() => button.Text == "タイマー", 15);
                }
                finally { Control.CheckForIllegalCrossThreadCalls = false; }
                Assert.StartsWith("20秒(20000ミリ秒)スリープしている間", status.Text);
                AssertMeasured(status.Text, 20);
                Assert.Equal("タイマー", button.Text);
                Click(form, "ELTimerBtn", 0);
                Assert.Equal("", status.Text);
            });
        }
    }
}
