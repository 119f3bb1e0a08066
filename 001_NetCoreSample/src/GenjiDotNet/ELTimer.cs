/*
 * Counts ticks on the dongle's built-in timer. The constructor opens its own API session and sets
 * timer 0 for the given user code and dongle number. Start begins counting. Stop reads the count,
 * halts the timer and closes the session. The count is then read back raw through Count or
 * converted through Millsec. Calls must go constructor, Start, Stop. Until Stop runs, Count and
 * Millsec report 0.
 */
namespace GenjiDotNet
{
    public class ELTimer
    {
        /// <summary>
        /// Holds the tick count read from the dongle; it stays 0 until Stop fills it.
        /// </summary>
        private uint _dwCount;
        private int _UserCode;
        private short _DngNr;
        API api = new API();

        public ELTimer()
        {
        }

        public ELTimer(int UserCode, short DngNr)
        {
            short err;

            _dwCount = 0;
            _UserCode = UserCode;
            _DngNr = DngNr;
            // Only an Init result of -22 aborts construction; any other value goes on to SetTimer.
            if ((err = api.Init()) == -22) {
                throw new APIException("ELTimer::ELTimer::Init_MatrixAPI", err);
            }

            // SetTimer and the later timer calls count as successful only when they return 1; any
            // other code is thrown with the call's name.
            if ((err = api.SetTimer(_UserCode, 0, _DngNr)) != 1) {
                throw new APIException("ELTimer::ELTimer::Dongle_SetTimer",err);
            }
        }

        /// <summary>
        /// Releases the session if Stop never ran, for example when Start threw.
        /// </summary>
        ~ELTimer()
        {
            api.Release();
        }

        public void Start()
        {
            short err;
            
            if ((err = api.StartTimer(_UserCode, _DngNr)) != 1) {
                throw new APIException("ELTimer::Start::Dongle_StartTimer",err);
            }
        }

        public void Stop()
        {
            short err;
            
            // The count is read before StopTimer so that the value covers the whole run.
            if ((err = api.GetTimer(_UserCode, ref _dwCount, _DngNr)) != 1) {
                throw new APIException("ELTimer::Stop::Dongle_GetTimer", err);
            }

            if ((err = api.StopTimer(_UserCode, _DngNr)) != 1) {
                throw new APIException("ELTimer::Stop::Dongle_StopTimer", err);
            }

            // The constructor's Init is released here once stopped, not by the finalizer at some
            // later time.
            api.Release();
            System.GC.SuppressFinalize(this);
        }

        public uint Count()
        {
            return _dwCount;
        }

        public double Millsec()
        {
            if (_dwCount == 0) return 0.0;
            // For example, 375000 ticks gives 375000 * 64 / 24000000 * 1000 = 1000 ms.
            return ((double)_dwCount) * 64.0/24000000.0 * 1000.0;
        }
    }
}
