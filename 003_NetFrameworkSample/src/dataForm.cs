/*
 * Dialog for the device's second data area: it reports the area's size, locks or unlocks writes,
 * and stores or loads text. Text is stored as a 4-byte length prefix followed by its UTF-8 bytes,
 * written from offset 0. Reading takes the prefix first and then that many bytes from offset 4.
 * Each operation opens with Init and Count on the shared API instance and ends with Release.
 */
using System;
using System.Text;
using System.Windows.Forms;
using GenjiDotNet;

namespace NetFrameworkSample
{
    public partial class dataForm : Form
    {
        GenjiDotNet.API api;

        public dataForm(GenjiDotNet.API api_)
        {
            InitializeComponent();

            this.api = api_;
        }

        private void MemSize2_Click(object sender, EventArgs e)
        {
            try
            {
                this.api.Init();
                this.api.Count();

                // MemSize2 takes only the device argument and returns the area size, shown in
                // bytes.
                MessageBox.Show("領域#2 サイズ: " + this.api.MemSize2(1).ToString() + "バイト");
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

        private void WriteLock_Click(object sender, EventArgs e)
        {
            try
            {
                this.api.Init();
                this.api.Count();

                // Locking and unlocking make the same call and differ only in the second argument:
                // 1 here, 0 in WriteUnlock_Click.
                this.api.LockData2(1234, 1, 987654123U, 1);
                
                MessageBox.Show("ロック成功");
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

        private void WriteUnlock_Click(object sender, EventArgs e)
        {
            try
            {
                this.api.Init();
                this.api.Count();

                this.api.LockData2(1234, 0, 987654123U, 1);

                MessageBox.Show("アンロック成功");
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

        private bool WriteData(byte[] data)
        {
            try
            {
                // BitConverter.GetBytes(int) gives 4 bytes in machine byte order, the order
                // BitConverter.ToInt32 uses when reading. For example, "abc" gives 3 data bytes, a
                // prefix of 03 00 00 00 on a little-endian machine, and a 7-byte buffer.
                byte[] sizeBuf = BitConverter.GetBytes(data.Length);// 頭にデータサイズを設定

                byte[] Buf = new byte[data.Length + sizeBuf.Length];

                System.Buffer.BlockCopy(sizeBuf, 0, Buf, 0, sizeBuf.Length); // データサイズ
                System.Buffer.BlockCopy(data, 0, Buf, sizeBuf.Length, data.Length); // データ


                // Init comes only after the buffer is built, so the session is opened just for the
                // write.
                this.api.Init();
                this.api.Count();

                // The length is cast to short, so the whole buffer, prefix included, must stay
                // within 32767 bytes.
                this.api.WriteData2(1234, Buf, 0, (short)Buf.Length, 1);

                MessageBox.Show("書き込み成功");
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged to btnWrite_Click, after the finally has
                // released the session.
                throw;
            }
            finally
            {
                this.api.Release();
            }

            // This line is reached only when nothing threw; a failure propagates instead of
            // returning false.
            return true;
        }


        private void btnWrite_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(this.textData.Text);

                this.WriteData(data);

                // This line is skipped when WriteData throws, so the text stays in the box for
                // another try.
                this.textData.Text = "";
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
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            try
            {
                this.api.Init();
                this.api.Count();

                // データサイズを先頭から4バイト読込み

                byte[] sizeBuf = new byte[4];

                this.api.ReadData2(1234, sizeBuf, 0, 4, 1);

                // The size comes from the device, so an area never written through WriteData can
                // give any value. A negative one makes the allocation below throw, and the generic
                // catch reports it.
                int dataSize = BitConverter.ToInt32(sizeBuf, 0);

                // 指定データサイズを読込み
                
                byte[] data = new byte[dataSize];

                // The read starts at offset 4, just past the prefix, and dataSize is cast to short
                // for the call.
                this.api.ReadData2(1234, data, 4, (short)dataSize, 1);

                this.textData.Text = Encoding.UTF8.GetString(data);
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
