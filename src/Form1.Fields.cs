/*
 * Holds the main form's shared state: the parser buffers and counters the receive thread fills,
 * the latest fix values the NMEA parsers write, and the trip, track-back, replay and drawing
 * settings. The constructor picks the message language from the UI culture and restores the two
 * saved combo-box choices from the settings file. It then tries to open the serial port and starts
 * the processing timer. A port failure is shown to the user but does not stop the form from
 * running.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CymeNex
{
    public delegate void OutputUpdateDelegate();

    public partial class Form1 : System.Windows.Forms.Form
    {
        #region NMEA reader

        // states of inputMessageGPS
        const int GET_CHECKSUM2 = 10;
        /// <summary>
        /// These and GET_CHECKSUM2 name only some parser states; the others (0 to 9 and 12) are
        /// plain literals in inputMessageGPS, so a new state must not reuse 10, 11, 13 or 14.
        /// </summary>
        const int GET_NMEA_END1 = 11;
        const int GET_TK_DATA1 = 13;
        const int GET_TK_DATA2 = 14;

        /// <summary>
        /// Indexed by a nibble value 0..15 to get its uppercase ASCII hex digit; used both to write
        /// and to read back the two-digit checksum, e.g. 0x3A becomes '3','A'.
        /// </summary>
        byte[] BinToHex = System.Text.Encoding.ASCII.GetBytes("0123456789ABCDEF");

        IntPtr hPort;
        /// <summary>
        /// Set as soon as CreateFile succeeds; while it is set, a further Open call returns false
        /// at once.
        /// </summary>
        bool online;
        /// <summary>
        /// Cleared before AfterOpen runs and set from the settings only when AfterOpen succeeds.
        /// </summary>
        bool auto;
        Thread rxThread;

        /// <summary>
        /// Bytes of one read burst; ReceiveThread fills it from index 0 each pass and
        /// idata_lengthGPS counts the valid bytes.
        /// </summary>
        byte[] RxBuffer = new byte[4096];
        /// <summary>
        /// Ring of 4096 bytes the parser walks: uiEndDataIndexGPS is where the next burst is
        /// appended and uiStartDataIndexGPS is the parser's read position, both wrapping at 4096.
        /// </summary>
        byte[] mySerialBufferGPS = new byte[4096];
        /// <summary>
        /// Assembles one sentence from its start character up to the checksum; a sentence is
        /// dropped on reaching 9999 bytes, so this buffer is never filled past its end.
        /// </summary>
        byte[] cNmeaSentenceBufferGPS = new byte[10000];
        int idata_lengthGPS;
        int uiStartDataIndexGPS;
        int uiEndDataIndexGPS;
        string input_stringGPS;

        /// <summary>
        /// Current parser state, kept across calls so a sentence split between two reads continues
        /// where it stopped.
        /// </summary>
        int m_NmeaMessageIDGPS;
        /// <summary>
        /// Number of bytes stored in cNmeaSentenceBufferGPS, which is also the next write index.
        /// </summary>
        int m_InterDatalenGPS;
        /// <summary>
        /// Running XOR of the sentence bytes after the start character, compared with
        /// m_GetCheckSumGPS, the value read from the two hex digits after '*'.
        /// </summary>
        byte m_InputCheckSumGPS;
        byte m_GetCheckSumGPS;
        int m_uiSirfCountGPS;
        /// <summary>
        /// For $LOG102 sentences: a two-byte index built low byte first, the count of data bytes
        /// that follow, and how many of them have been copied.
        /// </summary>
        int m_uiLog102Index;
        int m_uiLog102DataLen;
        int m_uiLog102DataIndex;

        /// <summary>
        /// Last accepted sentence with '*' and its checksum appended; ParseGGA splits this string
        /// rather than the byte array.
        /// </summary>
        string NMEA_STRING;
        /// <summary>
        /// When set, GGA, GSA, GSV and RMC sentences are written to w_log, but only while the fix
        /// status is "A".
        /// </summary>
        bool log_enable;
        StreamWriter w_log;

        #endregion

        #region GPS values

        /// <summary>
        /// Time as hhmmss and date as ddmmyy, parsed from RMC and split by GetUTC and GetDate.
        /// </summary>
        float fUTC;
        float fDate;
        int iUTCHour, iUTCMin, iUTCSec;
        int iYear, iMonth, iDay;
        const int UTC_Shift = 8;

        string tstrFixStatus;
        bool bFixStatus;
        bool bFixStatusOld;
        /// <summary>
        /// dLatNMEA and dLonNMEA are ddmm.mmmm as sent; the Degree fields are decimal degrees,
        /// negative for S or W.
        /// </summary>
        double dLatNMEA, dLonNMEA;
        double dLatDegree, dLonDegree;
        string tstrLatDir, tstrLonDir;
        double dbSpeed;
        double dbAzimuth;
        float fAltitude;

        string sFixMode1;
        int iFixMode;
        float fPDOP, fHDOP, fVDOP;
        /// <summary>
        /// Number of non-empty satellite fields in the last GSA and their IDs; slots for empty
        /// fields hold 0.
        /// </summary>
        int iSateCount;
        int[] iSateInUsed = new int[12];

        int iTotalGsv;
        int iMsgNumber;
        /// <summary>
        /// Next free slot in the four 16-entry satellite arrays, reset to 0 by message 1 of each
        /// GSV group.
        /// </summary>
        int iMsgId;
        int iSateInView;
        /// <summary>
        /// Stays false until a GSV message 1 has been seen, so a group already under way at
        /// start-up is skipped.
        /// </summary>
        bool bGSVI;
        int[] iSateId = new int[16];
        int[] iElev = new int[16];
        int[] iAzimuthInDegree = new int[16];
        int[] iCNO = new int[16];

        // ConvertNMEAtoDMS results: degrees, minutes, seconds.
        int iDMSDeg, iDMSMin;
        float fDMSSec;
        int Speed_Now_Show;

        /// <summary>
        /// 1 selects English messages, 2 Chinese.
        /// </summary>
        int iLanguage_Flag;

        #endregion

        #region Trip computer

        bool bTool;
        bool b_trip_enable;
        StreamWriter w_trip_log;
        string log_string_trip;
        /// <summary>
        /// Files beside the executable for points of interest and training records.
        /// </summary>
        string log_string_poi = Path.Combine(Application.StartupPath, "Trip_poi.dat");
        string log_string_my_w = Path.Combine(Application.StartupPath, "Trip_training.txt");
        StreamWriter w_my_training;
        StreamReader r_my_training;
        StreamWriter w_poi_log;
        StreamReader r_poi_log;
        int total_poi;
        int iPOI_Type;

        double dTool_Lat_Old, dTool_Lon_Old;
        int dTool_Total_Dis;
        int dTool_Total_Time;
        int dTool_Max_Speed;
        float dTool_Max_Heigh;
        int iTotal_Time;

        int track_type;
        int weigh_type;
        // kcal per kg of body weight per hour
        const float K_Walk = 2.5f;
        /// <summary>
        /// e.g. a 60 kg walker for 2 hours: 2.5 x 60 x 2 = 300 kcal.
        /// </summary>
        const float K_Run = 8.0f;

        // metres per degree of latitude and, near 25 N, of longitude
        const double UnitLat = 110900.0;
        /// <summary>
        /// e.g. 0.001 degree is about 110.9 m of latitude and 0.001 x 100900 = 100.9 m of
        /// longitude.
        /// </summary>
        const double UnitLon = 100900.0;

        #endregion

        #region Track back and POI guidance

        bool bMap;
        bool bMapPOI;
        Thread TracThread;
        int total_count_show;
        StreamReader r_trip_log;

        int total_trip_count;
        float[] fLat_Trip_temp, fLon_Trip_temp;
        short[] iHeading_Trip_temp;
        float[] fLat_Trip, fLon_Trip;
        short[] iHeading_Trip;
        float[] fLat_Trip_Plot, fLon_Trip_Plot;
        int plot_index;
        float fLat_Trip_now, fLon_Trip_now;
        short iHeading_Trip_now;
        float fLat_Trip_target, fLon_Trip_target;
        float[] fLat_record = new float[50];
        float[] fLon_record = new float[50];
        int log_record;
        int start_index;
        int track_step;

        float temp_lat_max, temp_lat_min, temp_lat_diff;
        float temp_lon_max, temp_lon_min, temp_lon_diff;
        float ratio_x, ratio_y;

        // distances in metres for walk, run, bike and car
        int iFinish_Dis = iFinish_Dis_walk;
        const int iFinish_Dis_walk = 10;
        const int iFinish_Dis_run = 15;
        const int iFinish_Dis_bike = 20;
        const int iFinish_Dis_car = 50;
        int iAway_Dis;
        const int iAway_Dis_walk = 50;
        const int iAway_Dis_run = 70;
        const int iAway_Dis_bike = 100;
        const int iAway_Dis_car = 200;
        int track_predict;
        const int track_predict_walk = 30;
        const int track_predict_run = 40;
        const int track_predict_bike = 60;
        const int track_predict_car = 100;
        // the target must lie within this many points of the track's end to finish
        const int iPt_Number = 5;

        string log_string_poi_show;
        StreamReader r_poi_log_show;
        int total_poi_show;
        float[] fLat_Trip_POI, fLon_Trip_POI;
        int[] iType_Trip_POI;

        StreamReader r_poi_track;
        int total_poi_track;
        float[] fLat_POI_Track, fLon_POI_Track;
        int[] iType_POI_Track;
        int iselect_poi_index;
        float fLat_POI_target, fLon_POI_target;

        // 16 x 16 POI icons, 3 bytes a pixel: blank placeholders
        byte[] bmpA16 = new byte[768];
        byte[] bmpB16 = new byte[768];
        byte[] bmpC16 = new byte[768];
        byte[] bmpD16 = new byte[768];

        #endregion

        #region Replay

        bool sim_enable;
        StreamReader r_log_sim;
        int total_sim_count;
        int total_sim_count_n;
        float[] fLat_Sim, fLon_Sim;
        short[] iHeading_Sim;
        double[] dSpeed_Sim;

        #endregion

        #region Settings and drawing

        /// <summary>
        /// Two lines, the track-type index then the weight index, each read as an integer by the
        /// constructor.
        /// </summary>
        string SetFile = Path.Combine(Application.StartupPath, "Setting.txt");
        StreamWriter w_set;
        int S_index;
        int Old_S_index;

        const float PI = 3.14159265f;
        // compass dial of panel1 and panel3
        float fCenterX = 65;
        float fCenterY = 65;
        float fRadius = 90;
        float fHourThickness = 3;
        float fHourLength = 45;
        float fTicksThickness = 2;
        bool bDraw1MinuteTicks = true;
        bool bDraw5MinuteTicks = true;
        Color ticksColor = Color.LightGray;
        // map of panel2: drawing size and margin in pixels
        int pix = 120;
        int piy = 120;
        int spix = 10;
        int spiy = 10;

        #endregion

        public Form1()
        {
            InitializeComponent();

            // Any Chinese UI culture selects flag 2; every other culture uses English.
            if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh")
                iLanguage_Flag = 2;
            else
                iLanguage_Flag = 1;

            // Without the file both indices stay 0, the first item of each list; with it, lines[0]
            // and lines[1] must exist and hold integers.
            if (File.Exists(SetFile))
            {
                string[] lines = File.ReadAllLines(SetFile);
                track_type = int.Parse(lines[0]);
                weigh_type = int.Parse(lines[1]);
            }
            // The saved indices must lie within each combo box's item count.
            comboBoxModeSelect.SelectedIndex = track_type;
            comboBoxWeightSelect.SelectedIndex = weigh_type;
            comboBoxType.SelectedIndex = 0;

            // Open returns false without throwing when access is denied or AfterOpen fails; only
            // other open failures reach this handler.
            try
            {
                Open();
            }
            catch (CommPortException ex)
            {
                MessageBox.Show(ex.Message);
            }
            // The timer starts whether or not the port opened.
            timerProcess.Enabled = true;
        }
    }
}
