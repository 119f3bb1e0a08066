/*
 * Builds the main demo window, whose buttons each run one dongle operation through a single shared
 * API object. Each handler opens a session with Init, calls Count, runs its operation and calls
 * Release. The handlers read an APIException whose Message is "Count" with errorNo 0 as the case
 * where no dongle is present. The timer demo runs on a thread-pool thread so the five-second wait
 * does not block the UI. Data, RSA and signature work is handed to modal child forms that receive
 * the same API object. WndProc listens for a registered device-change message and reports the
 * current device count.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GenjiDotNet;
using System.Threading;
using System.Security;
using System.Security.Cryptography;

namespace NetCoreSample
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// This object is shared with the child forms, and every operation here and there opens and
        /// closes its own session on it.
        /// </summary>
        API api = new API();
        /// <summary>
        /// Registers a message ID under this name, and WndProc compares each incoming message
        /// against it. A window message can only be matched by the ID that RegisterWindowMessage
        /// returns for the same string.
        /// </summary>
        uint devChangeMsg = WinAPI.RegisterWindowMessage("ELDongleAPI_Device_Change");

        public Form1()
        {
            InitializeComponent();
            // Opens a session and closes it again straight away, so no session stays open while
            // the form is idle.
            api.Init();
            api.Release();
        }

        ~Form1()
        {
        }

        private void ReadGUSN_Click(object sender, EventArgs e)
        {
            
            try
            {
                api.Init();
                api.Count();
                MessageBox.Show(api.ReadGUSN(1234, 1));
            }
            catch (APIException ex)
            {
                // A missing dongle gets a connect prompt, and every other API error shows the call
                // name and error number.
                if (ex.Message == "Count" && ex.errorNo == 0) {
                    MessageBox.Show("Genjiを接続してください");
                }
                else {
                    MessageBox.Show(ex.Message + ";" + ex.errorNo.ToString());
                }
            }
            api.Release();
        }

        /// <summary>
        /// Runs on a pool thread. It measures a 5000 ms sleep with an ELTimer and shows both the
        /// raw count and the milliseconds.
        /// </summary>
        private void SleepTimerFunc(Object arg)
        {
            try {
                api.Init();
                api.Count();
                // ELTimer creates its own API instance and opens a separate session of its own;
                // Stop releases that session.
                ELTimer timer = new ELTimer(1234, 1);
                timer.Start();
                Thread.Sleep(5000);
                timer.Stop();
                MessageBox.Show("5秒(5000ミリ秒)スリープしている間のクロックカウント=" + timer.Count().ToString() + "\nタイマー計測の経過時間=" + timer.Millsec().ToString() + "ミリ秒");
            }
            catch (APIException ex) {
                if (ex.Message == "Count" && ex.errorNo == 0) {
                    MessageBox.Show("Genjiを接続してください");
                }
                else {
                    MessageBox.Show(ex.Message + ";" + ex.errorNo.ToString());
                }
            }
            catch (Exception) {
            }
            // Re-enables the button that Timer_Click disabled, on the UI thread that owns it.
            Invoke(new Action(() => Timer.Enabled = true));
            api.Release();
        }

        private void Timer_Click(object sender, EventArgs e)
        {
            try {
                // The button is disabled first so that a second click cannot queue another
                // measurement while one is running; SleepTimerFunc turns it back on.
                Timer.Enabled = false;
                ThreadPool.QueueUserWorkItem(new WaitCallback(SleepTimerFunc));
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The dialog borrows the shared API object, and the form is disposed once the dialog
        /// closes.
        /// </summary>
        private void Data_Click(object sender, EventArgs e)
        {
            dataForm form = new dataForm(api);
            form.ShowDialog();
            form.Dispose();
        }

        private void RSAEncrypt_Click(object sender, EventArgs e)
        {
            RSAForm form = new RSAForm(api);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// The lock and the unlock handler make the same LockData2 call except for the second
        /// argument, which is 1 here and 0 for unlock.
        /// </summary>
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
                    MessageBox.Show("Genjiを接続してください");
                }
                else {
                    MessageBox.Show(ex.Message + ";" + ex.errorNo.ToString());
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
                    MessageBox.Show("Genjiを接続してください");
                }
                else {
                    MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
                }
            }
            api.Release();
        }

        private void LEDON_Click(object sender, EventArgs e)
        {
            try {
                api.Init();
                api.Count();
                // The three LED handlers differ only in the first SetLED argument: -1 for on, 0
                // for off and 3 for blink.
                api.SetLED(-1, 1);
            }
            catch (APIException ex) {
                if (ex.Message == "Count" && ex.errorNo == 0) {
                    MessageBox.Show("Genjiを接続してください");
                }
                else {
                    MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
                }
            }
            api.Release();
        }

        private void LEDOFF_Click(object sender, EventArgs e)
        {
            try {
                api.Init();
                api.Count();
                api.SetLED(0, 1);
            }
            catch (APIException ex) {
                if (ex.Message == "Count" && ex.errorNo == 0) {
                    MessageBox.Show("Genjiを接続してください");
                }
                else {
                    MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
                }
            }
            api.Release();
        }

        private void LEDBLINK_Click(object sender, EventArgs e)
        {
            try {
                api.Init();
                api.Count();
                api.SetLED(3, 1);
            }
            catch (APIException ex) {
                if (ex.Message == "Count" && ex.errorNo == 0) {
                    MessageBox.Show("Genjiを接続してください");
                }
                else {
                    MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
                }
            }
            api.Release();
        }

        private void MemSize2_Click(object sender, EventArgs e)
        {
            try {
                api.Init();
                api.Count();
                MessageBox.Show("メモリサイズ: " + api.MemSize2(1).ToString() + "バイト");
            }
            catch (APIException ex) {
                if (ex.Message == "Count" && ex.errorNo == 0) {
                    MessageBox.Show("Genjiを接続してください");
                }
                else {
                    MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
                }
            }
            api.Release();
        }

        private void Rand_Click(object sender, EventArgs e)
        {
            try {
                api.Init();
                api.Count();
                byte[] rand = new byte[32];
                // Fills the 32-byte buffer, which Convert.ToHexString shows as 64 hex characters.
                api.GetRand(1234, 32, rand, 1);
                MessageBox.Show(Convert.ToHexString(rand));
            }
            catch (APIException ex) {
                if (ex.Message == "Count" && ex.errorNo == 0) {
                    MessageBox.Show("Genjiを接続してください");
                }
                else {
                    MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
                }
            }
            api.Release();
        }

        private void Signature_Click(object sender, EventArgs e)
        {
            SigForm form = new SigForm(api);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// For the registered device-change message, it opens a session and reads the device count.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == devChangeMsg) {
                try {
                    api.Init();
                    int count = api.Count();
                    // Only DBT_DEVICEARRIVAL is reported as a connection; any other WParam is
                    // reported as a removal.
                    if ((uint)m.WParam == WinAPI.DBT_DEVICEARRIVAL) {
                        MessageBox.Show("接続:" + count.ToString());
                    }
                    else {
                        MessageBox.Show("抜き取り:" + count.ToString());
                    }
                }
                catch (APIException ex) {
                    // Count throwing with errorNo 0 means no device is left, so it is shown as a
                    // removal with count 0.
                    if (ex.Message == "Count" && ex.errorNo == 0) {
                        MessageBox.Show("抜き取り:0");
                    }
                    else {
                        MessageBox.Show(ex.Message + "- Error;" + ex.errorNo.ToString());
                    }
                }
                api.Release();
            }
            // デフォルトの処理に任せる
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
