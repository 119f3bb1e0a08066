namespace NetCoreSample
{
  static class Program
  {
    /// <summary>
    ///  The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      // This is checked before Form1 is built, because its constructor already calls Init on the
      // API that Genji.dll provides.
      if (!System.IO.File.Exists(Application.StartupPath + "\\Genji.dll"))
      {
        MessageBox.Show(Application.StartupPath + "\\Genji.dllが見つかりません.API DLLを EXEと同じフォルダにコピーしてください");
        Application.Exit();
        return;
      }
      // To customize application configuration such as set high DPI settings or default font,
      // see https://aka.ms/applicationconfiguration.
      ApplicationConfiguration.Initialize();

      Application.Run(new Form1());
    }
  }
}
