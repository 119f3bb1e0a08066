using System;

namespace GenjiDotNet
{
    /// <summary>
    /// Thrown by API and ELTimer. Message is the name of the failing call, errorNo its result.
    /// </summary>
    public class APIException : Exception
    {
        public short errorNo;

        public APIException(string message, short errorNo_) : base(message)
        {
            errorNo = errorNo_;
        }
    }
}
