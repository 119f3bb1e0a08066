/*
 * Windows Forms dialog that signs the UTF-8 bytes of the upper text box through the injected API
 * object and shows the result as hex in the lower box, or verifies that text against the data.
 * Each click calls Init, then Count, then the sign or verify call, then Release; errors are shown
 * in message boxes.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GenjiDotNet;

namespace NetFrameworkSample
{
    public partial class SigForm : Form
    {
        /// <summary>
        /// Supplied by the caller; each click handler initializes and releases it for that click
        /// only.
        /// </summary>
        private GenjiDotNet.API api;

        public SigForm(GenjiDotNet.API api_)
        {
            InitializeComponent();

            api = api_;
        }

        private void btnSignature_Click(object sender, EventArgs e)
        {
            try
            {
                api.Init();

                int connectCount = api.Count();

                if (DataText.Text.Trim().Length == 0)
                {
                    MessageBox.Show("テキストが空です");
                    api.Release();
                    return;
                }

                byte[] data = Encoding.UTF8.GetBytes(DataText.Text);
                // outputlen is passed by ref, so the call can shorten it; only that many bytes are
                // copied out below.
                byte[] output = new byte[129];
                short outputlen = 129;

                api.SignDataRSA(1234, 1, data, (short)data.Length, output, ref outputlen, 1);

                byte[] wk = new byte[outputlen];
                Buffer.BlockCopy(output, 0, wk, 0, outputlen);

                // BitConverter yields dash-separated pairs, so bytes 0xAB,0xCD become "AB-CD" and
                // then "ABCD".
                string text = BitConverter.ToString(wk).Replace("-", "");
                SigText.Text = text;

            }
            catch (APIException apiException)
            {
                // An APIException whose message is "Count" with error 0 gets the connect prompt;
                // any other is shown as message;errorNo.
                if (apiException.Message == "Count" && apiException.errorNo == 0)
                {
                    MessageBox.Show("Genjiを接続してください");

                }
                else
                {
                    MessageBox.Show(apiException.Message + ";" + apiException.errorNo.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Runs after either catch, but not after the early return above, which calls Release
            // itself.
            api.Release();
        }

        private void btnVerify_Click(object sender, EventArgs e)
        {
            try
            {
                // These checks return before Init, so nothing needs releasing on this path.
                if (DataText.Text.Trim().Length == 0)
                {
                    MessageBox.Show("テキストが空です");
                    return;
                }

                if (SigText.Text.Trim().Length == 0)
                {
                    MessageBox.Show("署名が空です");
                    return;
                }

                byte[] data = Encoding.UTF8.GetBytes(DataText.Text);
                byte[] sig = Util.StringToByteArray(SigText.Text);

                api.Init();

                int connectCount = api.Count();

                api.VerifyDataRSA(1234, 1, data, (short)data.Length, sig, (short)sig.Length, 1);

                MessageBox.Show("署名検証成功");

            }
            catch (APIException apiException)
            {
                if (apiException.Message == "Count" && apiException.errorNo == 0)
                {
                    MessageBox.Show("Genjiを接続してください");

                }
                else
                {
                    MessageBox.Show(apiException.Message + ";" + apiException.errorNo.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            api.Release();

        }
    }
}
