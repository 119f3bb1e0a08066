using System;
using System.Windows.Forms;

namespace NetCoreSample
{
    /// <summary>
    /// What the SDK generates on .NET 6 and later, for this project's settings.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }

    /// <summary>
    /// The .NET 5 overloads that net48 lacks, for the calls in Form1 and dataForm.
    /// </summary>
    internal static class Net48Compat
    {
        extension(Convert)
        {
            public static string ToHexString(byte[] bytes) => BitConverter.ToString(bytes).Replace("-", "");
        }

        extension(BitConverter)
        {
            public static int ToInt32(byte[] value) => BitConverter.ToInt32(value, 0);
        }
    }
}
