/*
 * Drives RSAForm and SigForm from Form1 on each program; tests that need key pair #1 create it
 * first in a separate visit to the RSA dialog, then check the boxes and text boxes after each
 * click.
 */
using System.Windows.Forms;
using Xunit;

namespace Security.Tests
{
    /// <summary>RSAForm and SigForm as each program's Form1 opens them.</summary>
    public class RsaTests : Driver
    {
        /// <summary>
        /// Answers the question box Yes and expects two boxes, the question and then the
        /// confirmation; the dialog is closed afterwards.
        /// </summary>
        static void CreateKeyPair(Form form)
        {
            InDialog(form, "RSA暗号化/復号化", dialog =>
                Assert.Equal(new[] { "キーペアを生成しますか？", "生成しました" }, Click(dialog, "キーペア生成(#1)", 2, "Yes")));
        }

        [Theory]
        [MemberData(nameof(Programs))]
        public void DecryptGivesTheEncryptedTextBack(string program)
        {
            WithForm1(program, form =>
            {
                CreateKeyPair(form);
                InDialog(form, "RSA暗号化/復号化", dialog =>
                {
                    TextBox plain = Find<TextBox>(dialog, "PlainText"), cipher = Find<TextBox>(dialog, "CipherText");
                    plain.Text = "暗号化するテキスト abc";
                    Assert.Empty(Click(dialog, "暗号化", 0));
                    // 256 hex digits are 128 bytes, the length the label reports.
                    Assert.Matches("^[0-9A-F]{256}$", cipher.Text);
                    Assert.Equal("長さ(バイナリ)=128", Find<Label>(dialog, "labelLength").Text);
                    // Encrypt empties the plain box and decrypt empties the cipher box, so the
                    // text shown at the end comes only from decryption.
                    Assert.Equal("", plain.Text);
                    Assert.Empty(Click(dialog, "復号化", 0));
                    Assert.Equal("暗号化するテキスト abc", plain.Text);
                    Assert.Equal("", cipher.Text);
                });
            });
        }

        [Fact]
        public void EncryptRefusesEmptyOrLongTextAndDecryptEmptyCipher()
        {
            WithForm1("NetFrameworkSample", form => InDialog(form, "RSA暗号化/復号化", dialog =>
            {
                TextBox plain = Find<TextBox>(dialog, "PlainText");
                // Text of only a space counts as empty.
                plain.Text = " ";
                Assert.Equal(new[] { "テキストが空です" }, Click(dialog, "暗号化"));
                plain.Text = new string('あ', 40);
                Assert.Equal(new[] { "データが長すぎます" }, Click(dialog, "暗号化"));
                // This box carries a caption, shown after the '|'.
                Assert.Equal(new[] { "暗号化文字列が空です|復号化" }, Click(dialog, "復号化"));
            }));
        }

        [Fact]
        public void NoAnswerMakesNoKeyPairToEncryptWith()
        {
            WithForm1("NetCoreSample", form => InDialog(form, "RSA暗号化/復号化", dialog =>
            {
                // Answering No leaves only the question box, and encrypting afterwards fails.
                Assert.Equal(new[] { "キーペアを生成しますか？" }, Click(dialog, "キーペア生成(#1)", 1, "No"));
                Find<TextBox>(dialog, "PlainText").Text = "text";
                Assert.Equal(new[] { "EncryptDataRSA;-6" }, Click(dialog, "暗号化"));
            }));
        }

        [Theory]
        [MemberData(nameof(Programs))]
        public void SignatureVerifiesUntilTheTextChanges(string program)
        {
            WithForm1(program, form =>
            {
                CreateKeyPair(form);
                InDialog(form, "RSA署名/検証", dialog =>
                {
                    TextBox data = Find<TextBox>(dialog, "DataText");
                    data.Text = "署名するテキスト";
                    Assert.Empty(Click(dialog, "署名", 0));
                    Assert.Matches("^[0-9A-F]{256}$", Find<TextBox>(dialog, "SigText").Text);
                    Assert.Equal(new[] { "署名検証成功" }, Click(dialog, "検証"));
                    // Changing the text after signing makes the same signature fail verification.
                    data.Text += "!";
                    Assert.Equal(new[] { "VerifyDataRSA;-9" }, Click(dialog, "検証"));
                });
            });
        }

        [Fact]
        public void VerifyRefusesEmptyTextOrSignature()
        {
            WithForm1("NetCoreSample2", form => InDialog(form, "RSA署名/検証", dialog =>
            {
                // The empty text is refused first; once text is given, the empty signature box is
                // refused next.
                Assert.Equal(new[] { "テキストが空です" }, Click(dialog, "検証"));
                Find<TextBox>(dialog, "DataText").Text = "text";
                Assert.Equal(new[] { "署名が空です" }, Click(dialog, "検証"));
            }));
        }
    }
}
