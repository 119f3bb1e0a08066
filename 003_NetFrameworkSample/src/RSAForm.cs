/*
 * Dialog for RSA on the device: it generates a key pair, encrypts UTF-8 text into a hex string and
 * decrypts that string back to text. It works through the API instance passed in by the main
 * window, and each handler brackets its work with Init/Count and a closing Release. Encrypt fills
 * CipherText and clears PlainText, and Decrypt does the reverse, so the two boxes carry the data
 * between steps.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using GenjiDotNet;

namespace NetFrameworkSample
{
    public partial class RSAForm : Form
    {
        GenjiDotNet.API api;

        public RSAForm(GenjiDotNet.API api_)
        {
            InitializeComponent();
            this.api = api_;
        }

        private void createkey_Click(object sender, EventArgs e)
        {

            try
            {
                this.api.Init();
                this.api.Count();

                // The question comes after Init and Count, so a missing device is reported before
                // the user is asked.
                if (MessageBox.Show("キーペアを生成しますか？", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.api.CreateRSAKeyPair(1234, 1, 1);

                    MessageBox.Show("生成しました");
                }
            }
            catch (GenjiDotNet.APIException ex)
            {
                if (ex.Message == "Count" && ex.errorNo == 0)
                    MessageBox.Show("Genjiを接続してください");
                else
                    MessageBox.Show(ex.Message + ";" + ex.errorNo.ToString());
            }
            this.api.Release();

        }

        private void Encrypt_Click(object sender, EventArgs e)
        {
            if (PlainText.Text.Trim().Length == 0)
            {
                MessageBox.Show("テキストが空です");
                return;
            }

            try
            {
                this.api.Init();
                this.api.Count();


                byte[] data = Encoding.UTF8.GetBytes(PlainText.Text);

                // The limit counts UTF-8 bytes, not characters. For example, 40 three-byte
                // Japanese characters give 120 bytes and are refused, while 117 ASCII characters
                // pass.
                if (data.Length > 117){
                    MessageBox.Show("データが長すぎます");
                    // This return skips the Release at the end of the method, so Release is called
                    // here.
                    this.api.Release();
                    return;
                }

                byte[] cipher = new byte[256];

                // size goes in as the buffer capacity of 256. Only the first size bytes are copied
                // afterwards, so the call is expected to set it to the real ciphertext length.
                short size = (short)cipher.Length;

                this.api.EncryptDataRSA(1234, 1, data, (short)data.Length, cipher, ref size, 1);

                byte[] result = new byte[size];
                System.Buffer.BlockCopy(cipher, 0, result, 0, size);

                string conv = BitConverter.ToString(result).Replace("-", "");

                CipherText.Text = conv;
                labelLength.Text = "長さ(バイナリ)=" + result.Length.ToString();

                PlainText.Text = "";
            }
            catch (GenjiDotNet.APIException ex)
            {
                if (ex.Message == "Count" && ex.errorNo == 0)
                    MessageBox.Show("Genjiを接続してください");
                else
                    MessageBox.Show(ex.Message + ";" + ex.errorNo.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            this.api.Release();

        }

        private void Decrypt_Click(object sender, EventArgs e)
        {

            // plainSize starts as the 128-byte capacity and is later used as the decoded length.
            byte[] plain = new byte[128];
            short plainSize = 128;


            try
            {
                this.api.Init();
                this.api.Count();

                // This check runs after Init, so its early return must call Release itself.
                if (CipherText.Text.Trim().Length == 0)
                {
                    MessageBox.Show("暗号化文字列が空です", "復号化");
                    this.api.Release();
                    return;
                }
                // CipherText is expected to hold the hex text that Encrypt_Click wrote.
                // Surrounding whitespace is trimmed first, and any exception from the conversion
                // lands in the generic catch.
                byte[] cipher = Util.StringToByteArray(CipherText.Text.Trim());

                short cipherSize = (short)cipher.Length;

                this.api.DecryptDataRSA(1234, 1, cipher, cipherSize, plain, ref plainSize, 1);

                labelLength.Text = "";
                CipherText.Text = "";
                // Only the first plainSize bytes are decoded; the rest of the 128-byte buffer is
                // ignored.
                PlainText.Text = Encoding.UTF8.GetString(plain, 0, plainSize);
            }
            catch (GenjiDotNet.APIException ex)
            {
                if (ex.Message == "Count" && ex.errorNo == 0)
                    MessageBox.Show("Genjiを接続してください");
                else
                    MessageBox.Show(ex.Message + ";" + ex.errorNo.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            this.api.Release();
        }
    }
}
