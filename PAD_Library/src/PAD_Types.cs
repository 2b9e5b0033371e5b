/*
 * Defines the library's shared value types: enums for relay state, connection state and counter
 * mode, and a struct holding error text and code, analog readings, digital input and output words,
 * four counters, a remote command and eight presence and eight relay flags.
 */
using System.IO.Ports;

namespace PAD_Library
{
    public enum RelayStatus
    {
        Opened,
        Closed
    }

    public enum ConnectionStatus
    {
        Disconnected,
        Reconnecting,
        Connected,
        UnableToReconnect,
        /// <summary>
        /// These members follow UnableToReconnect, so their implicit values continue from it.
        /// </summary>
        NotConnected, AutoDisconnected, Timeout, Connecting, NotFound
    }

    public enum Counters_Mode
    {
        All_Counting,
        All_Frequency,
        First_Counting,
        First_Frequency,
        Second_Counting,
        Second_Frequency,
        Third_Counting,
        Third_Frequency,
        Fourth_Counting,
        Fourth_Frequency,
        Indexed
    }

    public struct PAD_Data
    {
        public string Error;
        public int ErrorCode;
        /// <summary>
        /// An array is a reference, so copies of the struct share it, and it is null until
        /// assigned.
        /// </summary>
        public double[] Analogic_Inputs;
        public int Digital_Input;
        public int Digital_Output;
        public ulong Counter0;
        public ulong Counter1;
        public ulong Counter2;
        public ulong Counter3;
        public uint Remote_Command;
        public bool Presence_0;
        public bool Presence_1;
        public bool Presence_2;
        public bool Presence_3;
        public bool Presence_4;
        public bool Presence_5;
        public bool Presence_6;
        public bool Presence_7;
        public bool Relay_0;
        public bool Relay_1;
        public bool Relay_2;
        public bool Relay_3;
        public bool Relay_4;
        public bool Relay_5;
        public bool Relay_6;
        public bool Relay_7;
    }
}
