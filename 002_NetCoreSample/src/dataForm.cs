/*
 * Dialog for data area #2 that uses the api object passed in by the main form. A write stores a
 * 4-byte length prefix followed by the UTF-8 text, starting at offset 0. A read fetches that
 * prefix first and then that many bytes from offset 4, so writer and reader must agree on this
 * layout. The lock, unlock and size buttons use the same Init, Count, call, Release pattern as the
 * main form.
 */
namespace NetCoreSample
{
  public partial class dataForm : Form
  {
    /// <summary>
    /// Belongs to the form that opens this dialog; this class only wraps its own calls on it in
    /// Init and Release.
    /// </summary>
    private GenjiDotNet.API api;
    public dataForm(GenjiDotNet.API api_)
    {
      InitializeComponent();
      api = api_;
    }

    /// <summary>
    /// Data２書込みロック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void WriteLock_Click(object sender, EventArgs e)
    {
      try
      {
        api.Init();
        api.Count();

        // The second argument is 1 to lock here and 0 in WriteUnlock_Click to unlock; the other
        // arguments match.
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
    /// Data２書込みアンロック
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
    /// Data2 の書込み処理
    /// </summary>
    /// <param name="data">書込み対象</param>
    /// <returns></returns>
    private bool WriteData(byte[] data)
    {
      try
      {
        // 書込みデータはサイズ情報＋対象データ形式
        byte[] sizeBuf = BitConverter.GetBytes(data.Length);
        // Layout: a 4-byte length from BitConverter in machine byte order, then the data. Example:
        // "abc" is 3 bytes, so targetBuf is 7 bytes, 03 00 00 00 61 62 63 on a little-endian
        // machine.
        byte[] targetBuf = new byte[data.Length + sizeBuf.Length];
        System.Buffer.BlockCopy(sizeBuf, 0, targetBuf, 0, sizeBuf.Length);
        System.Buffer.BlockCopy(data, 0, targetBuf, sizeBuf.Length, data.Length);

        api.Init();
        api.Count();

        // Written from offset 0 of the area. The length is passed as a short, so the whole buffer,
        // prefix included, must fit in 32767 bytes.
        api.WriteData2(1234, targetBuf, 0, (short)targetBuf.Length, 1);

        MessageBox.Show("書き込み成功");
      }
      catch (Exception)
      {
        // Rethrows the exception unchanged so btnWrite_Click reports it; the finally block
        // releases the API first.
        throw;
      }
      finally
      {
        api.Release();
      }
      // Reached only when the write succeeded.
      return true;
    }
    /// <summary>
    /// 内容をUTF8で書込む
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnWrite_Click(object sender, EventArgs e)
    {
      try
      {
        byte[] data = System.Text.Encoding.UTF8.GetBytes(textData.Text);
        WriteData(data);
        // The box is cleared only when WriteData returned without throwing.
        textData.Text = "";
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
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }
    /// <summary>
    /// Data２の内容を読込み画面に表示
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnRead_Click(object sender, EventArgs e)
    {
      try
      {
        api.Init();
        api.Count();

        // データサイズを先に読込む
        byte[] byteSize = new byte[4];
        api.ReadData2(1234, byteSize, 0, 4, 1);
        // ToInt32 reads the prefix in the same byte order WriteData used. A negative value makes
        // the allocation below throw, which the general catch reports.
        int iDataSize = BitConverter.ToInt32(byteSize);
        // データを読み込む。
        byte[] data = new byte[iDataSize];
        // The data starts at offset 4, right after the prefix. Example: after writing "abc", the
        // prefix is 3, so this reads 3 bytes and the box shows abc.
        api.ReadData2(1234, data, 4, (short)iDataSize, 1);

        string result = System.Text.Encoding.UTF8.GetString(data);

        textData.Text = result;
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
        MessageBox.Show(ex.Message);
      }
      // Runs after success and after either caught exception.
      api.Release();
    }
    /// <summary>
    /// 領域#2のサイズを読み込んで、表示する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MemSize2_Click(object sender, EventArgs e)
    {
      try
      {
        api.Init();
        api.Count();

        MessageBox.Show("領域#2 サイズ: " + api.MemSize2(1) + "バイト");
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
  }

}
