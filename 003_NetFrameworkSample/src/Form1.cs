/*
 * Main window of a demo that drives a Genji device through one GenjiDotNet.API instance, which it
 * also hands to the data, RSA and signature dialogs. Most handlers open a session with Init, call
 * Count, make one device call and report the outcome in a message box. The timer demo runs on a
 * thread-pool thread and re-enables its button through Invoke. Device arrival and removal come in
 * as a registered window message. WndProc handles that message and shows the current device count.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Runtime.InteropServices;


using GenjiDotNet;


namespace NetFrameworkSample
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One API object is shared by every handler here and by the three dialogs. Init and
        /// Release calls bracket each operation, not the object's lifetime.
        /// </summary>
        private GenjiDotNet.API api = new GenjiDotNet.API();
        /// <summary>
        /// RegisterWindowMessage returns the same id to every caller that registers this exact
        /// string. WndProc can therefore recognise the device-change broadcast by comparing m.Msg
        /// with this value.
        /// </summary>
        uint devChangeMsg = WinAPI.RegisterWindowMessage("ELDongleAPI_Device_Change");

        public Form1()
        {
            InitializeComponent();

            // Init is followed at once by Release, so no session is left open once the form is
            // built.
            this.api.Init();
            this.api.Release();
        }

        /// <summary>
        /// The three LED handlers differ only in the first argument they pass to SetLED: -1, 0 or
        /// 3.
        /// </summary>
        private void LEDON_Click(object sender, EventArgs e)
        {
            try
            {
                this.api.Init();
                this.api.Count();
                // 「デバイスID(int)」にはデバイスのインデックス[0-...]もしくは-1を指定する
                this.api.SetLED(-1, 1);
            }
            catch (GenjiDotNet.APIException ex)
            {
                // An APIException with message "Count" and errorNo 0 is treated as no device
                // attached. Any other API error shows its message and number.
                if (ex.Message == "Count" && ex.errorNo == 0)
                    MessageBox.Show("Genjiを接続してください");
                else
                    MessageBox.Show(ex.Message + ";" + ex.errorNo.ToString());
            }
        }

        private void LEDOFF_Click(object sender, EventArgs e)
        {
            try
            {
                this.api.Init();
                this.api.Count();
                // 「デバイスID(int)」にはデバイスのインデックス[0-...]もしくは-1を指定する
                this.api.SetLED(0, 1);
            }
            catch (GenjiDotNet.APIException ex)
            {
                if (ex.Message == "Count" && ex.errorNo == 0)
                    MessageBox.Show("Genjiを接続してください");
                else
                    MessageBox.Show(ex.Message + ";" + ex.errorNo.ToString());
            }
        }

        private void LEDBLINK_Click(object sender, EventArgs e)
        {
            try
            {
                this.api.Init();
                this.api.Count();
                // 「デバイスID(int)」にはデバイスのインデックス[0-...]もしくは-1を指定する
                this.api.SetLED(3, 1);
            }
            catch (GenjiDotNet.APIException ex)
            {
                if (ex.Message == "Count" && ex.errorNo == 0)
                    MessageBox.Show("Genjiを接続してください");
                else
                    MessageBox.Show(ex.Message + ";" + ex.errorNo.ToString());
            }
        }

        private void ReadGUSN_Click(object sender, EventArgs e)
        {
            try
            {
                this.api.Init();
                this.api.Count();

                // The string returned by ReadGUSN is shown as is.
                MessageBox.Show(this.api.ReadGUSN(1234, 1));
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

            // Both catches handle the exception and fall through, so Release runs after success or
            // failure.
            this.api.Release();
        }

        /// <summary>
        /// Timer_Click queues this method on a pool thread, so the five-second Sleep does not
        /// freeze the window. The message box here is raised from that worker thread.
        /// </summary>
        private void SleepTimerFunc(object arg)
        {
            // Exceptions other than APIException are discarded, so control always reaches the
            // re-enable step below.
            try
            {
                this.api.Init();
                this.api.Count();

                // タイマー作成
                GenjiDotNet.ELTimer el = new GenjiDotNet.ELTimer(1234, 1); //.Net用拡張クラスのコンストラクタ. 1は装置番号

                // タイマー計測開始
                el.Start();

                // 5秒スリープ
                System.Threading.Thread.Sleep(5000);

                // タイマー計測 終了
                el.Stop();

                // クロックカウント数取得 と ミリ秒時間取得
                MessageBox.Show("5秒(5000ミリ秒)スリープしている間のクロックカウント=" + el.Count().ToString() + "\nタイマー計測の経過時間=" + el.Millsec().ToString() + "ミリ秒");
            }
            catch (GenjiDotNet.APIException ex)
            {
                if (ex.Message == "Count" && ex.errorNo == 0)
                    MessageBox.Show("Genjiを接続してください");
                else
                    MessageBox.Show(ex.Message + ";" + ex.errorNo.ToString());
            }
            catch (Exception)
            {
            }

            // Re-enabled after success or failure, on the UI thread that owns the button.
            this.Invoke(new Action(() => Timer.Enabled = true));
            this.api.Release();
        }


        private void Timer_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabling the button first stops a second click from queuing another run until
                // SleepTimerFunc re-enables it.
                Timer.Enabled = false;

                // QueueUserWorkItem returns at once. SleepTimerFunc matches the WaitCallback
                // signature and receives null as its argument.
                ThreadPool.QueueUserWorkItem(this.SleepTimerFunc);

                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Rand_Click(object sender, EventArgs e)
        {
            try
            {
                // 乱数生成
                this.api.Init();
                this.api.Count();

                byte[] rand = new byte[32];
                // The call fills the 32-byte array in place. The requested length of 32 matches
                // the array size.
                this.api.GetRand(1234, 32, rand, 1);

                // BitConverter.ToString yields hyphen-separated upper-case hex pairs: {0x0A, 0xFF}
                // becomes "0A-FF", then "0AFF". So 32 bytes give 64 characters.
                string conv = BitConverter.ToString(rand).Replace("-", "");
                MessageBox.Show(conv);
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

        private void Data_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, and a modally shown form is not disposed
            // on close, hence the explicit Dispose. The dialog uses this.api with its own
            // Init/Release calls.
            dataForm dlg = new dataForm(this.api);
            dlg.ShowDialog();
            dlg.Dispose();
        }

        private void RSAEncrypt_Click(object sender, EventArgs e)
        {
            RSAForm dlg = new RSAForm(this.api);
            dlg.ShowDialog();
            dlg.Dispose();

        }

        private void Signature_Click(object sender, EventArgs e)
        {
            SigForm dlg = new SigForm(this.api);
            dlg.ShowDialog();
            dlg.Dispose();
        }

        protected override void WndProc(ref Message m)
        {

            // m.Msg is compared with the registered id. Other messages go straight to
            // base.WndProc.
            if (m.Msg == devChangeMsg)
            {
                try
                {
                    this.api.Init();
                    // The count is taken after the change, so the box shows how many devices are
                    // attached now.
                    int num = this.api.Count();

                    // WParam DBT_DEVICEARRIVAL is treated as a connect; any other value is
                    // reported as removal.
                    if ((int)m.WParam == WinAPI.DBT_DEVICEARRIVAL)
                        MessageBox.Show("接続:" + num.ToString());
                    else
                        MessageBox.Show("抜き取り:" + num.ToString());
                }
                catch (GenjiDotNet.APIException ex)
                {
                    // Here a Count failure with errorNo 0 means the last device is gone, so it is
                    // reported as a removal with zero devices.
                    if (ex.Message == "Count" && ex.errorNo == 0)
                        MessageBox.Show("抜き取り:0");
                    else
                        MessageBox.Show(ex.Message + "- Error;" + ex.errorNo.ToString());

                }
                this.api.Release();
            }

            // This runs for every message, including the device-change one, so default window
            // processing still happens.
            base.WndProc(ref m);
        }


        private void Form1_Load(object sender, EventArgs e)
        {
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }

}
