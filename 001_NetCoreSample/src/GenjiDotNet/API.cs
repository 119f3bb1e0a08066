/*
 * Wraps Genji.dll: each public member forwards its arguments unchanged to one private extern and
 * holds no state between calls. Most members pass the native result through Check, which turns a
 * negative result into an APIException and hands any other value back, so ReadGUSN and MemSize2
 * can use it as a length or a size. Count does its own test and throws as well. Init, Release and
 * the four timer members return the raw short, so their callers must test it themselves.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace GenjiDotNet
{
    /// <summary>
    /// The key's functions. Each member calls one function of Genji.dll. Init, Release and the
    /// timer members return its result; the others throw APIException with their own name and
    /// the result when it is negative.
    /// </summary>
    public class API
    {
        /// <summary>
        /// No CharSet or CallingConvention is given, so the platform defaults apply to every
        /// import; byte[] arguments are passed as pointers into the managed array, so the DLL reads
        /// and writes the caller's buffer in place.
        /// </summary>
        [DllImport("Genji.dll")] static extern short Init_MatrixAPI();
        [DllImport("Genji.dll")] static extern short Release_MatrixAPI();
        [DllImport("Genji.dll")] static extern int Dongle_Count();
        [DllImport("Genji.dll")] static extern int Dongle_ReadGUSN(int userCode, byte[] serial, int size, short dngNr);
        [DllImport("Genji.dll")] static extern int Dongle_SetLED(short mode, short dngNr);
        [DllImport("Genji.dll")] static extern int Dongle_LockData2(int userCode, short mode, uint password, short dngNr);
        [DllImport("Genji.dll")] static extern int Dongle_WriteData2(int userCode, byte[] data, int offset, int length, short dngNr);
        [DllImport("Genji.dll")] static extern int Dongle_ReadData2(int userCode, byte[] data, int offset, int length, short dngNr);
        [DllImport("Genji.dll")] static extern int Dongle_MemSize2(short dngNr);
        [DllImport("Genji.dll")] static extern int Dongle_GetRand(int userCode, short length, byte[] buffer, short dngNr);
        [DllImport("Genji.dll")] static extern int Dongle_CreateRSAKeyPair(int userCode, short keyNr, short dngNr);
        /// <summary>
        /// outputLength is passed by reference, so the value the DLL stores there reaches the
        /// caller's variable through the public ref parameter.
        /// </summary>
        [DllImport("Genji.dll")] static extern int Dongle_EncryptDataRSA(int userCode, short keyNr, byte[] data, short length, byte[] output, ref short outputLength, short dngNr);
        [DllImport("Genji.dll")] static extern int Dongle_DecryptDataRSA(int userCode, short keyNr, byte[] data, short length, byte[] output, ref short outputLength, short dngNr);
        [DllImport("Genji.dll")] static extern int Dongle_SignDataRSA(int userCode, short keyNr, byte[] data, short length, byte[] output, ref short outputLength, short dngNr);
        [DllImport("Genji.dll")] static extern int Dongle_VerifyDataRSA(int userCode, short keyNr, byte[] data, short length, byte[] sig, short sigLength, short dngNr);
        [DllImport("Genji.dll")] static extern short Dongle_SetTimer(int userCode, uint count, short dngNr);
        [DllImport("Genji.dll")] static extern short Dongle_StartTimer(int userCode, short dngNr);
        [DllImport("Genji.dll")] static extern short Dongle_GetTimer(int userCode, ref uint count, short dngNr);
        [DllImport("Genji.dll")] static extern short Dongle_StopTimer(int userCode, short dngNr);
        [DllImport("Genji.dll")] static extern int Dongle_RegisterCallbackPort(int port);

        /// <summary>
        /// Returns the result unchanged when it is zero or more; a negative result is narrowed to
        /// short for errorNo, and name becomes the exception's message.
        /// </summary>
        static int Check(string name, int result)
        {
            if (result < 0) {
                throw new APIException(name, (short)result);
            }
            return result;
        }

        public short Init() { return Init_MatrixAPI(); }

        public short Release() { return Release_MatrixAPI(); }

        /// <summary>
        /// The number of keys attached; none throws APIException("Count", 0).
        /// </summary>
        public int Count()
        {
            // The test is n < 1 rather than n == 0, so a negative error result from the DLL also
            // throws, with its value as errorNo.
            int n = Dongle_Count();
            if (n < 1) {
                throw new APIException("Count", (short)n);
            }
            return n;
        }

        public string ReadGUSN(int userCode, short dngNr)
        {
            // The DLL is told the buffer holds 64 bytes, and its non-negative result is then taken
            // as the number of ASCII bytes to decode: a result of 16 turns serial[0..15] into a
            // 16-character string.
            byte[] serial = new byte[64];
            int length = Check("ReadGUSN", Dongle_ReadGUSN(userCode, serial, serial.Length, dngNr));
            return Encoding.ASCII.GetString(serial, 0, length);
        }

        public void SetLED(short mode, short dngNr) { Check("SetLED", Dongle_SetLED(mode, dngNr)); }

        public void LockData2(int userCode, short mode, uint password, short dngNr) { Check("LockData2", Dongle_LockData2(userCode, mode, password, dngNr)); }

        /// <summary>
        /// offset and length go to the DLL as given; nothing here compares them with data.Length or
        /// with MemSize2, so any range check is the DLL's.
        /// </summary>
        public void WriteData2(int userCode, byte[] data, int offset, int length, short dngNr) { Check("WriteData2", Dongle_WriteData2(userCode, data, offset, length, dngNr)); }

        /// <summary>
        /// Returns nothing: the bytes read arrive in the caller's data array.
        /// </summary>
        public void ReadData2(int userCode, byte[] data, int offset, int length, short dngNr) { Check("ReadData2", Dongle_ReadData2(userCode, data, offset, length, dngNr)); }

        /// <summary>
        /// Check's pass-through makes the non-negative result the return value.
        /// </summary>
        public int MemSize2(short dngNr) { return Check("MemSize2", Dongle_MemSize2(dngNr)); }

        /// <summary>
        /// buffer must hold at least length bytes; length is not checked against buffer.Length
        /// here.
        /// </summary>
        public void GetRand(int userCode, short length, byte[] buffer, short dngNr) { Check("GetRand", Dongle_GetRand(userCode, length, buffer, dngNr)); }

        public void CreateRSAKeyPair(int userCode, short keyNr, short dngNr) { Check("CreateRSAKeyPair", Dongle_CreateRSAKeyPair(userCode, keyNr, dngNr)); }

        public void EncryptDataRSA(int userCode, short keyNr, byte[] data, short length, byte[] cipher, ref short cipherLength, short dngNr) { Check("EncryptDataRSA", Dongle_EncryptDataRSA(userCode, keyNr, data, length, cipher, ref cipherLength, dngNr)); }

        public void DecryptDataRSA(int userCode, short keyNr, byte[] cipher, short length, byte[] plain, ref short plainLength, short dngNr) { Check("DecryptDataRSA", Dongle_DecryptDataRSA(userCode, keyNr, cipher, length, plain, ref plainLength, dngNr)); }

        public void SignDataRSA(int userCode, short keyNr, byte[] data, short length, byte[] sig, ref short sigLength, short dngNr) { Check("SignDataRSA", Dongle_SignDataRSA(userCode, keyNr, data, length, sig, ref sigLength, dngNr)); }

        public void VerifyDataRSA(int userCode, short keyNr, byte[] data, short length, byte[] sig, short sigLength, short dngNr) { Check("VerifyDataRSA", Dongle_VerifyDataRSA(userCode, keyNr, data, length, sig, sigLength, dngNr)); }

        /// <summary>
        /// A negative short from the timer calls comes back as a value, never as an APIException.
        /// </summary>
        public short SetTimer(int userCode, uint count, short dngNr) { return Dongle_SetTimer(userCode, count, dngNr); }

        public short StartTimer(int userCode, short dngNr) { return Dongle_StartTimer(userCode, dngNr); }

        public short GetTimer(int userCode, ref uint count, short dngNr) { return Dongle_GetTimer(userCode, ref count, dngNr); }

        public short StopTimer(int userCode, short dngNr) { return Dongle_StopTimer(userCode, dngNr); }

        /// <summary>
        /// Genji.dll sends a datagram to 127.0.0.1:port at each plug and unplug.
        /// </summary>
        public void RegisterGenjiCallbackPort(int port) { Check("RegisterGenjiCallbackPort", Dongle_RegisterCallbackPort(port)); }
    }
}
