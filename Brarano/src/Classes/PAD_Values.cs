/*
 * Holds the latest readings from the unit in one shared instance. PAD_Manager writes averaged
 * analog inputs, counters 0 and 1, unpacked digital inputs, the digital output, the error fields
 * and the remote command here on each status update.
 */
namespace Brarano.Classes
{
    class PAD_Values
    {
        static readonly PAD_Values _Instance = new PAD_Values();

        public static PAD_Values Instance
        {
            get => _Instance;
        }
        private PAD_Values()
        {
        }

        public string Error;
        public bool Presence_7;
        public bool Presence_6;
        public bool Presence_5;
        public bool Presence_4;
        public bool Presence_3;
        public bool Presence_2;
        public bool Presence_1;
        public bool Presence_0;
        public uint Remote_Command;
        public ulong Counter3;
        public ulong Counter2;
        public ulong Counter1;
        public ulong Counter0;
        public int Digital_Output;
        public bool[] Digital_Inputs;
        public double[] Analogic_Inputs;
        public int ErrorCode;
    }
}
