using System;

namespace NetFrameworkSample
{
    static class Util
    {
        /// <summary>
        /// Parses hex without separators, as BitConverter.ToString(..).Replace("-", "") gives it,
        /// back into bytes: "0AFF" gives {0x0A, 0xFF}.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
