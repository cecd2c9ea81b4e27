/*
 * Runs the GPS status page, the trip computer and two map-style drawings for a form whose fields
 * are shared with the rest of the class. Each timer tick updates the fix labels and position,
 * time, speed and heading boxes from those fields, and can feed in positions from simulation
 * arrays. While a trip runs (bTool), each tick also adds distance and tracks maxima, and every
 * 60th tick recomputes elapsed minutes, average speed and calories. Start resets the counters and
 * can open an NMEA log. Stop closes it and writes a training summary. The paint handlers draw a
 * heading needle with a tick ring, and a scaled track map with points of interest.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CymeNex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Maps each byte to the char with the same code, one to one, so the string has the input's
        /// length. For example 0x41 becomes 'A', and values 128 to 255 become U+0080 to U+00FF. The
        /// mask with 0xFF leaves a byte's value unchanged.
        /// </summary>
        public string BToS(byte[] pData)
        {
            char[] chars = new char[pData.Length];
            int index;

            for (index = 0; index < chars.Length; index++)
            {
                chars[index] = (char)(pData[index] & 0xFF);
            }

            return new string(chars);
        }

        /// <summary>
        /// Refreshes the status page from the shared GPS fields and, while a trip is running,
        /// advances the trip totals by one tick; the per-minute figures below rely on this handler
        /// being the only place that increments dTool_Total_Time.
        /// </summary>
        private void timerProcess_Tick_1(object sender, EventArgs e)
        {
            // In simulation mode one recorded sample is consumed per tick until total_sim_count
            // samples are used; each sample also forces the status to "A", so the fixed branch
            // below runs.
            if ((sim_enable == true) && (total_sim_count_n < total_sim_count))
            {
                dLatDegree = fLat_Sim[total_sim_count_n];
                dLonDegree = fLon_Sim[total_sim_count_n];
                dbAzimuth = iHeading_Sim[total_sim_count_n];
                dbSpeed = dSpeed_Sim[total_sim_count_n];
                tstrFixStatus = "A";
                total_sim_count_n = total_sim_count_n + 1;
            }
            // iLanguage_Flag selects English (1) or Chinese (2) text; iFixMode values other than
            // 1, 2 or 3 leave the label unchanged.
            if (iLanguage_Flag == 1) {
            if (iFixMode == 1)
            {
                labelFix.Text = "NO";
            }
            else if (iFixMode == 2)
            {
                labelFix.Text = "2D";
            }
            else if (iFixMode == 3)
            {
                labelFix.Text = "3D";
            }
            }
            else if (iLanguage_Flag == 2)
            {
            if (iFixMode == 1)
            {
                labelFix.Text = "GPS未定位";
            }
            else if (iFixMode == 2)
            {
                labelFix.Text = "2D";
            }
            else if (iFixMode == 3)
            {
                labelFix.Text = "3D";
            }
            }
            // Tab-dependent work runs only for the visible page: tab 4 shows CNO, tab 3 repaints
            // panel5 and tab 0 repaints panel1 and switches the status lamps.
            if (tabControl1.SelectedIndex == 4)
            {
                ShowCNO();
            }

            // Status "A" is treated as a valid fix. Any other value takes the waiting branch at
            // the end, which skips every box and trip update.
            if (tstrFixStatus == "A")
            {
                if (iLanguage_Flag == 1)
                {
                    GPSInfo.Text = "GPS Fixed";
                }
                else  if (iLanguage_Flag == 2)
                {
                    GPSInfo.Text = "GPS定位完成";
                }
                if (tabControl1.SelectedIndex == 0)
                {
                    pictureBoxRed1.Visible = false;
                    pictureBoxGreen1.Visible = true;
                }
                double temp;
                int temp1 = 0;

                // ConvertNMEAtoDMS leaves its result in iDMSDeg, iDMSMin and fDMSSec. The latitude
                // boxes must therefore be filled before the longitude call below reuses those fields.
                ConvertNMEAtoDMS(dLatNMEA);

                textBoxLat.Text = iDMSDeg.ToString();
                textBoxLatM.Text = iDMSMin.ToString();
                textBoxLatS.Text = fDMSSec.ToString();

                ConvertNMEAtoDMS(dLonNMEA);

                textBoxLon.Text = iDMSDeg.ToString();
                textBoxLonM.Text = iDMSMin.ToString();
                textBoxLonS.Text = fDMSSec.ToString();

                textBoxHeigh.Text = fAltitude.ToString();
                // Heading is truncated, not rounded, so 359.9 shows as 359.
                temp1 = (int)dbAzimuth;
                textBox5.Text = temp1.ToString();

                // Example: 10 knots gives 18.5196 km/h, which the cast truncates to 18.
                // Speed_Now_Show is also what the trip maximum is compared against.
                temp = dbSpeed * 1.85196; // knot to km/hr
                Speed_Now_Show = (int)temp;

                textBoxSpeed.Text = Speed_Now_Show.ToString();

                // Local hour wraps once past midnight: UTC hour 20 with UTC_Shift 8 gives 28,
                // shown as 4. Only the hour is shifted; the date parts are used as received.
                temp1 = iUTCHour + UTC_Shift;
                if (temp1 >= 24)
                {
                    temp1 = temp1 - 24;
                }

                string tstrTime;
                string tstrDate;
                float f1,f2;

                // Date and time are not zero-padded here, so 4 h 5 min 9 s shows as "4:5:9"; the
                // log file names in Start and Stop pad each part.
                tstrDate = iYear.ToString() + "/" + iMonth.ToString() + "/" + iDay.ToString();
                tstrTime = temp1.ToString() + ":" + iUTCMin.ToString() + ":" + iUTCSec.ToString();
                
                textBoxTime.Text = tstrTime;
                textBoxDate.Text = tstrDate;
                labelLat.Text = tstrLatDir;
                labelLon.Text = tstrLonDir;
                textBoxHDOP.Text = fHDOP.ToString();
                if (tabControl1.SelectedIndex == 3)
                {
                        panel5.Refresh();
                }
                // Trip accumulation. dTool_Lat_Old and dTool_Lon_Old hold the previous tick's
                // position (seeded by Start), so each tick adds the straight-line step from there
                // to the current position.
                if (bTool == true)
                {
                    double dtemp1;
                    dtemp1 = CalLatLonByDiff(dLatDegree, dLonDegree, dTool_Lat_Old, dTool_Lon_Old);
                    dTool_Lat_Old = dLatDegree;
                    dTool_Lon_Old = dLonDegree;
                    // The step is truncated to a whole unit before it is added, so steps below 1
                    // never count. The Stop summary labels the total in metres.
                    dTool_Total_Dis = dTool_Total_Dis + (int)dtemp1;
                    // dTool_Total_Dis is an int here, so multiplying by 10 and dividing by 10.0
                    // only turns it into a double: 1234 becomes 12340, then 1234.0, displayed as
                    // "1234".
                    temp1 = dTool_Total_Dis * 10;
                    temp = temp1 / 10.0;
                    textBoxTrip.Text = temp.ToString();
                    textBoxMyTotalTrip.Text = temp.ToString();
                    // Both maxima start at 0 in Start, so they only show values above zero.
                    if (Speed_Now_Show > dTool_Max_Speed)
                    {
                        dTool_Max_Speed = Speed_Now_Show;
                    }
                    if (fAltitude > dTool_Max_Heigh)
                    {
                        dTool_Max_Heigh = fAltitude;
                    }

                   textBoxMyMaxSpeed.Text = dTool_Max_Speed.ToString();
                   textBoxMyMaxHeigh.Text = dTool_Max_Heigh.ToString();

                    // track_type 0 to 2 give walk, run and bike; any other value is shown as car,
                    // matching the calorie branch below.
                    if (iLanguage_Flag == 1)
                    {
                    if (track_type == 0)
                    {
                        textBoxMyMode.Text = "Walk";
                    }
                    else if (track_type == 1)
                    {
                        textBoxMyMode.Text = "Run";
                    }
                    else if (track_type == 2)
                    {
                        textBoxMyMode.Text = "Bike";
                    }
                    else
                    {
                        textBoxMyMode.Text = "Car";
                    }
                    }
                    else if (iLanguage_Flag == 2)
                    {
                    if (track_type == 0)
                    {
                        textBoxMyMode.Text = "步行";
                    }
                    else if (track_type == 1)
                    {
                        textBoxMyMode.Text = "跑步";
                    }
                    else if (track_type == 2)
                    {
                        textBoxMyMode.Text = "腳踏車";
                    }
                    else
                    {
                        textBoxMyMode.Text = "汽車";
                    }
                    }
                    // Counts ticks. Every 60th tick the count divided by 60 is shown as whole
                    // minutes, and average speed and calories are updated only then.
                    dTool_Total_Time = dTool_Total_Time +1;
                    if ((dTool_Total_Time % 60) == 0)
                    {
                        temp1 = dTool_Total_Time / 60;
                        iTotal_Time = temp1;
                        textBox3.Text = temp1.ToString();
                        textBoxMyTripTime.Text = temp1.ToString();
                        // Average speed is km per hour: 2500 units over 600 ticks gives 2.5 /
                        // (10/60) = 15.0. It is truncated to one decimal by scaling by 10, casting
                        // and dividing.
                        f1 = dTool_Total_Dis / 1000.0f;
                        f2 = temp1 / 60.0f;
                        f1 = f1 / f2;
                        temp1 = (int)(f1 * 10.0f);
                        temp = temp1 / 10.0f;
                        textBox2.Text = temp.ToString(); // km/hr
                        textBoxMyAVGSpeed.Text = temp.ToString();

                        float f3;
                        f3 = 0;
                        // Calories grow with (weigh_type * 10 + 5) times a mode factor times
                        // minutes/60. Example bike: weigh_type 6 gives 65 * 3.0 * 30/60 = 97.5,
                        // shown as 97.5.
                        if (track_type == 0)
                        {
                            f3 = (weigh_type * 10 + 5) * K_Walk * iTotal_Time / 60.0f;
                        }
                        else if (track_type == 1)
                        {
                            f3 = (weigh_type * 10 + 5) * K_Run * iTotal_Time / 60.0f;
                        }
                        else if (track_type == 2)
                        {
                            f3 = (weigh_type * 10 + 5) * 3.0f * iTotal_Time / 60.0f;
                        }
                        else
                        {
                            // The car factor is zero, so car mode always shows 0.
                            f3 = (weigh_type * 10 + 5) * 0.0f * iTotal_Time / 60.0f;
                        }
                        temp1 = (int)(f3 * 10.0f);
                        temp = temp1 / 10.0f;
                        textBox4.Text = temp.ToString(); // Cal
                    }
                }

                // Refresh makes panel1 repaint, and panel1_Paint redraws the needle from the
                // updated dbAzimuth.
                if (tabControl1.SelectedIndex == 0)
                {
                    panel1.Refresh();
                }
                
            }
            else
            {
                    // Without a fix the red lamp toggles on every tick, and the text switches
                    // between two and five dots, so the message blinks while waiting.
                    pictureBoxGreen1.Visible = false;
                    if (pictureBoxRed1.Visible == false)
                    {
                        pictureBoxRed1.Visible = true;

                        if (iLanguage_Flag == 2)
                        {
                            GPSInfo.Text = "等待GPS中 .. ";
                        }
                        else if (iLanguage_Flag == 1)
                        {
                            GPSInfo.Text = "Waiting for GPS .. ";
                        }
                    }
                    else
                    {
                        if (iLanguage_Flag == 2)
                        {
                            GPSInfo.Text = "等待GPS中 ..... ";
                        }
                        else if (iLanguage_Flag == 1)
                        {
                            GPSInfo.Text = "Waiting for GPS ..... ";
                        }
                        pictureBoxRed1.Visible = false;
                    }
            }
        }

        /// <summary>
        /// Returns a flat-plane distance between two lat/lon points. Each degree difference is
        /// scaled by UnitLat or UnitLon and combined with Pythagoras, so the result is in whatever
        /// units those scale factors use. Example: a pure latitude change of 0.001 gives 0.001 *
        /// UnitLat.
        /// </summary>
        public double CalLatLonByDiff(double Lat1, double Lon1, double Lat2, double Lon2)
        {
            double x, y,z;

            x = (Lat1 - Lat2) * UnitLat;
            y = (Lon1 - Lon2) * UnitLon;

            z = Math.Sqrt(x * x + y * y);
            return (z);
        }

        /// <summary>
        /// Starts a trip. It refuses without a fix, optionally sets up the NMEA log and its sibling
        /// file names, then resets every counter and box. bTool is set last, so the timer only
        /// starts accumulating once the baseline is in place.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Mode 1 is the no-fix state, the same value the timer shows as "NO".
            if (iFixMode == 1)
            {
                if (iLanguage_Flag == 1)
                {
                    MessageBox.Show("Fix not available");
                }
                else  if (iLanguage_Flag == 2)
                {
                    MessageBox.Show("GPS未定位");
                }
                return;
            }
            // Logging is optional. Cancelling the dialog or declining to overwrite returns before
            // any counter is reset, so the trip does not start.
            if (checkBoxLog.Checked)
            {

                SSip.Show();

                SaveFileDialog sfd1 = new SaveFileDialog();

                sfd1.InitialDirectory = "\\MyFlashDisk\\OutDoor\\";
                sfd1.Filter = "nmea files (*.nmea)|*.nmea";
                sfd1.AddExtension = false;

                // The default name is year, month, day, local hour, minute and second, each padded
                // to two digits except the year. For example, month 3 and hour 7 become "03" and
                // "07".
                int hour1 = iUTCHour + UTC_Shift;
                if (hour1 >= 24)
                {
                    hour1= hour1 - 24;
                }
                string tstr1 = iMonth.ToString();
                if (tstr1.Length < 2)
                {
                    tstr1 = "0" + tstr1;
                }

                string tstr2 = iDay.ToString();
                if (tstr2.Length < 2)
                {
                    tstr2 = "0" + tstr2;
                }

                string tstr3 = hour1.ToString();
                if (tstr3.Length < 2)
                {
                    tstr3 = "0" + tstr3;
                }
                string tstr4 = iUTCMin.ToString();
                if (tstr4.Length < 2)
                {
                    tstr4 = "0" + tstr4;
                }
                string tstr5 = iUTCSec.ToString();
                if (tstr5.Length < 2)
                {
                    tstr5 = "0" + tstr5;
                }

                sfd1.FileName = "\\MyFlashDisk\\OutDoor\\" + iYear.ToString() + tstr1 + tstr2 + tstr3 + tstr4 + tstr5;

                if (sfd1.ShowDialog() == DialogResult.OK)
                {
                    if (sfd1.FileName != null)
                    {
                        // The extension is appended here, not by the dialog (AddExtension is
                        // false), so the name chosen by the user is the base for all three files.
                        log_string_trip = sfd1.FileName + ".nmea";

                        // The question defaults to No (Button2); any answer other than Yes aborts
                        // the start.
                        if (File.Exists(log_string_trip))
                        {
                            DialogResult result;
                            result = DialogResult.No;
                            if (iLanguage_Flag == 1)
                            {
                               result = MessageBox.Show("File already exists?", "Trip Computer", MessageBoxButtons.YesNo, 
                                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            }
                            else if (iLanguage_Flag == 2)
                            {
                               result = MessageBox.Show("請確認檔案是否存在?", "旅程電腦", MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            }
                            if (result != DialogResult.Yes)
                            {
                                SSip.Hide();
                                return;
                            }
                        }

                        // The POI and training file paths share the chosen base name, so they are
                        // only set when logging is enabled.
                        log_string_poi = sfd1.FileName + "_poi.dat";

                        log_string_my_w = sfd1.FileName + "_training.txt";

                        // Resetting total_poi makes the next POI press delete and recreate the POI
                        // file for this trip.
                        total_poi = 0;

                        // An existing log is deleted and then created empty with CreateNew.
                        // CreateNew would throw if the file still existed, so the delete must come
                        // first.
                        if (File.Exists(log_string_trip))
                        {
                            File.Delete(log_string_trip);
                        }

                        FileStream fs1 = new FileStream(log_string_trip, FileMode.CreateNew);
                        fs1.Close();

                        // This writer stays open for the whole trip and is closed in Stop;
                        // b_trip_enable marks it as usable by the code that writes the log.
                        w_trip_log = new StreamWriter(log_string_trip);

                        b_trip_enable = true;
                    }
                    else
                    {
                        SSip.Hide();
                        return;
                    }
                }
                else
                {
                    SSip.Hide();
                    return;
                }
            }
             // The log checkbox is disabled while running, so its state at Stop matches the state
             // used here.
             SSip.Hide();

             checkBoxLog.Enabled = false;
             buttonStop.Enabled = true;
             buttonStart.Enabled = false;
             button3.Enabled = true;

             // Seeding the previous position with the current one makes the first tick's step
             // start from the start point instead of from 0,0.
             dTool_Lat_Old = dLatDegree;
             dTool_Lon_Old = dLonDegree;

             dTool_Total_Dis = 0;
             dTool_Total_Time = 0;
             dTool_Max_Speed = 0;
             dTool_Max_Heigh = 0;

             textBoxTrip.Text = "0";
             textBox2.Text = "0";
             textBox3.Text = "0";

             textBoxMyMaxSpeed.Text = "0";
             textBoxMyMaxHeigh.Text = "0";
             textBox4.Text = "0";


             textBoxMyTotalTrip.Text = "0";
             textBoxMyAVGSpeed.Text = "0";
             textBoxMyTripTime.Text = "0";

             iTotal_Time = 0;

             buttonOpenRecord.Enabled = false;

             comboBoxModeSelect.Enabled = false;
             comboBoxWeightSelect.Enabled = false;

             bTool = true;
        }

        /// <summary>
        /// Ends a trip. It closes the NMEA log if one was opened, writes a dated summary to the
        /// training file, and then clears the counters and boxes.
        /// </summary>
        private void buttonStop_Click_1(object sender, EventArgs e)
        {
            // This relies on the checkbox being unchanged since Start, because w_trip_log exists
            // only if logging was chosen then.
            if (checkBoxLog.Checked)
            {
                w_trip_log.Close();
                b_trip_enable = false;
                w_trip_log = null;
            }
            bTool = false;

            buttonStop.Enabled = false;
            buttonStart.Enabled = true;
            button3.Enabled = false;

            checkBoxLog.Enabled = true;
            // FileMode.Create truncates any earlier summary before the StreamWriter below opens
            // the same path.
            FileStream fs1 = new FileStream(log_string_my_w, FileMode.Create);
            fs1.Close();

            int hour1 = iUTCHour + UTC_Shift;
            if (hour1 >= 24)
            {
                hour1 = hour1 - 24;
            }
            string tstr1 = iMonth.ToString();
            if (tstr1.Length < 2)
            {
                tstr1 = "0" + tstr1;
            }

            string tstr2 = iDay.ToString();
            if (tstr2.Length < 2)
            {
                tstr2 = "0" + tstr2;
            }

            string tstr3 = hour1.ToString();
            if (tstr3.Length < 2)
            {
                tstr3 = "0" + tstr3;
            }
            string tstr4 = iUTCMin.ToString();
            if (tstr4.Length < 2)
            {
                tstr4 = "0" + tstr4;
            }
            string tstr5 = iUTCSec.ToString();
            if (tstr5.Length < 2)
            {
                tstr5 = "0" + tstr5;
            }

            w_my_training = new StreamWriter(log_string_my_w);
            // The header is "year/MM/dd  HH:mm:ss" using the local hour, wrapped past 24 in the
            // same way as in the timer.
            w_my_training.WriteLine(iYear.ToString() + "/" + tstr1 + "/" + tstr2 + "  " + tstr3 + ":" + tstr4 + ":" + tstr5);

            
            // The summary values are read back from the text boxes, so these lines must run before
            // the boxes are cleared below.
            if (iLanguage_Flag == 1)
            {
                w_my_training.WriteLine("Mode:" + textBoxMyMode.Text);
                w_my_training.WriteLine("Calorie:" + textBox4.Text + " Cal");
                w_my_training.WriteLine("Total_Trip:" + textBoxTrip.Text + " m");
                w_my_training.WriteLine("Average_Speed:" + textBoxMyAVGSpeed.Text + " km/hr");
                w_my_training.WriteLine("Trip_Time:" + textBoxMyTripTime.Text + " min");
                w_my_training.WriteLine("Maximum_Speed:" + textBoxMyMaxSpeed.Text + " km/hr");
                w_my_training.WriteLine("Maximum_Heigh:" + textBoxMyMaxHeigh.Text + " m");
            }
            else if (iLanguage_Flag == 2)
            {
                w_my_training.WriteLine("模式:" + textBoxMyMode.Text);
                w_my_training.WriteLine("卡路里:" + textBox4.Text + " 卡");
                w_my_training.WriteLine("旅程合計:" + textBoxTrip.Text + " 公尺");
                w_my_training.WriteLine("平均速度:" + textBoxMyAVGSpeed.Text + " km/hr");
                w_my_training.WriteLine("旅程時間:" + textBoxMyTripTime.Text + " 分鐘");
                w_my_training.WriteLine("最高速度:" + textBoxMyMaxSpeed.Text + " km/hr");
                w_my_training.WriteLine("最高高度:" + textBoxMyMaxHeigh.Text + " 公尺");
            }

            w_my_training.Close();

            // The counters are zeroed here and again in Start. textBox1, the POI count box, is
            // reset to "0", while total_poi itself is reset only by Start.
            dTool_Lat_Old = 0;
            dTool_Lon_Old = 0;

            dTool_Total_Dis = 0;
            dTool_Total_Time = 0;
            dTool_Max_Speed = 0;
            dTool_Max_Heigh = 0;

            textBox1.Text = "0";
            buttonOpenRecord.Enabled = true;

            comboBoxModeSelect.Enabled = true;
            comboBoxWeightSelect.Enabled = true;
            // The boxes are emptied rather than set to "0", so a stopped trip shows blanks until
            // the next Start.
            textBoxTrip.Text = "";
            textBox2.Text = "";
            textBox3.Text = "";
            textBoxMyTotalTrip.Text = "";
            textBoxMyAVGSpeed.Text = "";
            textBoxMyTripTime.Text = "";
            textBoxMyMaxSpeed.Text = "";
            textBoxMyMaxHeigh.Text = "";
            textBoxMyMode.Text = "";
            textBox4.Text = "";
        }

        /// <summary>
        /// Converts the heading from degrees to radians and draws it as a red needle over the tick
        /// ring.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            float fHourAngle;
            fHourAngle = (float)dbAzimuth;
            float fHourRadians = fHourAngle * PI / 180;
            DrawPolygon(fHourThickness, fHourLength, System.Drawing.Color.Red, fHourRadians, e);
            DrawPolygonA(e);
        }

        /// <summary>
        /// Draws a line through the centre at fRadians. The tip is fLength out and the tail is
        /// fLength/9 on the opposite side. Angle 0 points up and angles grow clockwise, because x
        /// uses sin and screen y subtracts cos: 90° puts the tip at (fCenterX + fLength, fCenterY).
        /// </summary>
        private void DrawLine(float fThickness, float fLength, System.Drawing.Color color, float fRadians,
            PaintEventArgs e)
        {
            using (System.Drawing.Pen pen = new System.Drawing.Pen(color, fThickness))
            e.Graphics.DrawLine(pen,
                (int)(fCenterX - (float)(fLength / 9.0f * System.Math.Sin(fRadians))),
                (int)(fCenterY + (float)(fLength / 9.0f * System.Math.Cos(fRadians))),
                (int)(fCenterX + (float)(fLength * System.Math.Sin(fRadians))),
                (int)(fCenterY - (float)(fLength * System.Math.Cos(fRadians))));
        }

        /// <summary>
        /// Fills a four-point needle around the centre. The sides sit 2 × thickness out along the
        /// perpendiculars, the tip fLength ahead and the tail 4 × thickness behind, using the same
        /// up-is-zero, clockwise angle rule as DrawLine.
        /// </summary>
        private void DrawPolygon(float fThickness, float fLength, System.Drawing.Color color, float fRadians,
            PaintEventArgs e)
        {
            System.Drawing.Point p1 = new System.Drawing.Point(
                (int)(float)(fCenterX + fThickness * 2.0f * System.Math.Sin(fRadians+PI/2)),
                (int)(float)(fCenterY - fThickness * 2.0f * System.Math.Cos(fRadians+PI/2)));
            System.Drawing.Point p2 = new System.Drawing.Point(
                (int)(float)(fCenterX + fThickness * 2.0f * System.Math.Sin(fRadians-PI / 2)),
                (int)(float)(fCenterY - fThickness * 2.0f * System.Math.Cos(fRadians-PI / 2)));
            System.Drawing.Point p3 = new System.Drawing.Point(
                (int)(float)(fCenterX + fLength * System.Math.Sin(fRadians)),
                (int)(float)(fCenterY - fLength * System.Math.Cos(fRadians)));
            System.Drawing.Point p4 = new System.Drawing.Point(
                (int)(float)(fCenterX - fThickness *4.0f * System.Math.Sin(fRadians)),
                (int)(float)(fCenterY + fThickness *4.0f * System.Math.Cos(fRadians)));

            // The order side, tail, other side, tip walks round the outline, so the fill is a
            // closed kite and not a crossed shape.
            System.Drawing.Point[] myPolygon = { p1, p4, p2, p3 };

            using (SolidBrush brush = new SolidBrush(color))
                e.Graphics.FillPolygon(brush, myPolygon);
        }

        /// <summary>
        /// Same as DrawPolygon but centred on X,Y and without the tail point, giving a triangle;
        /// the map uses it as the current-position arrow.
        /// </summary>
        private void DrawPolygonP(int X, int Y, float fThickness, float fLength, System.Drawing.Color color, float fRadians,
            PaintEventArgs e)
        {
            System.Drawing.Point p1 = new System.Drawing.Point(
                (int)(float)(X + fThickness * 2.0f * System.Math.Sin(fRadians + PI / 2)),
                (int)(float)(Y - fThickness * 2.0f * System.Math.Cos(fRadians + PI / 2)));
            System.Drawing.Point p2 = new System.Drawing.Point(
                (int)(float)(X + fThickness * 2.0f * System.Math.Sin(fRadians - PI / 2)),
                (int)(float)(Y - fThickness * 2.0f * System.Math.Cos(fRadians - PI / 2)));
            System.Drawing.Point p3 = new System.Drawing.Point(
                (int)(float)(X + fLength * System.Math.Sin(fRadians)),
                (int)(float)(Y - fLength * System.Math.Cos(fRadians)));

            System.Drawing.Point[] myPolygon = { p1, p2, p3 };


            using (SolidBrush brush = new SolidBrush(color))
                e.Graphics.FillPolygon(brush, myPolygon);
        }

        /// <summary>
        /// Draws 60 tick marks 6° apart between radii fRadius/1.5 and a smaller inner radius. Every
        /// fifth tick is white and longer (inner radius /1.65) when bDraw5MinuteTicks is set. With
        /// fRadius 150 a long tick spans about 90.9 to 100 and a short one 96.8 to 100.
        /// </summary>
        private void DrawPolygonA(PaintEventArgs e)
        {
            for (int i = 0; i < 60; i++)
            {
                if (bDraw5MinuteTicks == true && i % 5 == 0)
                {
                    using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.White, fTicksThickness))
                    e.Graphics.DrawLine(pen,
                        (int)(fCenterX + (float)(fRadius / 1.5f * System.Math.Sin(i * 6 * PI / 180))),
                        (int)(fCenterY - (float)(fRadius / 1.5f * System.Math.Cos(i * 6 * PI / 180))),
                        (int)(fCenterX + (float)(fRadius / 1.65f * System.Math.Sin(i * 6 * PI / 180))),
                        (int)(fCenterY - (float)(fRadius / 1.65f * System.Math.Cos(i * 6 * PI / 180))));
                }
                else
                    if (bDraw1MinuteTicks == true)
                    {
                        // When bDraw5MinuteTicks is false, the multiples of five also fall through
                        // here and are drawn as short ticks in ticksColor.
                        using (System.Drawing.Pen pen = new System.Drawing.Pen(ticksColor, fTicksThickness))
                        e.Graphics.DrawLine(pen,
                            (int)(fCenterX + (float)(fRadius / 1.5f * System.Math.Sin(i * 6 * PI / 180))),
                            (int)(fCenterY - (float)(fRadius / 1.5f * System.Math.Cos(i * 6 * PI / 180))),
                            (int)(fCenterX + (float)(fRadius / 1.55f * System.Math.Sin(i * 6 * PI / 180))),
                            (int)(fCenterY - (float)(fRadius / 1.55f * System.Math.Cos(i * 6 * PI / 180))));
                    }

            }
        }

        /// <summary>
        /// Adds the current position as a point of interest. Each line of the POI file is
        /// "lat,lon,type". The file is rebuilt in full on every press, by reading the existing
        /// lines and writing them back with the new one appended.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            if (iFixMode == 1)
            {
                MessageBox.Show("Fix not available");
                return;
            }
            // The first press of a trip (total_poi 0) starts from an empty file, discarding any
            // earlier POIs at that path.
            if (File.Exists(log_string_poi) == false)
            {
                FileStream fs1 = new FileStream(log_string_poi, FileMode.CreateNew);
                fs1.Close();
                total_poi = 0;
            }
            else
            {
                if (total_poi == 0)
                {
                    File.Delete(log_string_poi);

                    FileStream fs1 = new FileStream(log_string_poi, FileMode.CreateNew);
                    fs1.Close();
                    total_poi = 0;
                }
            }
            // w_poi_log is cleared after every write, so this guard only skips the work if a
            // writer is somehow still open.
            if (w_poi_log == null)
            {
                string tstr;
                double[] f1;
                double[] f2;
                int[] f3;
                int i1;
                string[] ss;
                int i2;

                if (total_poi == 0)
                {
                    w_poi_log = new StreamWriter(log_string_poi);
                    w_poi_log.WriteLine(dLatDegree.ToString() + "," + dLonDegree.ToString() + "," + iPOI_Type.ToString());
                    w_poi_log.Close();
                    w_poi_log = null;
                    total_poi = total_poi + 1;

                    textBox1.Text = total_poi.ToString();
                }
                else
                {
                    // Exactly total_poi lines are read back, so the count in memory must match the
                    // file; ToString output is parsed back with the same culture.
                    f1 = new double[total_poi];
                    f2 = new double[total_poi];
                    f3 = new int[total_poi];
                    r_poi_log = new StreamReader(log_string_poi);
                    for (i1 = 0; i1 < total_poi; i1++)
                    {
                        tstr = r_poi_log.ReadLine();
                        ss = tstr.Split(new Char[] { ',' });
                        f1[i1] = double.Parse(ss[0]);
                        f2[i1] = double.Parse(ss[1]);
                        f3[i1] = int.Parse(ss[2]);
                    }
                    r_poi_log.Close();
                    r_poi_log = null;
                    // StreamWriter on a path overwrites the file, which is why the earlier lines
                    // are written again before the new one.
                    w_poi_log = new StreamWriter(log_string_poi);
                    for (i2 = 0; i2 < total_poi; i2++)
                    {
                        w_poi_log.WriteLine(f1[i2].ToString() + "," + f2[i2].ToString() + "," + f3[i2].ToString());
                    }

                    w_poi_log.WriteLine(dLatDegree.ToString() + "," + dLonDegree.ToString() + "," + iPOI_Type.ToString());

                    total_poi = total_poi + 1;
                    textBox1.Text = total_poi.ToString();

                    w_poi_log.Close();
                    w_poi_log = null;
                }
            }
        }

        /// <summary>
        /// Draws a scaled track map. The current position, the plotted trip and a window of recent
        /// positions are fitted into a piy-by-pix area offset by spix and spiy. Any exception is
        /// shown in a message box instead of escaping the paint.
        /// </summary>
        private void panel2_Paint_1(object sender, PaintEventArgs e)
        {
            try
            {
                int y1, x1, y2, x2;
                System.Drawing.Color color1;
                System.Drawing.Color color2;
                float tline1;

                color1 = System.Drawing.Color.Blue;
                color2 = System.Drawing.Color.Green;
                tline1 = 1.0f;

                // Nothing is drawn unless the map is enabled and the trip arrays hold at least two
                // points, since the flag uses fLat_Trip[total_trip_count - 1].
                if (bMap == true && total_trip_count >= 2)
                {
                    fLat_Trip_now = (float)dLatDegree;
                    fLon_Trip_now = (float)dLonDegree;
                    iHeading_Trip_now = (short)dbAzimuth;
                    int i1;
                    // Each paint pushes the current position into a 50-entry window. Until it is
                    // full, log_record grows. After that, entries shift one place left and slot 49
                    // takes the newest, so the oldest is dropped.
                    if (log_record < 50)
                    {
                        fLat_record[log_record] = fLat_Trip_now;
                        fLon_record[log_record] = fLon_Trip_now;
                        log_record = log_record + 1;
                    }
                    else
                    {
                        for (i1 = 0; i1 < 49; i1++)
                        {
                            fLat_record[i1] = fLat_record[i1 + 1];
                            fLon_record[i1] = fLon_record[i1 + 1];
                        }
                        fLat_record[49] = fLat_Trip_now;
                        fLon_record[49] = fLon_Trip_now;
                    }

                    // The bounding box starts at the current position and grows over the plotted
                    // trip and the window, so the arrow is always inside the map.
                    temp_lat_max = fLat_Trip_now;
                    temp_lon_max = fLon_Trip_now;
                    temp_lat_min = fLat_Trip_now;
                    temp_lon_min = fLon_Trip_now;
                    int i2;
                    for (i2 = 0; i2 < plot_index; i2++)
                    {
                        temp_lat_max = Math.Max(temp_lat_max, fLat_Trip_Plot[i2]);
                        temp_lon_max = Math.Max(temp_lon_max, fLon_Trip_Plot[i2]);
                        temp_lat_min = Math.Min(temp_lat_min, fLat_Trip_Plot[i2]);
                        temp_lon_min = Math.Min(temp_lon_min, fLon_Trip_Plot[i2]);
                    }
                    int i3;
                    for (i3 = 0; i3 < log_record; i3++)
                    {
                        temp_lat_max = Math.Max(temp_lat_max, fLat_record[i3]);
                        temp_lon_max = Math.Max(temp_lon_max, fLon_record[i3]);
                        temp_lat_min = Math.Min(temp_lat_min, fLat_record[i3]);
                        temp_lon_min = Math.Min(temp_lon_min, fLon_record[i3]);
                    }
                    temp_lat_diff = temp_lat_max - temp_lat_min;
                    temp_lon_diff = temp_lon_max - temp_lon_min;

                    // A span below 0.00009 degrees, such as when standing still, is widened to
                    // 0.009; this keeps the ratios below finite and avoids a huge zoom.
                    if (temp_lat_diff < 0.00009)
                    {
                        temp_lat_diff = 0.009f;
                    }
                    if (temp_lon_diff < 0.00009)
                    {
                        temp_lon_diff = 0.009f;
                    }
                    // The ratios are pixels per degree. With piy 200 and a span of 0.01, a point
                    // 0.005 above the minimum lands at y = 200 - 100 = 100; subtracting from piy
                    // puts north at the top.
                    ratio_y = piy / temp_lat_diff;
                    ratio_x = pix / temp_lon_diff;
                    int i4;
                    // The recent-position window is drawn in green and the plotted trip in blue,
                    // each as segments between consecutive points.
                    for (i4 = 0; i4 < (log_record - 1); i4++)
                    {
                        y1 = piy - (int)((fLat_record[i4] - temp_lat_min) * ratio_y);
                        y2 = piy - (int)((fLat_record[i4 + 1] - temp_lat_min) * ratio_y);
                        x1 = (int)((fLon_record[i4] - temp_lon_min) * ratio_x);
                        x2 = (int)((fLon_record[i4 + 1] - temp_lon_min) * ratio_x);
                        using (System.Drawing.Pen pen = new System.Drawing.Pen(color2, tline1))
                            e.Graphics.DrawLine(pen, x1 + spix, y1 + spiy, x2 + spix, y2 + spiy);
                    }
                    int i6;
                    for (i6 = 0; i6 < (plot_index - 1); i6++)
                    {
                        y1 = piy - (int)((fLat_Trip_Plot[i6] - temp_lat_min) * ratio_y);
                        y2 = piy - (int)((fLat_Trip_Plot[i6 + 1] - temp_lat_min) * ratio_y);
                        x1 = (int)((fLon_Trip_Plot[i6] - temp_lon_min) * ratio_x);
                        x2 = (int)((fLon_Trip_Plot[i6 + 1] - temp_lon_min) * ratio_x);
                        using (System.Drawing.Pen pen = new System.Drawing.Pen(color1, tline1))
                            e.Graphics.DrawLine(pen, x1 + spix, y1 + spiy, x2 + spix, y2 + spiy);
                    }

                    // The last trip point is marked with an "F" label and a small figure made of
                    // four short lines.
                    y1 = piy - (int)(((fLat_Trip[total_trip_count - 1]) - temp_lat_min) * ratio_y);
                    x1 = (int)(((fLon_Trip[total_trip_count - 1]) - temp_lon_min) * ratio_x);
                    System.Drawing.Font drawFont1 = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Regular);
                    e.Graphics.DrawString("F", drawFont1, System.Drawing.Brushes.Black, x1 + spix, y1 );
                    using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, tline1))
                    {
                    e.Graphics.DrawLine(pen, x1 + spix + 6
                            , y1 + spiy - 6, x1 + spix + 6, y1 + spiy - 2);
                    e.Graphics.DrawLine(pen, x1 + spix + 4
                            , y1 + spiy - 5, x1 + spix + 4, y1 + spiy - 2);
                    e.Graphics.DrawLine(pen, x1 + spix + 2
                            , y1 + spiy - 5, x1 + spix + 2, y1 + spiy - 2);
                    e.Graphics.DrawLine(pen, x1 + spix
                            , y1 + spiy - 4, x1 + spix + 5, y1 + spiy - 4);
                    }
                    // The current position is drawn as a dark blue triangle pointing along the
                    // heading, with 0 pointing up.
                    y1 = piy - (int)(((fLat_Trip_now) - temp_lat_min) * ratio_y);
                    x1 = (int)(((fLon_Trip_now) - temp_lon_min) * ratio_x);
                    float rad1 = iHeading_Trip_now * PI / 180.0f;
                    DrawPolygonP(x1 + spix, y1 + spiy, 1.5f, 10.0f, System.Drawing.Color.DarkBlue, rad1, e);
                    int i7 = 0;
                    int x01;
                    // Points of interest are numbered from 1. The checkbox switches between
                    // POI_TYPE_2 icons, shifted 8 pixels up and left, and POI_TYPE_1 dots.
                    if (total_poi_show != 0)
                    {
                        for (int i8 = 0; i8 < total_poi_show; i8++)
                        {
                            i7 = i8 + 1;
                            y1 = piy - (int)(((fLat_Trip_POI[i8]) - temp_lat_min) * ratio_y);
                            x1 = (int)(((fLon_Trip_POI[i8]) - temp_lon_min) * ratio_x);
                            if (checkBoxShow.Checked)
                            {
                                POI_TYPE_2(x1 + spix -8 , y1 + spiy -8, iType_Trip_POI[i8], e);
                            }
                            else
                            {
                                POI_TYPE_1(x1 + spix, y1 + spiy, iType_Trip_POI[i8], e);
                            }
                            // The number is drawn 5 pixels left of the point unless that would
                            // give a negative x, in which case it stays at the point.
                            x01 = x1 - 5;
                            if (x01 < 0)
                            {
                                x01 = x1;
                            }
                            e.Graphics.DrawString(i7.ToString(), drawFont1, System.Drawing.Brushes.Black, x01 + spix , y1 + spiy);
                        }
                    }
                    // The start point, taken from fLat_Trip[start_index], is marked with a 2×2 red
                    // dot only when radioButton1 is unchecked.
                    if (radioButton1.Checked == false)
                    {
                        y1 = piy - (int)(((fLat_Trip[start_index]) - temp_lat_min) * ratio_y);
                        x1 = (int)(((fLon_Trip[start_index]) - temp_lon_min) * ratio_x);
                        e.Graphics.FillEllipse(System.Drawing.Brushes.Red, x1 + spix, y1 + spiy, 2, 2);
                    }
                    drawFont1.Dispose();
                }
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            
        }

        /// <summary>
        /// Draws a 5×5 dot with its top-left corner at X,Y. Types 0, 1 and 2 get red, orange and
        /// steel blue, and any other value gets dim gray.
        /// </summary>
        void POI_TYPE_1(int X, int Y, int type, PaintEventArgs e)
        {
            if (type == 0)
            {
                e.Graphics.FillEllipse(System.Drawing.Brushes.Red, X, Y, 5, 5);
            }
            else if (type == 1)
            {
                e.Graphics.FillEllipse(System.Drawing.Brushes.Orange, X, Y, 5, 5);
            }
            else if (type == 2)
            {
                e.Graphics.FillEllipse(System.Drawing.Brushes.SteelBlue, X, Y, 5, 5);
            }
            else
            {
                e.Graphics.FillEllipse(System.Drawing.Brushes.DimGray, X, Y, 5, 5);
            }
        }
    }
}
