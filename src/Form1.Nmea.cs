/*
 * Opens a serial GPS receiver through the Win32 comm API at 4800 baud and runs a background thread
 * that reads it in bursts. Each burst is appended to a 4096-byte ring, and inputMessageGPS feeds
 * the bytes one at a time through a state machine that assembles '$' or '#' sentences, checks
 * their XOR checksum and, on the closing CR LF, calls ParseNmea. ParseNmea rebuilds the sentence
 * text with its checksum, logs it when enabled and sends GGA, GSA, GSV and RMC to field parsers
 * that update the form's shared fix fields. All parser state lives in fields, so a sentence may
 * span several reads, and all of this runs on the receive thread.
 */
using System;
using System.Runtime.InteropServices;

namespace CymeNex
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        public bool Open()
        {
            Win32Com.DCB dcb = new Win32Com.DCB();
            Win32Com.COMMTIMEOUTS commtimeouts = default(Win32Com.COMMTIMEOUTS);

            // A repeated call leaves the existing handle and receive thread untouched.
            if (online) return false; //故意不要拋出 CommPortException 的例外...個人認為不需要

            CommBaseSettings s = CommSettings(); //這些設定值都是自訂的，準備交給 CreateFile() 這個 Win32 API 去開啟埠口

            // Share mode 0 asks for exclusive access to the port named in the settings.
            hPort = Win32Com.CreateFile(s.port, Win32Com.GENERIC_READ | Win32Com.GENERIC_WRITE, 0, IntPtr.Zero, Win32Com.OPEN_EXISTING, Win32Com.FILE_FLAG_OVERLAPPED, IntPtr.Zero);

            if (hPort == (IntPtr)Win32Com.INVALID_HANDLE_VALUE)
            {
                // Access denied returns false quietly; every other open failure throws with text
                // in the current language.
                if (Marshal.GetLastWin32Error() == Win32Com.ERROR_ACCESS_DENIED)
                {
                    return ( false );
                }

                // iLanguage_Flag, set in the constructor to 1 or 2, chooses the message text.
                if ( iLanguage_Flag == 1 )
                    throw new CommPortException("Port Open Failure");
                else if ( iLanguage_Flag == 2 )
                    throw new CommPortException("錯誤");
            }
            // Marks the port open before the buffers, timeouts and thread are set up.
            online = true;

            // Driver queues of 4096 bytes each way, the same size as RxBuffer.
            Win32Com.SetupComm(hPort, 4096, 4096);

            Win32Com.PurgeComm(hPort, Win32Com.PURGE_TXABORT | Win32Com.PURGE_RXABORT | Win32Com.PURGE_TXCLEAR | Win32Com.PURGE_RXCLEAR); //清掉 RX 及 TX Buffer 內的資料

            // With a zero multiplier and a 200 ms constant, a read completes when its buffer fills
            // or 200 ms have passed, whichever comes first, so a quiet line yields a zero-byte
            // read.
            commtimeouts.ReadTotalTimeoutMultiplier = 0x0000;
            commtimeouts.ReadTotalTimeoutConstant = 200;
            // Writes time out after 100 ms whatever their length.
            commtimeouts.WriteTotalTimeoutMultiplier = 0x0000;
            commtimeouts.WriteTotalTimeoutConstant = 100;

            // The parity flag is true only for odd or even parity; the other arguments pass the
            // flow-control choices from the settings.
            dcb.init((s.parity == Parity.odd) || (s.parity == Parity.even), s.txFlowCTS, s.txFlowDSR, (int)s.useDTR, s.rxGateDSR, !s.txWhenRxXoff, s.txFlowX, s.rxFlowX, (int)s.useRTS); //dcb 設定各種流量

            //dcb 設定埠口的各種規格
            dcb.BaudRate = 4800;
            // The baud rate is fixed at 4800 here; data bits, parity, stop bits and the XON/XOFF
            // characters and limits come from the settings.
            dcb.ByteSize = (byte)s.dataBits;
            dcb.Parity = (byte)s.parity;
            dcb.StopBits = (byte)s.stopBits;
            dcb.XoffChar = (byte)s.XoffChar;
            dcb.XonChar = (byte)s.XonChar;
            dcb.XoffLim = (short)s.rxHighWater;
            dcb.XonLim = (short)s.rxLowWater;

            // Timeouts and port state are applied before the receive thread starts, so its first
            // read already uses them.
            Win32Com.SetCommTimeouts(hPort, ref commtimeouts);
            Win32Com.SetCommState(hPort, ref dcb);

            //建立一個新的執行緒，並把 ThreadStart 的入口設定在 ReceiveThread() 這個方法
            rxThread = new System.Threading.Thread(new System.Threading.ThreadStart(ReceiveThread));
            rxThread.Name = "CommBaseRx";
            rxThread.Priority = System.Threading.ThreadPriority.Normal;
            rxThread.Start();
            // Gives the receive thread one read-timeout period to start before AfterOpen runs.
            System.Threading.Thread.Sleep(200);

            // auto stays false unless AfterOpen succeeds; then it takes the autoReopen setting.
            auto = false;

            if (AfterOpen())
            {
                auto = s.autoReopen;
                return (true);
            }
            Close();
            return (false);
        }

        /// <summary>
        /// Returns true only when no mutex named appId could be opened, creating one so that later
        /// callers in any process get false; the created handle is never closed, so the mutex lasts
        /// until this process ends.
        /// </summary>
        public static bool IsFirst(string appId)
        {
            bool isFirst = false;

            uint MUTEX_ALL_ACCESS = 0x001F0000 | 0x00000001;

            IntPtr hMutex;
            hMutex = OpenMutex(MUTEX_ALL_ACCESS, 0, appId);

            // A zero handle from OpenMutex is taken to mean that no instance has created the mutex
            // yet.
            if (hMutex == IntPtr.Zero)
            {

                CreateMutex(IntPtr.Zero, 0, appId);
                isFirst = true;
            }

            return isFirst;
        }

        /// <summary>
        /// Loops until the process ends: each pass reads the port in chunks of up to 2048 bytes
        /// until a read returns nothing, gathering them in RxBuffer, then hands the burst to
        /// serialPortGPS_DataReceived on this same thread. Any read error other than
        /// ERROR_IO_PENDING throws CommPortException, which ends the loop.
        /// </summary>
        private void ReceiveThread() //接收端 Thread
        {
            byte[] TempRxBuffer = new byte[2048]; //宣告一個 byte[] ，用來儲存 ReadFile 這個 Win32 API 所抓回來的資料

            System.Threading.AutoResetEvent RxEvent = new System.Threading.AutoResetEvent(false);

            IntPtr lpOverlapped = IntPtr.Zero;
            lpOverlapped = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Win32Com.OVERLAPPED)));

            while (true)
            {
                // Reset every pass, so RxBuffer always fills from index 0.
                idata_lengthGPS = 0; //從序列埠收到的 Bytes 數
                UInt32 BytesRead;

                do
                {
                    BytesRead = 0;
                    // BytesRead reports how many bytes landed in TempRxBuffer; zero ends the inner
                    // loop.
                    if (Win32Com.ReadFile(hPort, TempRxBuffer, 2048, out BytesRead, IntPtr.Zero))
                    {
                    } //從序列埠得到資料
                    else //ReadFile 這個 Win32 API 回傳了 false
                    {
                        // A pending read is cancelled and counted as zero bytes, which also ends
                        // the inner loop.
                        if (Marshal.GetLastWin32Error() == Win32Com.ERROR_IO_PENDING) //如果是等待讀取的旗標，才需要取消 I/O Operation
                        {
                            Win32Com.CancelIo(hPort);
                            BytesRead = 0;
                        }
                        else
                        {
                            throw new CommPortException("IO Error [004]");
                        }
                    }

                    for (int i = 0; i < BytesRead; i++)
                    {
                        // Once a burst passes 4096 bytes the driver buffers are purged and filling
                        // restarts at 0, so the bytes gathered so far are overwritten before they
                        // are parsed.
                        if (idata_lengthGPS >= 4096) //檢查有沒有裝滿了
                        {
                            Win32Com.PurgeComm(hPort, Win32Com.PURGE_TXABORT | Win32Com.PURGE_RXABORT | Win32Com.PURGE_TXCLEAR | Win32Com.PURGE_RXCLEAR); //清除 RX/TX Buffer
                            idata_lengthGPS = 0;
                        }
                        RxBuffer[idata_lengthGPS] = TempRxBuffer[i];

                        idata_lengthGPS += 1;
                    }
                }
                //如果 BytesRead 等於 0 的話，表示已經抓不到資料了
                //這時把收到的 Bytes 交給 serialPortGPS_DataReceived() 處理
                while (BytesRead > 0) ;

                // Only non-empty bursts are parsed; idata_lengthGPS tells the next method how many
                // bytes RxBuffer holds.
                if (idata_lengthGPS > 0) serialPortGPS_DataReceived();
            }
        }

        /// <summary>
        /// Appends the burst in RxBuffer to the ring at uiEndDataIndexGPS, wrapping at 4096,
        /// advances the end index and runs the parser over the new bytes.
        /// </summary>
        private void serialPortGPS_DataReceived()
        {
            // While replay is running, live bytes are dropped and never enter the ring.
            if (sim_enable == true)
                return;
            try
            {

                // Wrapping case, e.g. end index 4000 and a 200-byte burst: bytes 0..95 go to
                // 4000..4095, the remaining 104 go to 0..103, and the end index becomes 104.
                if ((idata_lengthGPS + uiEndDataIndexGPS) >= 4096)
                {
                    int i;
                    for (i = 0; i < (4096 - uiEndDataIndexGPS); i++)
                    {
                        mySerialBufferGPS[uiEndDataIndexGPS + i] = RxBuffer[i];
                    }

                    byte[] b_head = new byte[4096 - uiEndDataIndexGPS];

                    for (i = uiEndDataIndexGPS; i < 4096; i++)
                    { b_head[i - uiEndDataIndexGPS] = mySerialBufferGPS[i]; }
                    input_stringGPS = BToS(b_head);

                    // The part of the burst that wraps to the front of the ring.
                    int i_remaining = idata_lengthGPS - (4096 - uiEndDataIndexGPS);
                    for (i = 0; i < i_remaining; i++)
                    {
                        mySerialBufferGPS[i] = RxBuffer[i + (4096 - uiEndDataIndexGPS)];
                    }

                    byte[] b_tail = new byte[i_remaining];

                    for (int j = 0; j < i_remaining; j++)
                    {
                        b_tail[j] = mySerialBufferGPS[j];
                    }
                    input_stringGPS = BToS(b_tail);
                    uiEndDataIndexGPS = i_remaining;
                }
                else
                {
                    // Non-wrapping case: the burst goes right after the end index, which then
                    // advances by its length, e.g. 1000 + 200 gives 1200.
                    for (int i = 0; i < (4096 - uiEndDataIndexGPS); i++)
                    {
                        mySerialBufferGPS[uiEndDataIndexGPS + i] = RxBuffer[i];
                    }

                    byte[] b = new byte[idata_lengthGPS];

                    for (int i = uiEndDataIndexGPS; i < (uiEndDataIndexGPS + idata_lengthGPS); i++)
                    {
                        b[i - uiEndDataIndexGPS] = mySerialBufferGPS[i];

                    }
                    input_stringGPS = BToS(b);

                    uiEndDataIndexGPS += idata_lengthGPS;
                }

                // inputMessageGPS consumes exactly idata_lengthGPS bytes from uiStartDataIndexGPS
                // onward, advancing it by the same count.
                inputMessageGPS();
            }
            catch (Exception ex)
            {
                // Any failure, including a number-parse error in a field parser, returns the
                // parser to state 0 and clears the ring and its end index; the exception text goes
                // only to the console.
                m_NmeaMessageIDGPS = 0;
                for (int i = 0; i < 4096; i++) { mySerialBufferGPS[i] = 0; }
                uiEndDataIndexGPS = 0;
                idata_lengthGPS = 0;
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Byte-at-a-time state machine over the ring. State 0 looks for '$', '#' or 0xA0; states 2
        /// and 3 collect a '$' sentence with its running XOR; 13 takes the first byte after '#' and
        /// 14 waits for '*'; 4 to 8 handle the binary part of a $LOG102 sentence, whose bytes may
        /// hold any value; 9 and 10 read the two checksum digits; 11 and 12 wait for CR then LF
        /// before calling ParseNmea. State survives between calls, so a sentence split across reads
        /// is completed on the next call.
        /// </summary>
        private bool inputMessageGPS()
        {
            int readByteCntGPS;
            byte inputByteGPS;

            readByteCntGPS = 0;
            inputByteGPS = 0;
            int totalByteCntGPS = idata_lengthGPS;

            for (readByteCntGPS = 0; readByteCntGPS < totalByteCntGPS; readByteCntGPS++)
            {
                switch (m_NmeaMessageIDGPS)
                {
                    case 0:

                        // The start character is stored at the current length, normally 0, without
                        // advancing it; the next state advances past it before storing the
                        // following byte.
                        if (mySerialBufferGPS[uiStartDataIndexGPS] == 0x24)	// 0x24 = '$'
                        {
                            m_NmeaMessageIDGPS = 2;
                            cNmeaSentenceBufferGPS[m_InterDatalenGPS] = 0x24;
                            m_InputCheckSumGPS = 0x00;
                        }

                        else if (mySerialBufferGPS[uiStartDataIndexGPS] == '#')	// '#'
                        {
                            m_NmeaMessageIDGPS = GET_TK_DATA1;
                            cNmeaSentenceBufferGPS[m_InterDatalenGPS] = 0x23;
                            m_InputCheckSumGPS = 0x00;
                        }
                        else if (mySerialBufferGPS[uiStartDataIndexGPS] == 0xa0)
                        {
                            m_NmeaMessageIDGPS = 1;
                        }
                        break;
                    // Byte 0xA2 after 0xA0 increments m_uiSirfCountGPS; a further 0xA0 stays here,
                    // and any other byte returns to state 0.
                    case 1:

                        if (mySerialBufferGPS[uiStartDataIndexGPS] == 0xa2)
                        {
                            m_NmeaMessageIDGPS = 0;
                            m_InterDatalenGPS = 0;
                            m_uiSirfCountGPS++;
                        }
                        if (mySerialBufferGPS[uiStartDataIndexGPS] == 0xa0)
                        {
                            m_NmeaMessageIDGPS = 1;
                        }
                        else
                        {
                            m_NmeaMessageIDGPS = 0;
                            m_InterDatalenGPS = 0;
                        }
                        break;

                    case 2:

                        // A repeated '$' restarts the sentence and its checksum.
                        if (mySerialBufferGPS[uiStartDataIndexGPS] == 0x24)	// '$'
                        {
                            m_NmeaMessageIDGPS = 2;
                            cNmeaSentenceBufferGPS[m_InterDatalenGPS] = 0x24;
                            m_InputCheckSumGPS = 0x00;
                        }
                        else
                        {
                            // Steps over the stored '$' so it stays out of the checksum, e.g. for
                            // "$GPRMC" '$' sits at 0, 'G' is written at 1 and the XOR starts with
                            // 'G'.
                            m_InterDatalenGPS += 1;
                            m_NmeaMessageIDGPS = 3;
                            cNmeaSentenceBufferGPS[m_InterDatalenGPS++] = mySerialBufferGPS[uiStartDataIndexGPS];
                            m_InputCheckSumGPS = (byte)(m_InputCheckSumGPS ^ mySerialBufferGPS[uiStartDataIndexGPS]);
                        }
                        break;

                    case 3:

                        // A sentence reaching 9999 bytes is dropped and the search restarts.
                        if (m_InterDatalenGPS >= 9999)
                        {
                            m_NmeaMessageIDGPS = 0;
                            m_InterDatalenGPS = 0;
                        }
                        else if (mySerialBufferGPS[uiStartDataIndexGPS] == '*')
                        {
                            // The '*' itself is not stored, and m_InterDatalenGPS stays at the
                            // sentence length that ParseNmea copies.
                            cNmeaSentenceBufferGPS[m_InterDatalenGPS] = 0x00;
                            m_GetCheckSumGPS = 0;
                            m_NmeaMessageIDGPS = 9;
                        }
                        else
                        {
                            cNmeaSentenceBufferGPS[m_InterDatalenGPS++] = mySerialBufferGPS[uiStartDataIndexGPS];
                            m_InputCheckSumGPS = (byte)(m_InputCheckSumGPS ^ mySerialBufferGPS[uiStartDataIndexGPS]);

                            //Check whether it is LOG102,
                            if ((m_InterDatalenGPS == 8) && ((System.Text.Encoding.ASCII.GetString(cNmeaSentenceBufferGPS, 0, 8)) == ("$LOG102,")))
                            {
                                // Once exactly the eight bytes "$LOG102," are stored (checked only
                                // at that length), the binary part starts at state 4 with the
                                // index accumulator cleared.
                                m_uiLog102Index = 0;
                                m_NmeaMessageIDGPS = 4;
                            }
                        }
                        break;

                    case GET_TK_DATA1:

                        if (mySerialBufferGPS[uiStartDataIndexGPS] == '#')
                        {
                            m_NmeaMessageIDGPS = GET_TK_DATA1;
                            cNmeaSentenceBufferGPS[m_InterDatalenGPS] = 0x23;
                            m_InputCheckSumGPS = 0x00;
                        }
                        else
                        {
                            m_InterDatalenGPS = m_InterDatalenGPS + 1;
                            m_NmeaMessageIDGPS = GET_TK_DATA2;
                            cNmeaSentenceBufferGPS[m_InterDatalenGPS++] = mySerialBufferGPS[uiStartDataIndexGPS];
                            m_InputCheckSumGPS = (byte)(m_InputCheckSumGPS ^ mySerialBufferGPS[uiStartDataIndexGPS]);
                        }
                        break;

                    case GET_TK_DATA2:
                        if (m_InterDatalenGPS >= 9999)
                        {
                            m_NmeaMessageIDGPS = 0;
                            m_InterDatalenGPS = 0;
                        }
                        else if (mySerialBufferGPS[uiStartDataIndexGPS] == '*')
                        {
                            cNmeaSentenceBufferGPS[m_InterDatalenGPS] = 0x00;
                            m_GetCheckSumGPS = 0;
                            m_NmeaMessageIDGPS = 9;
                        }
                        break;

                    case 4:
                        cNmeaSentenceBufferGPS[m_InterDatalenGPS++] = mySerialBufferGPS[uiStartDataIndexGPS];
                        m_InputCheckSumGPS = (byte)(m_InputCheckSumGPS ^ mySerialBufferGPS[uiStartDataIndexGPS]);
                        // Low byte of the index; the next state adds the high byte shifted by 8,
                        // e.g. 0x34 then 0x12 give 0x1234.
                        m_uiLog102Index += mySerialBufferGPS[uiStartDataIndexGPS];

                        m_NmeaMessageIDGPS = 5;
                        break;

                    case 5:
                        // A '*' where the high index byte is expected ends the sentence early,
                        // storing the '*' and clearing the LOG102 counters.
                        if (mySerialBufferGPS[uiStartDataIndexGPS] == '*')
                        {
                            cNmeaSentenceBufferGPS[m_InterDatalenGPS++] = 0x2a;		//'*'
                            cNmeaSentenceBufferGPS[m_InterDatalenGPS] = 0x00;
                            m_GetCheckSumGPS = 0;
                            m_uiLog102Index = 0;
                            m_uiLog102DataLen = 0;
                            m_NmeaMessageIDGPS = 9;
                        }
                        else
                        {
                            cNmeaSentenceBufferGPS[m_InterDatalenGPS++] = mySerialBufferGPS[uiStartDataIndexGPS];
                            m_InputCheckSumGPS = (byte)(m_InputCheckSumGPS ^ mySerialBufferGPS[uiStartDataIndexGPS]);
                            m_uiLog102Index += mySerialBufferGPS[uiStartDataIndexGPS] << 8;
                            m_NmeaMessageIDGPS = 6;
                        }
                        break;

                    case 6:
                        cNmeaSentenceBufferGPS[m_InterDatalenGPS++] = mySerialBufferGPS[uiStartDataIndexGPS];
                        m_InputCheckSumGPS = (byte)(m_InputCheckSumGPS ^ mySerialBufferGPS[uiStartDataIndexGPS]);

                        // A single byte, so at most 255 data bytes follow; a value of 0 sends
                        // state 7 on to the checksum at its next byte.
                        m_uiLog102DataLen = mySerialBufferGPS[uiStartDataIndexGPS];
                        m_uiLog102DataIndex = 0;
                        m_NmeaMessageIDGPS = 7;
                        break;

                    case 7:
                        // Once that many data bytes are stored, this state and state 8 each
                        // consume one more byte without storing it before the two checksum digits
                        // are read.
                        if (m_uiLog102DataIndex == m_uiLog102DataLen)
                        {
                            m_GetCheckSumGPS = 0;
                            m_NmeaMessageIDGPS = 8;
                        }
                        else
                        {
                            cNmeaSentenceBufferGPS[m_InterDatalenGPS++] = mySerialBufferGPS[uiStartDataIndexGPS];
                            m_InputCheckSumGPS = (byte)(m_InputCheckSumGPS ^ mySerialBufferGPS[uiStartDataIndexGPS]);
                            m_uiLog102DataIndex = m_uiLog102DataIndex + 1;
                        }
                        break;

                    case 8:
                        cNmeaSentenceBufferGPS[m_InterDatalenGPS] = 0x00;
                        m_NmeaMessageIDGPS = 9;
                        break;

                    case 9:
                        // Maps an uppercase hex digit back to its value for the high nibble, e.g.
                        // 'A' gives 0xA0; a byte that is no hex digit leaves it 0.
                        for (inputByteGPS = 0; inputByteGPS <= 0x0f; inputByteGPS++)
                        {
                            if (mySerialBufferGPS[uiStartDataIndexGPS] == BinToHex[inputByteGPS])
                            {
                                m_GetCheckSumGPS = (byte)(inputByteGPS << 4);
                                break;
                            }
                        }
                        m_NmeaMessageIDGPS = GET_CHECKSUM2;
                        break;

                    case GET_CHECKSUM2:
                        for (inputByteGPS = 0; inputByteGPS <= 0x0f; inputByteGPS++)
                        {
                            if (mySerialBufferGPS[uiStartDataIndexGPS] == BinToHex[inputByteGPS])
                            {
                                m_GetCheckSumGPS = (byte)(m_GetCheckSumGPS + inputByteGPS);
                                break;
                            }
                        }
                        // A match waits for CR LF; a mismatch drops the sentence and returns to
                        // the search for a start character.
                        if ((m_InputCheckSumGPS == m_GetCheckSumGPS))
                        {
                            m_NmeaMessageIDGPS = GET_NMEA_END1;
                        }
                        else
                        {
                            m_InterDatalenGPS = 0;
                            m_NmeaMessageIDGPS = 0;
                        }
                        break;

                    case GET_NMEA_END1:
                        // Other bytes are skipped while waiting for CR, and state 12 likewise
                        // waits until LF arrives.
                        if (mySerialBufferGPS[uiStartDataIndexGPS] == '\r')
                        {
                            m_NmeaMessageIDGPS = 12;
                        }
                        break;
                    case 12:
                        if (mySerialBufferGPS[uiStartDataIndexGPS] == '\n')
                        {
                            // ParseNmea runs right here on the receive thread, before the next
                            // byte is examined.
                            ParseNmea();

                            // init variable
                            m_InterDatalenGPS = 0;
                            m_NmeaMessageIDGPS = 0;
                        }
                        break;
                    default:
                        m_NmeaMessageIDGPS = 0;
                        break;
                }
                // Counts down the unparsed bytes; the loop bound was fixed in totalByteCntGPS
                // beforehand, so this does not shorten the loop.
                idata_lengthGPS -= 1;
                uiStartDataIndexGPS += 1;
                // The read index wraps with the ring size.
                if (uiStartDataIndexGPS >= 4096)
                {
                    uiStartDataIndexGPS = 0;
                }
            }
            return true;
        }

        /// <summary>
        /// pData holds the bare sentence followed by six zero bytes; pData1 has three spare bytes
        /// that AddingCheckSumandEnd fills with '*' and two hex digits, so NMEA_STRING becomes the
        /// sentence as sent without CR LF.
        /// </summary>
        public bool ParseNmea()
        {
            string NmeaString;
            string NmeaString1;

            byte[] pData = new byte[m_InterDatalenGPS + 6];
            byte[] pData1 = new byte[m_InterDatalenGPS + 3];

            for (int i = 0; i < m_InterDatalenGPS; i++)
            {
                pData[i] = cNmeaSentenceBufferGPS[i];
                pData1[i] = cNmeaSentenceBufferGPS[i];
            }
            AddingCheckSumandEnd(pData1);

            NmeaString = BToS(pData);
            NmeaString1 = BToS(pData1);
            NMEA_STRING = NmeaString1;

            // Only GP-talker GGA, GSA, GSV and RMC reach a field parser; any other accepted
            // sentence still replaces NMEA_STRING.
            if (NmeaString.StartsWith("$GPGGA"))
            {

                // The log test uses the fix status from the last RMC, since only ParseRMC sets
                // tstrFixStatus.
                if (log_enable && (tstrFixStatus == "A"))
                {
                    w_log.WriteLine(NmeaString1);
                }
                if ((bTool == true) && (b_trip_enable == true) && (tstrFixStatus == "A"))
                {
                    w_trip_log.WriteLine(NmeaString1);
                }
                // ParseGGA reads NMEA_STRING, which was set just above.
                ParseGGA(pData, m_InterDatalenGPS);
            }

            else if (NmeaString.StartsWith("$GPGSA"))
            {
                if (log_enable && (tstrFixStatus == "A"))
                {
                    w_log.WriteLine(NmeaString1);
                }
                if ((bTool == true) && (b_trip_enable == true) && (tstrFixStatus == "A"))
                {
                    w_trip_log.WriteLine(NmeaString1);
                }
                ParseGSA(pData, m_InterDatalenGPS);
            }

            else if (NmeaString.StartsWith("$GPGSV"))
            {

                if (log_enable && (tstrFixStatus == "A"))
                {
                    w_log.WriteLine(NmeaString1);
                }
                if ((bTool == true) && (b_trip_enable == true) && (tstrFixStatus == "A"))
                {
                    w_trip_log.WriteLine(NmeaString1);
                }
                ParseGSV(pData, m_InterDatalenGPS);
            }

            else if (NmeaString.StartsWith("$GPRMC"))
            {

                if (log_enable && (tstrFixStatus == "A"))
                {
                    w_log.WriteLine(NmeaString1);
                }
                if ((bTool == true) && (b_trip_enable == true) && (tstrFixStatus == "A"))
                {
                    w_trip_log.WriteLine(NmeaString1);
                }
                ParseRMC(pData, m_InterDatalenGPS);
            }
            return true;
        }

        /// <summary>
        /// XORs every byte up to the first zero, skipping '$', then writes '*' and two uppercase
        /// hex digits over that zero and the next two slots, so the array needs three bytes after
        /// the text; e.g. a checksum of 0x4F appends '*','4','F'.
        /// </summary>
        private bool AddingCheckSumandEnd(byte[] NmeaStr)
        {
            ushort i = 0;
            byte CheckSum = 0;

            while (NmeaStr[i] != '\0')
            {
                if (NmeaStr[i] != '$')
                    CheckSum ^= NmeaStr[i];

                i++;
            }

            NmeaStr[i++] = 0x2a;
            NmeaStr[i++] = BinToHex[(CheckSum >> 4) & 0x0f];
            NmeaStr[i++] = BinToHex[CheckSum & 0x0f];

            return true;
        }

        /// <summary>
        /// Walks the comma-separated fields from index 7, just after "$GPRMC,": i is the scan
        /// position, j1 the field start and j the field length. Each field stops at ',' or at a
        /// zero byte and is copied and parsed, and an empty field sets a default.
        /// </summary>
        private void ParseRMC(byte[] pData, int total)
        {

            int i = 7, j = 0, k;
            int j1;

            j1 = i;
            while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; }

            if (j != 0)
            {
                byte[] tmp1 = new byte[j];
                for (k = j1; k < j + j1; k++) { tmp1[k - j1] = pData[k]; }
                i++; j1 = i; j = 0;
                fUTC = float.Parse(BToS(tmp1));
            }
            else
            { i++; j1 = i; j = 0; fUTC = 0; }

            // e.g. 123519.00 gives hour 12, minute 35 and second 19.
            GetUTC(fUTC);

            while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; }
            // The status must be 1 to 3 characters: "V" means no fix and anything else counts as a
            // fix. An empty field stores "V" but leaves bFixStatus unchanged.
            if ((j != 0) && (j <= 3))
            {
                byte[] tmp2 = new byte[j];
                for (k = j1; k < j + j1; k++) { tmp2[k - j1] = pData[k]; }
                i++; j1 = i; j = 0;
                tstrFixStatus = BToS(tmp2);
                if (tstrFixStatus == "V")
                { bFixStatus = false; }
                else
                { bFixStatus = true; }
            }
            else
            { i++; j1 = i; j = 0; tstrFixStatus = "V"; }

            if (bFixStatus != bFixStatusOld)
            {
                bFixStatusOld = bFixStatus;
            }

            while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; }
            if (j != 0)
            {
                byte[] tmp3 = new byte[j];
                for (k = j1; k < j + j1; k++) { tmp3[k - j1] = pData[k]; }
                i++; j1 = i; j = 0;
                dLatNMEA = double.Parse(BToS(tmp3));
                // Uses the hemisphere from the previous sentence because the direction field comes
                // next; that field then recomputes the degrees with the fresh direction.
                dLatDegree = ConvertNMEAtoLatDegree(dLatNMEA, tstrLatDir);
            }
            else
            { i++; j1 = i; j = 0; dLatNMEA = 0; }
            while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; }
            if (j != 0)
            {
                byte[] tmp4 = new byte[j];
                for (k = j1; k < j + j1; k++) { tmp4[k - j1] = pData[k]; }
                i++; j1 = i; j = 0;
                tstrLatDir = BToS(tmp4);
                dLatDegree = ConvertNMEAtoLatDegree(dLatNMEA, tstrLatDir);
            }
            else
            { i++; j1 = i; j = 0; tstrLatDir = "N"; }
            while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; }
            if (j != 0)
            {
                byte[] tmp5 = new byte[j];
                for (k = j1; k < j + j1; k++) { tmp5[k - j1] = pData[k]; }
                i++; j1 = i; j = 0;
                dLonNMEA = double.Parse(BToS(tmp5));
                dLonDegree = ConvertNMEAtoLonDegree(dLonNMEA, tstrLonDir);
            }
            else
            { i++; j1 = i; j = 0; dLonNMEA = 0; }
            while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; }
            if (j != 0)
            {
                byte[] tmp6 = new byte[j];
                for (k = j1; k < j + j1; k++) { tmp6[k - j1] = pData[k]; }
                i++; j1 = i; j = 0;
                tstrLonDir = BToS(tmp6);
                dLonDegree = ConvertNMEAtoLonDegree(dLonNMEA, tstrLonDir);
            }
            else
            { i++; j1 = i; j = 0; tstrLonDir = "E"; }
            while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; }
            if (j != 0)
            {
                byte[] tmp7 = new byte[j];
                for (k = j1; k < j + j1; k++) { tmp7[k - j1] = pData[k]; }
                i++; j1 = i; j = 0;
                // Speed in knots and course in degrees, stored as the RMC fields give them.
                dbSpeed = double.Parse(BToS(tmp7));
            }
            else
            { i++; j1 = i; j = 0; dbSpeed = 0; }
            while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; }
            if (j != 0)
            {
                byte[] tmp8 = new byte[j];
                for (k = j1; k < j + j1; k++) { tmp8[k - j1] = pData[k]; }
                i++; j1 = i; j = 0;
                dbAzimuth = double.Parse(BToS(tmp8));
            }
            else
            { i++; j1 = i; j = 0; dbAzimuth = 0; }
            while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; }
            if (j != 0)
            {
                byte[] tmp9 = new byte[j];
                for (k = j1; k < j + j1; k++) { tmp9[k - j1] = pData[k]; }
                i++; j1 = i; j = 0;
                fDate = float.Parse(BToS(tmp9));
            }
            else
            {
                fDate = 0;
            }

            // The date field is the last one read; an empty field yields day, month and year 0.
            GetDate(fDate);
        }

        /// <summary>
        /// Ignores pData and splits NMEA_STRING on ',' and '*': index 0 is "$GPGGA" and index 9 the
        /// altitude, e.g. time, latitude, N/S, longitude, E/W, quality, satellites and HDOP occupy
        /// 1 to 8. An empty altitude keeps the previous value.
        /// </summary>
        private void ParseGGA(byte[] pData, int total)
        {
            string[] splitStr = NMEA_STRING.Split(new char[] { ',', '*' });

            if (splitStr[9] != "")
            {
                //altitude with unit 'M'
                fAltitude = float.Parse(splitStr[9]);
            }
        }

        /// <summary>
        /// Same field walk as ParseRMC. Field 1 is the mode letter and field 2 the fix type; a type
        /// of 1, which is also the default for an empty field, leaves the satellite list and DOP
        /// values as they were.
        /// </summary>
        private void ParseGSA(byte[] pData, int total)
        {
            int i = 7, j = 0, k;
            int j1;

            j1 = i;

            while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; }
            if (j != 0)
            {
                byte[] tmp1 = new byte[j];
                for (k = j1; k < j + j1; k++) { tmp1[k - j1] = pData[k]; }
                i++;
                j1 = i;
                j = 0;
                sFixMode1 = BToS(tmp1);
            }
            else
            { i++; j1 = i; j = 0; sFixMode1 = "A"; }

            while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; }
            if (j != 0)
            {
                byte[] tmp2 = new byte[j];
                for (k = j1; k < j + j1; k++) { tmp2[k - j1] = pData[k]; }
                i++;
                j1 = i;
                j = 0;
                iFixMode = int.Parse(BToS(tmp2));
            }
            else
            { i++; j1 = i; j = 0; iFixMode = 1; }

            if (iFixMode != 1)
            {
                int t = 0;
                iSateCount = 0;

                // Twelve satellite-ID slots; iSateCount counts only the non-empty ones, e.g. 5 IDs
                // and 7 empty fields give 5.
                for (t = 0; t < 12; t++)
                {
                    while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; }
                    if (j != 0)
                    {
                        byte[] tmp3 = new byte[j];
                        for (k = j1; k < j + j1; k++) { tmp3[k - j1] = pData[k]; }
                        i++;
                        j1 = i;
                        j = 0;
                        iSateCount++;
                        iSateInUsed[t] = int.Parse(BToS(tmp3));
                    }
                    else
                    { i++; j1 = i; j = 0; iSateInUsed[t] = 0; }
                }

                while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; } // PDOP
                if (j != 0)
                {
                    byte[] tmp4 = new byte[j];
                    for (k = j1; k < j + j1; k++) { tmp4[k - j1] = pData[k]; }
                    i++;
                    j1 = i;
                    j = 0;
                    fPDOP = float.Parse(BToS(tmp4));
                }
                else
                { i++; j1 = i; j = 0; fPDOP = 0; }
                while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; } // HDOP
                if (j != 0)
                {
                    byte[] tmp5 = new byte[j];
                    for (k = j1; k < j + j1; k++) { tmp5[k - j1] = pData[k]; }
                    i++;
                    j1 = i;
                    j = 0;
                    fHDOP = float.Parse(BToS(tmp5));
                }
                else
                { i++; j1 = i; j = 0; fHDOP = 0; }
                while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; } // VDOP
                if (j != 0)
                {
                    byte[] tmp6 = new byte[j];
                    for (k = j1; k < j + j1; k++) { tmp6[k - j1] = pData[k]; }
                    i++;
                    j1 = i;
                    j = 0;
                    fVDOP = float.Parse(BToS(tmp6));
                }
                else
                { i++; j1 = i; j = 0; fVDOP = 0; }
            }
        }

        /// <summary>
        /// Gathers satellites across the messages of one GSV group: message 1 resets iMsgId and
        /// clears the IDs, and each message appends up to four satellites (ID, elevation, azimuth,
        /// C/N0) at iMsgId.
        /// </summary>
        private void ParseGSV(byte[] pData, int total)
        {
            int i = 7, j = 0, k;
            int j1;

            j1 = i;

            while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; } // Total GSV

            // Fields longer than three characters are treated as absent.
            if ((j != 0) && (j <= 3))
            {
                byte[] tmp1 = new byte[j];
                for (k = j1; k < j + j1; k++) { tmp1[k - j1] = pData[k]; }
                i++;
                j1 = i;
                j = 0;
                iTotalGsv = int.Parse(BToS(tmp1));
            }
            else
            { iTotalGsv = 0; }

            while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; } //Message Number
            if (j != 0)
            {
                if ((j <= 3))
                {
                    byte[] tmp2 = new byte[j];
                    for (k = j1; k < j + j1; k++) { tmp2[k - j1] = pData[k]; }
                    i++;
                    j1 = i;
                    j = 0;
                    iMsgNumber = int.Parse(BToS(tmp2));
                }
                else
                { iMsgNumber = 0; }
            }
            else
            { iMsgNumber = 0; }

            if (iMsgNumber == 1)
            {
                iMsgId = 0;

                for (int a = 0; a < 16; a++)
                    iSateId[a] = 0;
            }

            // Before the first message 1 arrives, later-numbered messages are ignored.
            if ((bGSVI == false) && (iMsgNumber != 1))
                return;

            if (bGSVI == false)
                bGSVI = true;

            while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; } // Satellite In View

            if (j != 0)
            {
                byte[] tmp3 = new byte[j];
                for (k = j1; k < j + j1; k++) { tmp3[k - j1] = pData[k]; }
                i++;
                j1 = i;
                j = 0;
                iSateInView = int.Parse(BToS(tmp3));
            }
            else
            { iSateInView = 0; }

            for (int t = 0; t < 4; t++)
            {
                while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; }
                if ((j != 0) && (j <= 3))
                {
                    byte[] tmp4 = new byte[j];
                    for (k = j1; k < j + j1; k++) { tmp4[k - j1] = pData[k]; }
                    i++;
                    j1 = i;
                    j = 0;
                    iSateId[iMsgId] = int.Parse(BToS(tmp4));
                }
                else
                { i++; j1 = i; j = 0; iSateId[iMsgId] = 0; }

                while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; }
                if ((j != 0) && (j <= 3))
                {
                    byte[] tmp5 = new byte[j];
                    for (k = j1; k < j + j1; k++) { tmp5[k - j1] = pData[k]; }
                    i++;
                    j1 = i;
                    j = 0;
                    iElev[iMsgId] = int.Parse(BToS(tmp5));
                }
                else
                { i++; j1 = i; j = 0; iElev[iMsgId] = 0; }

                while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; }
                if ((j != 0) && (j <= 3))
                {
                    byte[] tmp6 = new byte[j];
                    for (k = j1; k < j + j1; k++) { tmp6[k - j1] = pData[k]; }
                    i++;
                    j1 = i;
                    j = 0;
                    iAzimuthInDegree[iMsgId] = int.Parse(BToS(tmp6));
                }
                else
                { i++; j1 = i; j = 0; iAzimuthInDegree[iMsgId] = 0; }

                while ((pData[i] != ',') && (pData[i] != 0)) { i++; j++; }
                if ((j != 0) && (j <= 3))
                {
                    byte[] tmp7 = new byte[j];
                    for (k = j1; k < j + j1; k++) { tmp7[k - j1] = pData[k]; }
                    i++;
                    j1 = i;
                    j = 0;
                    iCNO[iMsgId] = int.Parse(BToS(tmp7));
                }
                else
                { i++; j1 = i; j = 0; iCNO[iMsgId] = 0; }

                iMsgId++;

                // Stops once as many satellites as reported in view are stored, e.g. 9 in view
                // take 4, 4 and then 1 from the three messages.
                if (iMsgId >= iSateInView)
                {
                    break;
                }

                if (iMsgId == 11)
                { return; }
            }
        }

        //----------------------------- GetUTC ---------------------------//
        private void GetUTC(float fUTC)
        {
            // A zero or negative time, as from an empty field, gives 00:00:00.
            if (fUTC > 0)
            {

                // Integer division splits hhmmss into its pairs; fractional seconds are dropped by
                // the cast.
                iUTCHour = ((int)fUTC) / 10000;
                iUTCMin = ((int)fUTC - iUTCHour * 10000) / 100;
                iUTCSec = (int)fUTC - (iUTCHour * 10000 + iUTCMin * 100);
            }

            else
            {
                iUTCHour = 0; iUTCMin = 0; iUTCSec = 0;
            }
        }

        private void GetDate(float fDate)
        {
            if (fDate > 0)
            {

                // ddmmyy: day is the value / 10000, month the middle two digits, year the last
                // two.
                iDay = ((int)fDate) / 10000;
                iMonth = ((int)fDate - iDay * 10000) / 100;
                iYear = (int)fDate - (iDay * 10000 + iMonth * 100);
                // A two-digit year is always read as 2000 plus that number.
                iYear += 2000;

            }
            else
            {
                iDay = 0; iMonth = 0; iYear = 0;
            }
        }

        //---------------------------- ConvertNMEAtoLatDegree ----------------------//
        public double ConvertNMEAtoLatDegree(double dLat, string dir)
        {
            int intDeg;
            double fDeg, dLatDegree;

            // ddmm.mmmm to decimal degrees, e.g. 2503.5000 gives 25 + 3.5 / 60, about 25.0583; "S"
            // negates it.
            intDeg = ((int)dLat) / 100;
            fDeg = ((dLat / 100) - intDeg) / 60 * 100;
            dLatDegree = (intDeg + fDeg);

            if (dir == "S") dLatDegree = -dLatDegree;
            return dLatDegree;
        }

        /// <summary>
        /// Splits ddmm.mmmm into iDMSDeg, iDMSMin and fDMSSec, e.g. 2503.5000 gives 25, 3 and 30.0;
        /// no hemisphere is applied.
        /// </summary>
        public void ConvertNMEAtoDMS(double dL)
        {
            double dF;
            int intDeg;

            intDeg = ((int)dL) / 100;
            dF = ((dL / 100) - intDeg) * 100;

            iDMSMin = (int)(((dL / 100) - intDeg) * 100);
            fDMSSec = ((float)dF - iDMSMin) * 60;
            iDMSDeg = intDeg;

        }

        //---------------------------- ConvertNMEAtoLonDegree ----------------------//
        public double ConvertNMEAtoLonDegree(double dLon, string dir)
        {
            double dLonDegree, fDeg;
            int intDeg;

            // e.g. 12130.0000 gives 121 + 30 / 60 = 121.5; "W" negates it.
            intDeg = ((int)dLon) / 100;
            fDeg = ((dLon / 100) - intDeg) / 60 * 100;
            dLonDegree = (intDeg + fDeg);

            if (dir == "W") dLonDegree = -dLonDegree;
            return dLonDegree;
        }

        protected virtual void OnRxLine(string s)
        {
            //之後新增的繼承類別會覆寫 OnRxLine 方法，用來處理 Data 如何顯示在 Form 上
        }

        /// <summary>
        /// Open takes the port name, framing and flow-control values from here, so an override
        /// changes them.
        /// </summary>
        protected virtual CommBaseSettings CommSettings()
        {
            return new CommBaseSettings();
        }

        /// <summary>
        /// Open keeps the port only when this returns true; this default always does.
        /// </summary>
        protected virtual bool AfterOpen()
        {
            return true;
        }
    }
}
