// Stand-in for the serial port library's settings, enums and exception that Form1.Open uses.
// The defaults describe a plain NMEA receiver: port "COM1:", 8 data bits, no parity, one stop
// bit and no flow control. Under Mono the port is a file (see Win32Com.cs).
using System;

namespace CymeNex
{
    public enum Parity { none = 0, odd = 1, even = 2 }

    public enum StopBits { one = 0 }

    public enum HSOutput { none = 0 }

    public class CommBaseSettings
    {
        public string port = "COM1:";
        public Parity parity = Parity.none;
        public StopBits stopBits = StopBits.one;
        public int dataBits = 8;
        public bool txFlowCTS = false;
        public bool txFlowDSR = false;
        public HSOutput useDTR = HSOutput.none;
        public bool rxGateDSR = false;
        public bool txWhenRxXoff = true;
        public bool txFlowX = false;
        public bool rxFlowX = false;
        public HSOutput useRTS = HSOutput.none;
        public byte XonChar = 0x11;
        public byte XoffChar = 0x13;
        public int rxHighWater = 2048;
        public int rxLowWater = 512;
        public bool autoReopen = false;
    }

    public class CommPortException : ApplicationException
    {
        public CommPortException(string desc) : base(desc) { }
    }
}
