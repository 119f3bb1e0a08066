/*
 * Main window of a demo that drives a Genji USB device through one shared GenjiDotNet.API object.
 * Each button that calls the device wraps the call in Init, Count and Release, and reports errors
 * through the same APIException check. The Data, RSA and signature buttons open modal dialogs that
 * receive the same api object. The timer demo runs on a thread-pool thread and reaches the
 * controls only through Invoke. A thread started on Load listens on a loopback UDP port registered
 * with the API, and closing the form closes that socket, which ends the thread.
 */
using System.Net;
using System.Net.Sockets;

namespace NetCoreSample
{

  public partial class Form1 : Form
  {
    /// <summary>
    /// Shared by the handlers here, the timer and listener threads, and every dialog that receives
    /// it; the device-calling handlers open it with Init and close it with Release.
    /// </summary>
    GenjiDotNet.API api = new GenjiDotNet.API();

    // デバイス抜差時のDevChangeメッセージを登録する
    UInt32 devChangeMsg = WinAPI.RegisterWindowMessage("ELDongleAPI_Device_Change");


    public Form1()
    {
      InitializeComponent();
      // Init followed at once by Release, the same pair the device-calling handlers below wrap
      // around their own calls.
      api.Init();
      api.Release();
    }
    ~Form1()
    {
    }
   
    /// <summary>
    /// USB機器固有シリアルNoを読み取って、表示する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ReadGUSN_Click(object sender, EventArgs e)
    {
      try
      {
        api.Init();
        // Count runs before the device call in each handler; the catch treats only its failure
        // with number 0 as the case where no device was found.
        api.Count();

        MessageBox.Show(api.ReadGUSN(1234, 1));   // 製品番号１２３４, サーバー#1（直下)指定
      }
      catch (GenjiDotNet.APIException ex)
      {
        // エラーメッセージがCount,番号0の場合が、Genjiが無い場合なので、こちらの
        //  メッセージ表示
        if (ex.Message == "Count" && ex.errorNo == 0)
        {
          MessageBox.Show("Genjiが見つかりません");
        }
        else{
          MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
        }
      }
      // Reached after success and after a caught APIException alike.
      api.Release();
    }
    /// <summary>
    /// ELのタイマーを起動後、２０秒間止めた後のクロックカウントを
    /// ELタイマー内で計測した値を表示する
    /// </summary>
    /// <param name="arg"></param>
    private void SleepTimerFunc(Object arg) {
      // Runs on a thread-pool thread queued by ELTimerBtn_Click, so every control change goes
      // through Invoke to the UI thread that owns the controls.
      try
      {
        api.Init();
        api.Count();
        // Clearing the label at the start keeps it empty until the result is written below.
        Invoke(new Action(() => toolStripStatusLabel1.Text = ""));
        GenjiDotNet.ELTimer timer = new GenjiDotNet.ELTimer(1234,1);
        timer.Start();
        // Twenty one-second sleeps with i running from 19 down to 0, so the button counts from 19秒
        // to 0秒 and the wait lasts about 20 s, matching the 20000 ms named in the result text.
        for (int i=19; i >= 0; i--)
        {
          System.Threading.Thread.Sleep(1000);
          // Invoke waits until the UI thread has run the lambda, so the captured loop variable is
          // read before the next decrement and each tick shows its own value.
          Invoke(new Action(() => ELTimerBtn.Text = i.ToString() + "秒"));
        }
        // The results are read only after Stop, and the label then holds text, which makes the
        // next button click clear it instead of starting a run.
        timer.Stop();
        Invoke(new Action(() => toolStripStatusLabel1.Text = "20秒(20000ミリ秒)スリープしている間のクロックカウント=" + timer.Count().ToString()
                                   + "\nタイマー計測の経過時間=" + timer.Millsec().ToString() + "ミリ秒"));
      }
      catch(GenjiDotNet.APIException ex) 
      {
        if (ex.Message == "Count" && ex.errorNo == 0)
        {
          MessageBox.Show("Genjiが見つかりません");
        }
        else
        {
          MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
        }
      }
      catch(Exception)
      {
      }
      // After success or failure, the button shows its name again and takes clicks, on the UI
      // thread that owns it. Release is always reached.
      Invoke(new Action(() => { ELTimerBtn.Text = "タイマー"; ELTimerBtn.Enabled = true; }));
      api.Release();
    }


