/*
 * Reads and writes text in the dongle's Data2 area, locks and unlocks writes to it, and shows its
 * size. The text is stored as a 4-byte length from BitConverter followed by the UTF-8 bytes,
 * starting at offset 0. Reading gets the length first and then that many bytes from offset 4. Each
 * action opens and closes its own session on an API object that belongs to the caller.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GenjiDotNet;

namespace NetCoreSample
{
    public partial class dataForm : Form
    {
        /// <summary>
        /// Belongs to the opening form, which keeps using it after this dialog closes.
        /// </summary>
        API api;

        public dataForm(API api_)
        {
            InitializeComponent();
            api = api_;
        }

        private void WriteLock_Click(object sender, EventArgs e)
        {
            try {
                api.Init();
                api.Count();
                api.LockData2(1234, 1, 987654123, 1);
                MessageBox.Show("ロック成功");
            }
            catch (APIException ex) {
                if (ex.Message == "Count" && ex.errorNo == 0) {
                    MessageBox.Show("Genjiが見つかりません");
                }
                else {
                    MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
                }
            }
            api.Release();
        }

        private void WriteUnlock_Click(object sender, EventArgs e)
        {
            try {
                api.Init();
                api.Count();
                api.LockData2(1234, 0, 987654123, 1);
                MessageBox.Show("アンロック成功");
            }
            catch (APIException ex) {
                if (ex.Message == "Count" && ex.errorNo == 0) {
                    MessageBox.Show("Genjiが見つかりません");
                }
                else {
                    MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
                }
            }
            api.Release();
        }

        /// <summary>
        /// Returns true or throws. The finally block releases the session on both paths, and the
        /// caller handles the exception.
        /// </summary>
        bool WriteData(byte[] data)
        {
            try {
                // For example, "abc" gives 3 bytes, so 4 length bytes plus 3 data bytes make a
                // 7-byte write at offset 0.
                byte[] dataLen = BitConverter.GetBytes(data.Length);
                byte[] dataWithLen = new byte[data.Length + dataLen.Length];
                Buffer.BlockCopy(dataLen, 0, dataWithLen, 0, dataLen.Length);
                Buffer.BlockCopy(data, 0, dataWithLen, dataLen.Length, data.Length);
                api.Init();
                api.Count();
                // The length is passed as a ushort, so a total over 65535 bytes would be cut to
                // its low 16 bits.
                api.WriteData2(1234, dataWithLen, 0, (ushort)dataWithLen.Length, 1);
                MessageBox.Show("書き込み成功");
                return true;
            }
            catch (Exception) {
                throw;
            }
            finally {
                api.Release();
            }
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            try {
                byte[] data = Encoding.UTF8.GetBytes(textData.Text);
                WriteData(data);
                // The box is cleared only after a successful write, because an exception skips
                // this line.
                textData.Text = "";
            }
            catch (APIException ex) {
                if (ex.Message == "Count" && ex.errorNo == 0) {
                    MessageBox.Show("Genjiが見つかりません");
                }
                else {
                    MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            try {
                byte[] dataLenByte = new byte[4];
                api.Init();
                api.Count();

                // The first 4 bytes hold the length that WriteData stored in front of the text.
                api.ReadData2(1234, dataLenByte, 0, 4, 1);
                int dataLen = BitConverter.ToInt32(dataLenByte);
                // A negative stored length makes this allocation throw, and the general catch
                // below shows that error.
                byte[] data = new byte[dataLen];
                // The text starts at offset 4, right after the length prefix.
                api.ReadData2(1234, data, 4, (ushort)dataLen, 1);
                textData.Text = Encoding.UTF8.GetString(data);
            }
            catch (APIException ex) {
                if (ex.Message == "Count" && ex.errorNo == 0) {
                    MessageBox.Show("Genjiが見つかりません");
                }
                else {
                    MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            api.Release();
        }

        private void MemSize2_Click(object sender, EventArgs e)
        {
            try {
                api.Init();
                api.Count();
                MessageBox.Show("領域#2 サイズ: " + api.MemSize2(1).ToString() + "バイト");
            }
            catch (APIException ex) {
                if (ex.Message == "Count" && ex.errorNo == 0) {
                    MessageBox.Show("Genjiが見つかりません");
                }
                else {
                    MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
                }
            }
            api.Release();
        }
    }
}
