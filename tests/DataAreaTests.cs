/*
 * Runs dataForm through Form1's button on each program, with the key plugged in by Driver unless a
 * test unplugs it first, and checks both the message boxes each click raises and what the text box
 * holds afterwards.
 */
using System.Windows.Forms;
using Xunit;

namespace Security.Tests
{
    /// <summary>dataForm, as Form1's データ書込/読込 opens it, on data area #2.</summary>
    public class DataAreaTests : Driver
    {
        /// <summary>
        /// Form1 and the dialog are both closed when test returns or throws; the text box is found
        /// by its name, textData.
        /// </summary>
        static void InDataForm(string program, System.Action<Form, TextBox> test)
        {
            WithForm1(program, form => InDialog(form, "データ書込/読込", dialog => test(dialog, Find<TextBox>(dialog, "textData"))));
        }

        [Theory]
        [MemberData(nameof(Programs))]
        public void TextWrittenIsReadBack(string program)
        {
            InDataForm(program, (dialog, text) =>
            {
                text.Text = "鍵のデータ abc";
                Assert.Equal(new[] { "書き込み成功" }, Click(dialog, "データ書込"));
                // A successful write empties the box, so the text seen after reading can only have
                // come back from the key.
                Assert.Equal("", text.Text);
                // expect 0 asserts that the read raises no box at all.
                Assert.Empty(Click(dialog, "データ読込", 0));
                Assert.Equal("鍵のデータ abc", text.Text);
                Assert.Equal(new[] { "領域#2 サイズ: 4096バイト" }, Click(dialog, "メモリー領域サイズ"));
            });
        }

        /// <summary>
        /// Each program words the refusal its own way, so the expected text is given per program.
        /// </summary>
        [Theory]
        [InlineData("NetCoreSample", "WriteData2:-4")]
        [InlineData("NetCoreSample2", "WriteData2:-4")]
        [InlineData("NetFrameworkSample", "WriteData2;-4")]
        public void LockStopsWritesUntilUnlocked(string program, string refused)
        {
            InDataForm(program, (dialog, text) =>
            {
                Assert.Equal(new[] { "ロック成功" }, Click(dialog, "書込ロック"));
                text.Text = "locked";
                Assert.Equal(new[] { refused }, Click(dialog, "データ書込"));
                Assert.Equal("locked", text.Text);
                Assert.Equal(new[] { "アンロック成功" }, Click(dialog, "書込ロック解除"));
                Assert.Equal(new[] { "書き込み成功" }, Click(dialog, "データ書込"));
            });
        }

        [Fact]
        public void TextPastTheAreaIsRefused()
        {
            InDataForm("NetCoreSample", (dialog, text) =>
            {
                text.Text = new string('x', 4093);
                Assert.Equal(new[] { "WriteData2:-3" }, Click(dialog, "データ書込"));
                // A refused write leaves the text in place, where a successful one empties it.
                Assert.Equal(4093, text.Text.Length);
            });
        }

        [Theory]
        [InlineData("NetCoreSample", "Genjiが見つかりません")]
        [InlineData("NetCoreSample2", "Genjiが見つかりません")]
        [InlineData("NetFrameworkSample", "Genjiを接続してください")]
        public void ReadWithNoKeyAsksForIt(string program, string message)
        {
            Unplug();
            InDataForm(program, (dialog, text) => Assert.Equal(new[] { message }, Click(dialog, "データ読込")));
        }
    }
}