    private void ELTimerBtn_Click(object sender, EventArgs e)
    {
      try
      {
        // A non-empty label means an earlier result is still shown, so this click only clears it.
        // Example: after a run, the first click clears the label and the second queues a new run.
        if (toolStripStatusLabel1.Text != "")
        {
          toolStripStatusLabel1.Text = "";
          return;
        }
        // The 20-second wait runs on a thread-pool thread, so the UI thread keeps handling input
        // meanwhile. The button is disabled until it ends, so runs cannot overlap.
        ELTimerBtn.Enabled = false;
        ThreadPool.QueueUserWorkItem(SleepTimerFunc);
      }
      catch (Exception ex)
      {
        // Catches only the steps on the UI thread; exceptions inside SleepTimerFunc are handled
        // there.
        MessageBox.Show(ex.Message);
      }

    }

    private void Data_Click(object sender, EventArgs e)
    {
      // The dialog gets the same api object and calls Init and Release on it itself. ShowDialog
      // blocks until the dialog closes, and the explicit Dispose is needed because a form shown
      // modally is not disposed when it closes.
      dataForm df = new dataForm(api);    
      df.ShowDialog();       
      df.Dispose();
    }
    private void RSAEncrypt_Click(object sender, EventArgs e)
    {
      // Same modal pattern as Data_Click: shared api, blocking ShowDialog, explicit Dispose.
      RSAForm rsaf = new RSAForm(api);
      rsaf.ShowDialog();
      rsaf.Dispose();
    }
    /// <summary>
    /// Data２の書込みロック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void WriteLock_Click(object sender, EventArgs e)
    {
      try
      {
        api.Init();
        api.Count();

        // The second argument is 1 here to lock and 0 in WriteUnlock_Click to unlock; the other
        // arguments are the same in both.
        api.LockData2(1234, 1, 987654123, 1);
        MessageBox.Show("ロック成功");
      }
      catch (GenjiDotNet.APIException ex)
      {
        if (ex.Message == "Count" && ex.errorNo == 0)
        {
          MessageBox.Show("Genjiが見つかりません");
        }
        else
        {
          MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
        }
      }
      api.Release();
    }
    /// <summary>
    /// Data2 の書き込みアンロック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void WriteUnlock_Click(object sender, EventArgs e)
    {
      try
      {
        api.Init();
        api.Count();

        api.LockData2(1234, 0, 987654123, 1);
        MessageBox.Show("アンロック成功");
      }
      catch (GenjiDotNet.APIException ex)
      {
        if (ex.Message == "Count" && ex.errorNo == 0)
        {
          MessageBox.Show("Genjiが見つかりません");
        }
        else
        {
          MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
        }
      }
      api.Release();
    }
    /// <summary>
    /// LED の設定 点灯
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LEDON_Click(object sender, EventArgs e)
    {

      try
      {
        api.Init();
        api.Count();

        // The first argument picks the LED mode: -1 here, 0 in LEDOFF_Click and 3 in
        // LEDBLINK_Click; the second is 1 in all three.
        api.SetLED(-1, 1);
      }
      catch (GenjiDotNet.APIException ex)
      {
        if (ex.Message == "Count" && ex.errorNo == 0)
        {
          MessageBox.Show("Genjiが見つかりません");
        }
        else
        {
          MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
        }

      }
      api.Release();
    }
    /// <summary>
    /// LED の設定 消灯
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LEDOFF_Click(object sender, EventArgs e)
    {
      try
      {
        api.Init();
        api.Count();

        api.SetLED(0, 1);
      }
      catch (GenjiDotNet.APIException ex)
      {
        if (ex.Message == "Count" && ex.errorNo == 0)
        {
          MessageBox.Show("Genjiが見つかりません");
        }
        else
        {
          MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
        }
      }
      api.Release();
    }
    /// <summary>
    /// LED の設定 点滅
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LEDBLINK_Click(object sender, EventArgs e)
    {
      try
      {
        api.Init();
        api.Count();

        api.SetLED(3, 1);
      }
      catch (GenjiDotNet.APIException ex)
      {
        if (ex.Message == "Count" && ex.errorNo == 0)
        {
          MessageBox.Show("Genjiが見つかりません");
        }
        else
        {
          MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
        }

      }
      api.Release();
    }
    /// <summary>
    /// 領域#2のサイズ（バイト数取得)
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MemSize2_Click(object sender, EventArgs e)
    {
      try
      {
        api.Init();
        api.Count();

        MessageBox.Show("メモリサイズ: " + api.MemSize2(1) + "バイト");
      }
      catch (GenjiDotNet.APIException ex)
      {
        // Countに失敗=Genjiが無い場合はメッセージ表示
        if (ex.Message == "Count" && ex.errorNo == 0)
        {
          MessageBox.Show("Genjiが見つかりません");
        }
        else
        {
          MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
        }
      }
      api.Release();
    }
    /// <summary>
    /// 32バイト（256ビット）の乱数を生成して、表示
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Rand_Click(object sender, EventArgs e)
    {
      try
      {
        api.Init();
        api.Count();
        // GetRand fills this buffer, which the caller allocates; the length 32 passed to it
        // matches the buffer's size.
        byte[] rand = new byte[32];
        api.GetRand(1234, 32, rand, 1);
        // ToHexString writes two uppercase hex digits per byte, so the 32 bytes show as 64
        // characters.
        MessageBox.Show(Convert.ToHexString(rand));
      }
      catch (GenjiDotNet.APIException ex)
      {
        // Countに失敗=Genjiが無い場合はメッセージ表示
        if (ex.Message == "Count" && ex.errorNo == 0)
        {
          MessageBox.Show("Genjiが見つかりません");
        }
        else
        {
          MessageBox.Show(ex.Message + ":" + ex.errorNo.ToString());
        }
      }
      catch (Exception ex)
      {
        // Any other exception shows only its message, and Release below still runs.
        MessageBox.Show(ex.Message);
      }
      api.Release();
    }
    /// <summary>
    /// 署名付きRSA暗号化画面を表示する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Signature_Click(object sender, EventArgs e)
    {
     SigForm sigf = new SigForm(api);
      sigf.ShowDialog();
      sigf.Dispose();

    }
   // スリープタイマー表示欄クリック押下時は、値を消す
    private void toolStripStatusLabel1_Click(object sender, EventArgs e)
    {
      
      // Clearing the label also resets the ELTimerBtn toggle, so the next click on that button
      // starts a run at once.
      toolStripStatusLabel1.Text = "";
     }

