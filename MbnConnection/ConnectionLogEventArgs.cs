/*
 * Carries one log message string as event data, set only through the constructor.
 */
using System;

namespace MbnConnection
{
    public class ConnectionLogEventArgs : EventArgs
    {
        public ConnectionLogEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