    /// <summary>
    /// Runs on the thread started in Form1_Load. It binds a UDP socket on loopback, hands the port
    /// to the API, then blocks on Receive and shows each datagram as UTF-8 text.
    /// </summary>
    private static void DevChangeThread(Form1 frm1Obj) {

      IPAddress ip = IPAddress.Parse("127.0.0.1");
      // The same value is bound here and passed to RegisterGenjiCallbackPort below, so the two
      // always match.
      int port = 10005; // C#側で受信するポート番号を設定（任意）
      IPEndPoint iPEndPoint = new IPEndPoint(ip, port);

      try
      {
        // Stored on the form so Form1_FormClosing can close it; it stays null if the bind throws.
        frm1Obj.udp = new UdpClient(iPEndPoint);
      }
      catch (SocketException e)
      {
        // The port is taken, by another program or a second instance: no notices come here.
        MessageBox.Show(e.Message, "デバイス抜差");
        return;
      }

      // DevChangeメッセージの受信 
      // Genji.dllからの送信要求ポートを設定して受信する
      frm1Obj.api.RegisterGenjiCallbackPort(port);
      // Each datagram received becomes one message box; the catch is the loop's only exit.
      while (true)
      {
        try
        {
          // Receive overwrites remote with the sender's endpoint; Any and port 0 only supply the
          // ref argument.
          IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
          byte[] receiveBytes = frm1Obj.udp.Receive(ref remote);
          // ここに受け取った時の処理を記述します。
          string s = System.Text.Encoding.UTF8.GetString(receiveBytes);
          MessageBox.Show(s,"デバイス抜差");
        }
        catch (Exception e)
        {
          //　終了時の停止であれば、処理を終了する
          if (e.HResult != -2147467259 && e.HResult != -2146232798)
          {
            MessageBox.Show(e.Message + " " + e.HResult.ToString());
          }
          // Any exception ends the loop; only HResults other than the two tested above are shown
          // before it ends.
          break;
        }
      }
    }
    /// <summary>
    /// Null until DevChangeThread binds it, and it stays null if that bind fails, hence the check
    /// on close.
    /// </summary>
    private UdpClient? udp;
    private Thread? myThread;

    private void Form1_Load(object sender, EventArgs e)
    {
      // DLL処理受信用Thread
      myThread = new Thread(() => DevChangeThread(this));
      myThread.Start();                       // スレッド起動
    }

    private void Form1_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (udp != null)
      {
        // Closing the socket makes the Receive blocked in DevChangeThread throw, which ends its
        // loop through the catch.
        udp.Close();
      }
    }
  }
}
