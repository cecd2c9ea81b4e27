/*
 * Guides the user back along a recorded GPS track by loading an NMEA log, reversing it so it leads
 * back to where the recording began, and steering an on-screen arrow on each repaint.
 * buttonOpenTrack_Click reads every $GPRMC line through ParseRMC_Trip into temporary arrays. It
 * then builds the reversed fLat_Trip/fLon_Trip route, a thinned copy for plotting and the map
 * scale, sets bMap and starts TracBackThread. That thread asks the UI thread to repaint panel3
 * about once a second and panel2 every other pass. panel3_Paint_1 does the guidance with Cal_Ang
 * and the shared start_index and track_step, and ends the session on arrival, while
 * buttonStopTrack_Click ends it by hand. Other handlers load simulation logs and POI lists, save
 * mode settings when a tab is left, and write a training summary on close.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Microsoft.Win32;

namespace CymeNex
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Draws one 16x16 POI icon with its top-left corner at (X, Y), choosing the pixel table by
		/// type: 0, 1 and 2 use bmpA16, bmpB16 and bmpC16, and any other value falls to bmpD16.
		/// Each table holds 16 rows of 16 pixels at 3 bytes each, so pixel (row i, column j) starts
		/// at byte i*48 + j*3; row 2, column 5 starts at byte 111.
		/// </summary>
		private void POI_TYPE_2(int X,int Y,int type,System.Windows.Forms.PaintEventArgs e)
		{
            int Rr=255;
            int Gg=255;
            int Bb=255;

            for(int i=0;i<16;i++)
            {
                for(int j=0;j<16;j++)
                {
                    if (type==0)
                    {
                        Rr = bmpA16[i * 16 * 3 + j * 3 + 0];
                        Gg = bmpA16[i * 16 * 3 + j * 3 + 1];
                        Bb = bmpA16[i * 16 * 3 + j * 3 + 2];
                    }
                    else if (type == 1)
                    {
                        Rr = bmpB16[i * 16 * 3 + j * 3 + 0];
                        Gg = bmpB16[i * 16 * 3 + j * 3 + 1];
                        Bb = bmpB16[i * 16 * 3 + j * 3 + 2];
                    }
                    else if (type == 2)
                    {
                        Rr = bmpC16[i * 16 * 3 + j * 3 + 0];
                        Gg = bmpC16[i * 16 * 3 + j * 3 + 1];
                        Bb = bmpC16[i * 16 * 3 + j * 3 + 2];
                    }
                    else
                    {
                        Rr = bmpD16[i * 16 * 3 + j * 3 + 0];
                        Gg = bmpD16[i * 16 * 3 + j * 3 + 1];
                        Bb = bmpD16[i * 16 * 3 + j * 3 + 2];
                    }

                    // Byte 0 of each pixel goes to the blue argument and byte 2 to the red one, so
                    // the tables are read as blue, green, red.
                    Color tempClr = Color.FromArgb(Bb, Gg, Rr);
                    // A pixel is drawn only if at least one channel is below the cutoff, and
                    // pixels with all three channels at or above it are left undrawn as
                    // background. Type 2 uses the higher cutoff of 224, so a pixel of 200, 230,
                    // 230 is drawn for type 2 but skipped for the other types, whose cutoff is
                    // 192.
                    if (type == 2)
                    {
                        if ((Rr < 224) || (Gg < 224) || (Bb < 224))
                        {
                            using (Pen pen = new Pen(tempClr))
                                e.Graphics.DrawRectangle(pen, j + X, i + Y, 1, 1);
                        }
                    }
                    else
                    {
                        if ((Rr < 192) || (Gg < 192) || (Bb < 192))
                        {
                            using (Pen pen = new Pen(tempClr))
                                e.Graphics.DrawRectangle(pen, j + X, i + Y, 1, 1);
                        }
                    }
                }
            }
        }
		/// <summary>
		/// Runs when the form closes. It releases the trip log writer, the receive and trace-back
		/// threads and the port handle, and in bTool mode writes a one-off training summary file.
		/// </summary>
		private void Form1_Closed(object sender, System.EventArgs e)
		{
            if (w_trip_log != null)
            {
                w_trip_log.Close();
                w_trip_log = null;
            }
            if (rxThread != null)
            {
                rxThread.Abort();
                rxThread = null;
            }
            Win32Com.CloseHandle(hPort);
            if (TracThread != null)
            {
                TracThread.Abort();
                TracThread = null;
            }
            
            if (bTool)
            {
                // Both branches leave an empty file at log_string_my_w. An existing file is
                // deleted first because FileMode.CreateNew throws when the file is already there.
                if (File.Exists(log_string_my_w))
                {
                    File.Delete(log_string_my_w);
                    FileStream FSWMy = new FileStream(log_string_my_w, FileMode.CreateNew);
                    FSWMy.Close();
                }
                else
                {
                    FileStream FSWMy = new FileStream(log_string_my_w, FileMode.CreateNew);
                    FSWMy.Close();
                }

                #region GMT_TO_LocalTime
                // The local hour is the UTC hour plus UTC_Shift, wrapped once past midnight, so 22
                // + 8 = 30 becomes 6. Only the hour is shifted; the year, month and day fields are
                // written as they are.
                int tempLocalTime = iUTCHour + UTC_Shift;
                if (tempLocalTime >= 24) tempLocalTime = tempLocalTime - 24;
                #endregion GMT_TO_LocalTime
                // Each field is left-padded to two digits, so month 3 becomes 03. The result has
                // the form year/MM/dd, two spaces, then HH:mm:ss.
                string str_Month = iMonth.ToString();
                if (str_Month.Length < 2) str_Month = "0" + str_Month;
                string str_Date = iDay.ToString();
                if (str_Date.Length < 2) str_Date = "0" + str_Date;
                string str_Hour = tempLocalTime.ToString();
                if (str_Hour.Length < 2) str_Hour = "0" + str_Hour;
                string str_Minute = iUTCMin.ToString();
                if (str_Minute.Length < 2) str_Minute = "0" + str_Minute;
                string str_Second = iUTCSec.ToString();
                if (str_Second.Length < 2) str_Second = "0" + str_Second;
                string Datetime = iYear.ToString() + "/" + str_Month + "/" + str_Date + "  " + str_Hour + ":" + str_Minute + ":" + str_Second;
             
                // The StreamWriter on this path overwrites the empty file created above. When
                // iLanguage_Flag is neither 1 nor 2, only the time line is written.
                w_my_training = new StreamWriter(log_string_my_w);
                w_my_training.WriteLine(Datetime);
                if (iLanguage_Flag==1)//English
                {
                    // Each value is copied from its text box as shown, and the unit is appended as
                    // fixed text.
                    w_my_training.WriteLine("Mode:" + textBoxMyMode.Text + "");
                    w_my_training.WriteLine("Calorie:" + textBox4.Text + " Cal");
                    w_my_training.WriteLine("Total_Trip:" + textBoxTrip.Text + " m");
                    w_my_training.WriteLine("Average_Speed:" + textBoxMyAVGSpeed.Text + " km/hr");
                    w_my_training.WriteLine("Trip_Time:" + textBoxMyTripTime.Text + " min");
                    w_my_training.WriteLine("Maximum_Speed:" + textBoxMyMaxSpeed.Text + " km/hr");
                    w_my_training.WriteLine("Maximum_Heigh:" + textBoxMyMaxHeigh.Text + " m");
                }
                else if (iLanguage_Flag==2)//Chinese
                {
                    w_my_training.WriteLine("模式:" + textBoxMyMode.Text + "");
                    w_my_training.WriteLine("卡路里:" + textBox4.Text + " 卡");
                    w_my_training.WriteLine("旅程合計:" + textBoxTrip.Text + " 公尺");
                    w_my_training.WriteLine("平均速度:" + textBoxMyAVGSpeed.Text + " km/hr");
                    w_my_training.WriteLine("旅程時間:" + textBoxMyTripTime.Text + " 分鐘");
                    w_my_training.WriteLine("最高速度:" + textBoxMyMaxSpeed.Text + " km/hr");
                    w_my_training.WriteLine("最高高度:" + textBoxMyMaxHeigh.Text + " 公尺");
                }

                w_my_training.Close();
            }
        }

		/// <summary>
		/// Parses one $GPRMC sentence into the temporary trip arrays at slot total_trip_count. The
		/// count only advances when latitude, longitude and heading are all present. A sentence
		/// with an empty field returns early, and its partly written slot is overwritten by the
		/// next good sentence. The arrays must already hold at least as many slots as there are
		/// $GPRMC lines, which buttonOpenTrack_Click arranges by counting them first.
		/// </summary>
		private void ParseRMC_Trip(string strRmc)
		{
            
			try
			{   
				// Splitting on both ',' and '*' puts the checksum in its own field. In the sample
				// below, index 3 is the latitude 2503.6402, 4 is N, 5 is the longitude 12136.4621,
				// 6 is E, 7 is the speed 0.03 and 8 is the course 76.76.
				string[] Split_String_Array = strRmc.Split(new Char [] {',', '*'});
				// Nine fields is the minimum that reaches index 8, the course, and shorter
				// sentences are skipped without a message.
				int str_Ary_Count = Split_String_Array.Length;

				//$GPRMC,040040.000,A,2503.6402,N,12136.4621,E,0.03,76.76,100702,,*1B
				
				if(str_Ary_Count >= 9)
				{
					double temp_dd;
					string str_n_s;
					
					//Lat
					if(Split_String_Array[3] != "")
					{
						temp_dd = Double.Parse(Split_String_Array[3]);							
					}
					else
					{
						return;
					}
					
					if(Split_String_Array[4] != "")
					{
						str_n_s = Split_String_Array[4];
						fLat_Trip_temp[total_trip_count] = (float)ConvertNMEAtoLatDegree(temp_dd,str_n_s);
					}
					else
					{
						return;
					}
					
					//Lon					
					if(Split_String_Array[5] != "")
					{
						temp_dd = Double.Parse(Split_String_Array[5]);
					}
					else
					{
						return;
					}
					
					if(Split_String_Array[6] != "")
					{
						str_n_s = Split_String_Array[6];							
						fLon_Trip_temp[total_trip_count] = (float)ConvertNMEAtoLonDegree(temp_dd,str_n_s);

					}
					else
					{
						return;
					}
					
					//Heading				
					if(Split_String_Array[8] != "")
					{
						// The course is parsed as a float and truncated to whole degrees, so 76.76
						// is stored as 76.
						iHeading_Trip_temp[total_trip_count] = (short)float.Parse(Split_String_Array[8]);							
					}
					else
					{
						return;
					}

					total_trip_count++;											
				}
			}
			catch(System.Exception e)
			{
				// A parse error, or a slot index past the end of the arrays, is reported in a
				// message box and the sentence is dropped without advancing the count.
				MessageBox.Show(e.Message);
			}		
		}
		
		/// <summary>
		/// Repaint handler that performs the guidance while bMap is set. It reads the current fix,
		/// picks a target point on the reversed route, shows the distance to it in textBoxTarget
		/// and draws an arrow turned by the target bearing relative to the current heading.
		/// Reaching the arrival radius ends the session from inside this handler.
		/// </summary>
		private void panel3_Paint_1(object sender, System.Windows.Forms.PaintEventArgs e)
		{
            // iFinish_Dis is the arrival radius for the selected travel mode; track_type 3, or any
            // value outside 0 to 2, uses the car setting.
            if (track_type == 0)//Walking
            {
                iFinish_Dis = iFinish_Dis_walk;
            }
            else if (track_type == 1)//Running
            {
                iFinish_Dis = iFinish_Dis_run;
            }
            else if (track_type == 2)//Bike
            {
                iFinish_Dis = iFinish_Dis_bike;
            }
            else //By Car
            {
                iFinish_Dis = iFinish_Dis_car;
            }


            if (bMap)
            {
                // The live fix is copied into the _now fields, which every distance and bearing
                // below uses.
                fLat_Trip_now = (float)dLatDegree;
                fLon_Trip_now = (float)dLonDegree;
                iHeading_Trip_now = (short)dbAzimuth;

                double temp_ang_target = 0;
                double angle_diff = 0;
                int dist_target = 0;

                // radioButton1 selects direct mode, which steers straight at the last route point.
                // After the reversal in buttonOpenTrack_Click, that point is the first one
                // recorded.
                if (radioButton1.Checked)
                {
                    fLat_Trip_target = fLat_Trip[total_trip_count - 1];
                    fLon_Trip_target = fLon_Trip[total_trip_count - 1];
                    temp_ang_target = Cal_Ang(fLat_Trip_now, fLon_Trip_now, fLat_Trip_target, fLon_Trip_target);
                    // angle_diff is the target bearing measured clockwise from the current
                    // heading, in the range (0, 360]. With a target of 30 and a heading of 350 the
                    // else branch gives 360 - 320 = 40, and equal values give 360.
                    if (temp_ang_target > iHeading_Trip_now)
                    {
                        angle_diff = temp_ang_target - iHeading_Trip_now;
                    }
                    else
                    {
                        angle_diff = iHeading_Trip_now - temp_ang_target;
                        angle_diff = 360.0 - angle_diff;
                    }

                    dist_target = (int)CalLatLonByDiff(fLat_Trip_now, fLon_Trip_now, fLat_Trip[total_trip_count - 1], fLon_Trip[total_trip_count - 1]);
                    textBoxTarget.Text = dist_target.ToString();
                    // Resetting track_step means that a later switch to route mode starts with a
                    // fresh search for the nearest point.
                    track_step = 0;
                    // Inside the arrival radius the session ends: the worker thread is stopped,
                    // the trip reader is closed and the controls return to idle, with the same
                    // resets buttonStopTrack_Click performs.
                    if (dist_target < iFinish_Dis)
                    {
                        bMap = false;
                        if (TracThread != null)
                        {
                            TracThread.Abort();
                            TracThread = null;
                        }
                        buttonOpenTrack.Enabled = true;

                        if (iLanguage_Flag == 1)//English
                        {
                            MessageBox.Show("Mission Accomplish !!!");
                        }
                        else if (iLanguage_Flag == 2)//Chinese
                        {
                            MessageBox.Show("任務完成 !!!");
                        }

                        textBoxTarget.Text = "";
                        panel2.Refresh();
                        if (r_trip_log != null)
                        {
                            r_trip_log.Close();
                            r_trip_log = null;
                        }
                        panel3.Refresh();
                        log_record = 0;
                        bMap = false;
                        if (TracThread != null)
                        {
                            TracThread.Abort();
                            TracThread = null;
                        }
                        buttonOpenTrack.Enabled = true;
                        panel2.Refresh();
                        panel3.Refresh();
                        textBoxTarget.Text = "";
                        buttonStopTrack.Enabled = false;
                        buttonOpenTrack.Enabled = true;
                        label10.Visible = false;
                        label11.Visible = false;
                        label13.Visible = false;
                        label18.Visible = false;
                        buttonOpenPOI.Enabled = true;
                    }
                }
                else
                {
                    // Route mode. track_predict is how far ahead along the route the arrow aims,
                    // chosen per travel mode in the same way as the arrival radius.
                    double dtemp = 1000;
                    if (track_type == 0)//Walking
                    {
                        track_predict = track_predict_walk;
                    }
                    else if (track_type == 1)//Running
                    {
                        track_predict = track_predict_run;
                    }
                    else if (track_type == 2)//Bike
                    {
                        track_predict = track_predict_bike;
                    }
                    else //By Car
                    {
                        track_predict = track_predict_car;
                    }

                    // track_step 0 is the search phase, which finds where the fix lies relative to
                    // the route. track_step 1 is the follow phase, which keeps moving start_index
                    // forward.
                    if (track_step == 0)
                    {
                        // dist_target begins as the distance to the last point, so the Min scan
                        // below can only go down from there. start_index defaults to that last
                        // point.
                        dist_target = (int)CalLatLonByDiff(fLat_Trip_now, fLon_Trip_now, fLat_Trip[total_trip_count - 1], fLon_Trip[total_trip_count - 1]);
                        // The fix is already within the arrival radius of the final point, so the
                        // session ends without a search.
                        if (dist_target < iFinish_Dis)
                        {
                            bMap = false;
                            if (TracThread != null)
                            {
                                TracThread.Abort();
                                TracThread = null;
                            }
                            buttonOpenTrack.Enabled = true;
                            if (iLanguage_Flag == 1)//English
                            {
                                MessageBox.Show("Mission Accomplish !!!");
                            }
                            else if (iLanguage_Flag == 2)//Chinese
                            {
                                MessageBox.Show("任務完成 !!!");
                            }
                            textBoxTarget.Text = "";
                            panel2.Refresh();
                            panel3.Refresh();
                            if (r_trip_log != null)
                            {
                                r_trip_log.Close();
                                r_trip_log = null;
                            }
                            log_record = 0;
                            buttonOpenTrack.Enabled = true;
                            panel2.Refresh();
                            panel3.Refresh();
                            textBoxTarget.Text = "";
                            buttonStopTrack.Enabled = false;
                            buttonOpenTrack.Enabled = true;
                            label10.Visible = false;
                            label11.Visible = false;
                            label13.Visible = false;
                            label18.Visible = false;
                            buttonOpenPOI.Enabled = true;

                        }
                        else
                        {
                            int i;
                            start_index = total_trip_count - 1;
                            // Scans every route point for the nearest one. Because the equality
                            // test runs after Math.Min, a later point with the same truncated
                            // distance replaces an earlier one, so ties go to the point further
                            // along the route.
                            for (i = 0; i < total_trip_count; i++)
                            {
                                dtemp = CalLatLonByDiff(fLat_Trip_now, fLon_Trip_now, fLat_Trip[i], fLon_Trip[i]);
                                dist_target = Math.Min(dist_target, (int)dtemp);
                                if (dist_target == (int)dtemp)
                                {
                                    start_index = i;
                                }
                            }

                            // With track_predict 50 there are three outcomes. A nearest distance
                            // of 45 lies in the band (40, 50), so the target jumps 3 points ahead.
                            // A nearest distance of 20, or exactly 40, is inside the band's lower
                            // edge, so the target is walked forward along the route. At 60,
                            // track_step stays 0 and the arrow points at the nearest point.
                            if ((dist_target < track_predict) && (dist_target > (track_predict - 10.0f)))
                            {
                                track_step = 1;
                                // The 3-point skip is taken only if it stays within the last
                                // index, so start_index never passes total_trip_count - 1.
                                if ((start_index + 3) <= (total_trip_count - 1))
                                {
                                    start_index = start_index + 3;
                                }
                            }
                            else if (dist_target < track_predict)
                            {
                                // The look-ahead length starts as the distance to the nearest
                                // point and then adds route segment lengths from there. The loop
                                // stops at the segment that pushes the total past track_predict,
                                // or at the last point if the route ends first. With 20 to the
                                // nearest point and segments of 15, the total reaches 65 on the
                                // third segment, so i is the nearest index + 2 before the 3-point
                                // skip.
                                dist_target = (int)CalLatLonByDiff(fLat_Trip_now, fLon_Trip_now, fLat_Trip[start_index], fLon_Trip[start_index]);
                                for (i = start_index; i < (total_trip_count - 1); i++)
                                {
                                    dtemp = CalLatLonByDiff(fLat_Trip[i], fLon_Trip[i], fLat_Trip[i + 1], fLon_Trip[i + 1]);
                                    dist_target = dist_target + (int)dtemp;
                                    if (dist_target > track_predict)
                                    {
                                        break;
                                    }
                                }
                                start_index = i;
                                if ((start_index + 3) <= (total_trip_count - 1))
                                {
                                    start_index = start_index + 3;
                                }
                                track_step = 1;
                            }

                            // The bearing and relative angle are worked out as in direct mode,
                            // this time toward the point at start_index.
                            temp_ang_target = Cal_Ang(fLat_Trip_now, fLon_Trip_now, fLat_Trip[start_index], fLon_Trip[start_index]);
                            if (temp_ang_target > iHeading_Trip_now)
                            {
                                angle_diff = temp_ang_target - iHeading_Trip_now;
                            }
                            else
                            {
                                angle_diff = iHeading_Trip_now - temp_ang_target;
                                angle_diff = 360.0 - angle_diff;
                            }
                            // Shows dist_target, which is either the nearest-point distance or,
                            // after the forward walk, the accumulated look-ahead length, truncated
                            // to a whole number.
                            textBoxTarget.Text = dist_target.ToString();
                        }
                    }
                    else
                    {
                        // Follow phase: the distance from the fix to the current target point
                        // decides whether the target advances or the search phase is run again.
                        dtemp = CalLatLonByDiff(fLat_Trip_now, fLon_Trip_now, fLat_Trip[start_index], fLon_Trip[start_index]);

                        // Beyond the look-ahead distance the target is kept unchanged. Only beyond
                        // the mode's iAway_Dis does track_step fall back to 0, so the next repaint
                        // searches for the nearest point again.
                        if (dtemp > track_predict)
                        {
                            if (track_type == 0)//Walking
                            {
                                iAway_Dis = iAway_Dis_walk;
                            }
                            else if (track_type == 1)//Running
                            {
                                iAway_Dis = iAway_Dis_run;
                            }
                            else if (track_type == 2)//Bike
                            {
                                iAway_Dis = iAway_Dis_bike;
                            }
                            else //By Car
                            {
                                iAway_Dis = iAway_Dis_car;
                            }

                            if (dtemp > iAway_Dis)
                            {
                                track_step = 0;
                            }
                        }
                        else
                        {
                            // Within the look-ahead distance the target slides forward. Segment
                            // lengths from start_index are added to dtemp until it exceeds
                            // track_predict, so start_index only moves toward the route's end, and
                            // no 3-point skip is applied here.
                            int i;
                            for (i = start_index; i < (total_trip_count - 1); i++)
                            {
                                double dseg = CalLatLonByDiff(fLat_Trip[i], fLon_Trip[i], fLat_Trip[i + 1], fLon_Trip[i + 1]);
                                dtemp = dtemp + dseg;
                                if (dtemp > track_predict)
                                {
                                    break;
                                }
                            }
                            start_index = i;
                        }
                        temp_ang_target = Cal_Ang(fLat_Trip_now, fLon_Trip_now, fLat_Trip[start_index], fLon_Trip[start_index]);
                        if (temp_ang_target > iHeading_Trip_now)
                        {
                            angle_diff = temp_ang_target - iHeading_Trip_now;
                        }
                        else
                        {
                            angle_diff = iHeading_Trip_now - temp_ang_target;
                            angle_diff = 360.0 - angle_diff;
                        }

                        // dtemp is a double, so the box may show a fraction here, unlike the whole
                        // numbers shown in the search phase.
                        textBoxTarget.Text = dtemp.ToString();


                        // Arrival in the follow phase needs both a short dtemp and a target within
                        // the last iPt_Number points of the route. A short dtemp alone does not
                        // end the session while the target is further than that from the end.
                        if ((dtemp < iFinish_Dis) && ((total_trip_count - start_index) < iPt_Number))
                        {
                            bMap = false;
                            if (TracThread != null)
                            {
                                TracThread.Abort();
                                TracThread = null;
                            }
                            buttonOpenTrack.Enabled = true;
                            if (iLanguage_Flag == 1)//English
                            {
                                MessageBox.Show("Mission Accomplish !!!");
                            }
                            else if (iLanguage_Flag == 2)//Chinese
                            {
                                MessageBox.Show("任務完成 !!!");
                            }
                            textBoxTarget.Text = "";
                            panel2.Refresh();
                            panel3.Refresh();

                            log_record = 0;
                            buttonOpenTrack.Enabled = true;
                            panel2.Refresh();
                            panel3.Refresh();
                            textBoxTarget.Text = "";
                            buttonStopTrack.Enabled = false;
                            buttonOpenTrack.Enabled = true;
                            label10.Visible = false;
                            label11.Visible = false;
                            label13.Visible = false;
                            label18.Visible = false;
                            buttonOpenPOI.Enabled = true;
                            if (r_trip_log != null)
                            {
                                r_trip_log.Close();
                                r_trip_log = null;
                            }
                        }
                    }
                }
                // The relative angle is converted to radians for the GreenYellow arrow polygon,
                // and DrawPolygonA is drawn after it.
                float tempArrowAngle = (float)(angle_diff * Math.PI / 180);
                DrawPolygon(fHourThickness, fHourLength, System.Drawing.Color.GreenYellow, tempArrowAngle, e);
                DrawPolygonA(e);
            }
		}
        /// <summary>
        /// Returns the compass bearing from the current point to the goal in degrees, clockwise
        /// from north, in the range [0, 360). The latitude and longitude differences are used
        /// directly as flat y and x values, with no scaling for latitude.
        /// </summary>
        public double Cal_Ang(float Lat_Now,float Lon_Now,float Lat_Goal, float Lon_Goal)
        {
            double temp_diff_lat;
            double temp_diff_lon;
            double temp_ret_Ang = 0;
            double temp_ang_target = 0;
            temp_diff_lat = Lat_Goal - Lat_Now;
            temp_diff_lon = Lon_Goal - Lon_Now;
            // Atan2(dlat, dlon) gives the maths angle counter-clockwise from east, and the
            // branches turn it into a bearing. East (0) gives 90, north (90) gives 0, west (180)
            // gives 360 - 90 = 270, south (-90) gives 90 + 90 = 180, and south-east (-45) gives
            // 135.
            temp_ang_target = Math.Atan2(temp_diff_lat, temp_diff_lon) * (180.0 / Math.PI);//-180~180
            if (temp_ang_target < 0)
            {
                temp_ret_Ang = Math.Abs(temp_ang_target) + 90.0;
            }
            else if (temp_ang_target > 90.0)
            {
                temp_ret_Ang = 360.0 - (temp_ang_target - 90.0);
            }
            else
            {
                temp_ret_Ang = 90.0 - temp_ang_target;
            }
            return temp_ret_Ang;
        }
		/// <summary>
		/// Loads a simulation log in two passes. The first pass counts $GPRMC lines to size the
		/// four sim arrays. The second pass sends each line to ParseRMC_Sim, which fills the arrays
		/// from index 0 as total_sim_count grows.
		/// </summary>
		public void Read_Sim_Data(string strFileName)
		{
			string str;
			int temp_n = 0;

			r_log_sim = new StreamReader(strFileName);
			while(!r_log_sim.EndOfStream)
			{	
				str = r_log_sim.ReadLine();
				if(str.StartsWith("$GPRMC"))
				{
					temp_n++;
				}
			}
			fLat_Sim = new float[temp_n];
			fLon_Sim = new float[temp_n];
			iHeading_Sim = new short[temp_n];
			dSpeed_Sim = new double[temp_n];
			// The reader is closed and reopened so the second pass starts again from the top of
			// the file.
			r_log_sim.Close();
			r_log_sim = new StreamReader(strFileName);
			total_sim_count = 0;
			total_sim_count_n = 0;
			while(!r_log_sim.EndOfStream)
			{	
				str = r_log_sim.ReadLine();
				if(str.StartsWith("$GPRMC"))
				{
					ParseRMC_Sim(str);
				}				
			}
		}
		/// <summary>
		/// Same parsing as ParseRMC_Trip, plus the speed at index 7, which is stored as given
		/// (knots in the RMC format), with results written into the sim arrays. There is no minimum
		/// field count, so a short sentence throws IndexOutOfRangeException and the catch reports
		/// it.
		/// </summary>
		private void ParseRMC_Sim(string strRmc)
		{
			try
			{   
				string[] Split_String_Array = strRmc.Split(new Char [] {',', '*'});

				//$GPRMC,040040.000,A,2503.6402,N,12136.4621,E,0.03,76.76,100702,,*1B
				
					double temp_dd;
					string str_n_s;
					
					//Lat
					if(Split_String_Array[3] != "")
					{
						temp_dd = Double.Parse(Split_String_Array[3]);							
					}
					else
					{
						return;
					}
					
					if(Split_String_Array[4] != "")
					{
						str_n_s = Split_String_Array[4];
						fLat_Sim[total_sim_count] = 	(float)ConvertNMEAtoLatDegree(temp_dd,str_n_s);
					}
					else
					{
						return;
					}
					
					//Lon					
					if(Split_String_Array[5] != "")
					{
						temp_dd = Double.Parse(Split_String_Array[5]);
					}
					else
					{
						return;
					}
					
					if(Split_String_Array[6] != "")
					{
						str_n_s = Split_String_Array[6];
						
						fLon_Sim[total_sim_count] = (float)ConvertNMEAtoLonDegree(temp_dd,str_n_s);

					}
					else
					{
						return;
					}
					//Speed				
					if(Split_String_Array[7] != "")
					{
						dSpeed_Sim[total_sim_count] = Double.Parse(Split_String_Array[7]);
					}
					else
					{
						return;
					}


					//Heading				
					if(Split_String_Array[8] != "")
					{
						iHeading_Sim[total_sim_count] = (short)float.Parse(Split_String_Array[8]);							
					}
					else
					{
						return;
					}

					total_sim_count++;											
			}
			catch(System.Exception e)
			{
				MessageBox.Show(e.Message);
			}		
		}
        /// <summary>
        /// Runs on every tab change. It copies the mode and weight selections into track_type and
        /// weigh_type, and when the tab being left is index 6 it writes both to SetFile, one per
        /// line, unless bTool is set. Old_S_index is updated on both paths so the next change knows
        /// which tab was left.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            track_type = comboBoxModeSelect.SelectedIndex;
            weigh_type = comboBoxWeightSelect.SelectedIndex;
            S_index = tabControl1.SelectedIndex;
            if (Old_S_index == 6)
            {
                if (!bTool)
                {
                    w_set = new StreamWriter(SetFile);
                    w_set.WriteLine(track_type.ToString());
                    w_set.WriteLine(weigh_type.ToString());
                    w_set.Close();
                }
                Old_S_index = S_index;
                return;
            }
            Old_S_index = S_index;
        }
		/// <summary>
		/// Shows the preview for the chosen POI type and sets iPOI_Type to 0 through 3. Index 3,
		/// and -1 when nothing is selected, both fall to type 3.
		/// </summary>
		private void comboBoxType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(comboBoxType.SelectedIndex==0)
			{
				pictureBoxA.Visible=true;
				pictureBoxB.Visible=false;
				pictureBoxC.Visible=false;
				pictureBoxD.Visible=false;
				iPOI_Type = 0;
			}
			else if(comboBoxType.SelectedIndex==1)
			{
				pictureBoxA.Visible=false;
				pictureBoxB.Visible=true;
				pictureBoxC.Visible=false;
				pictureBoxD.Visible=false;
				iPOI_Type = 1;
			}
			else if(comboBoxType.SelectedIndex==2)
			{
				pictureBoxA.Visible=false;
				pictureBoxB.Visible=false;
				pictureBoxC.Visible=true;
				pictureBoxD.Visible=false;
				iPOI_Type = 2;
			}
			else
			{
				pictureBoxA.Visible=false;
				pictureBoxB.Visible=false;
				pictureBoxC.Visible=false;
				pictureBoxD.Visible=true;
				iPOI_Type = 3;
			}			
		}

		/// <summary>
		/// Starts a guidance session from a chosen .nmea log. It loads the matching POI file if one
		/// exists, builds the reversed route, the thinned plot points and the map scale, then
		/// starts the refresh thread. Any exception in the outer try re-enables the open button and
		/// closes the trip reader.
		/// </summary>
		private void buttonOpenTrack_Click(object sender, System.EventArgs e)
		{
            // iFixMode 1 means no GPS fix. A track cannot start without a current position.
            if (iFixMode == 1) //NotAvailable
            {
                if (iLanguage_Flag == 1)//English
                {
                    MessageBox.Show("Fix not available");
                }
                else if (iLanguage_Flag == 2)//Chinese
                {
                    MessageBox.Show("GPS未定位");
                }
                return;
            }

            try
            {

                //OpenFile Dialog
                this.openFileDialog1.InitialDirectory = "\\MyFlashDisk\\OutDoor\\";
                this.openFileDialog1.Filter = "nmea files (*.nmea)|*.nmea";

                string strOpenFileName;
                if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (this.openFileDialog1.FileName != null)
                    {
                        strOpenFileName = openFileDialog1.FileName;
                        // Opening and closing a FileStream first makes a file that cannot be
                        // opened throw here, into the outer catch, before the reader is created.
                        FileStream FSR = new FileStream(strOpenFileName, FileMode.Open);
                        FSR.Close();
                        r_trip_log = new StreamReader(strOpenFileName);
                        // The POI file name is the log name with its last extension replaced, so
                        // trip.nmea gives trip_poi.dat. The remaining parts are joined without
                        // their dots, so trip.1.nmea gives trip1_poi.dat.
                        string[] stlog_poi_show = strOpenFileName.Split(new Char[] { '.' });
                        int str_count_poi_show = stlog_poi_show.Length;
                        log_string_poi_show = "";
                        for (int i = 0; i < str_count_poi_show - 1; i++)
                        {
                            log_string_poi_show = log_string_poi_show + stlog_poi_show[i];
                        }
                        log_string_poi_show = log_string_poi_show + "_poi.dat";
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                total_poi_show = 0;
                // A missing POI file is allowed and leaves total_poi_show at 0. The file is read
                // only while r_poi_log_show is null: one pass counts lines to size the arrays, and
                // a second pass parses lat, lon and type from each line.
                if (File.Exists(log_string_poi_show))
                {
                    try
                    {
                        int str_poi_count_show;
                        string str_poi_show;
                        string[] stArry_poi_show;
                        if (r_poi_log_show == null)
                        {
                            str_poi_count_show = 0;
                            r_poi_log_show = new StreamReader(log_string_poi_show);
                            while (!r_poi_log_show.EndOfStream)
                            {
                                str_poi_show = r_poi_log_show.ReadLine();
                                str_poi_count_show++;
                            }
                            r_poi_log_show.Close();
                            fLat_Trip_POI = new float[str_poi_count_show];
                            fLon_Trip_POI = new float[str_poi_count_show];
                            iType_Trip_POI = new int[str_poi_count_show];
                            r_poi_log_show = new StreamReader(log_string_poi_show);
                            while (!r_poi_log_show.EndOfStream)
                            {
                                str_poi_show = r_poi_log_show.ReadLine();
                                // Each line must have the form lat,lon,type; fewer fields or a
                                // non-number throws into the catch below.
                                stArry_poi_show = str_poi_show.Split(new Char[] { ',' });
                                fLat_Trip_POI[total_poi_show] = Single.Parse(stArry_poi_show[0]);
                                fLon_Trip_POI[total_poi_show] = Single.Parse(stArry_poi_show[1]);
                                iType_Trip_POI[total_poi_show] = Int32.Parse(stArry_poi_show[2]);
                                total_poi_show++;
                            }
                            r_poi_log_show.Close();
                            r_poi_log_show = null;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // A bad POI line aborts the whole open. Both readers are closed and the
                        // method returns with the open button still enabled.
                        if (r_poi_log_show != null)
                        {
                            r_poi_log_show.Close();
                            r_poi_log_show = null;
                        }
                        if (iLanguage_Flag == 1)//English
                        {
                            MessageBox.Show("Not a POI format!!!" + ex.Message);
                        }
                        else if (iLanguage_Flag == 2)//Chinese
                        {
                            MessageBox.Show("非正確POI格式!!!" + ex.Message);
                        }
                        r_trip_log.Close();
                        r_trip_log = null;
                        return;
                    }
                }
                buttonOpenTrack.Enabled = false;

                // The fix at open time seeds the bounding box below, so the map always includes
                // the current position.
                fLat_Trip_now = (float)dLatDegree;
                fLon_Trip_now = (float)dLonDegree;
                iHeading_Trip_now = (short)dbAzimuth;
                log_record = 0;
                // The first pass counts $GPRMC lines so the temporary arrays can hold every one.
                // ParseRMC_Trip may fill fewer slots when some sentences have empty fields.
                int total_count_max = 0;

                //Map init......
                while (!r_trip_log.EndOfStream)
                {
                    string tempstr = r_trip_log.ReadLine();
                    if (tempstr.StartsWith("$GPRMC"))
                    {
                        total_count_max++;
                    }
                }

                fLat_Trip_temp = new float[total_count_max];
                fLon_Trip_temp = new float[total_count_max];
                iHeading_Trip_temp = new short[total_count_max];
                r_trip_log.Close();
                r_trip_log = new StreamReader(strOpenFileName);
                // total_trip_count is reset so ParseRMC_Trip fills from slot 0, and after this
                // loop it holds the number of usable points.
                total_trip_count = 0;

                while (!r_trip_log.EndOfStream)
                {
                    string tempstr = r_trip_log.ReadLine();
                    if (tempstr.StartsWith("$GPRMC"))
                    {
                        ParseRMC_Trip(tempstr);
                    }
                }
                // The route is stored reversed, so index 0 is the last recorded point. Each
                // heading is turned by 180 and wrapped, so 76 becomes 256 and 250 becomes 430 -
                // 360 = 70.
                fLat_Trip = new float[total_trip_count];
                fLon_Trip = new float[total_trip_count];
                iHeading_Trip = new short[total_trip_count];
                Int16 temp_heading = 0;
                for (int i = 0; i < total_trip_count; i++)
                {
                    fLat_Trip[i] = fLat_Trip_temp[total_trip_count - 1 - i];
                    fLon_Trip[i] = fLon_Trip_temp[total_trip_count - 1 - i];
                    temp_heading = iHeading_Trip_temp[total_trip_count - 1 - i];
                    temp_heading = (short)(temp_heading + 180);
                    if (temp_heading >= 360)
                    {
                        temp_heading = (short)(temp_heading - 360);
                    }

                    iHeading_Trip[i] = temp_heading;
                }
                // Builds a thinned copy for plotting, starting with route point 0. From each
                // anchor the loop adds up the straight distances from the anchor to each following
                // point and keeps the first point where the sum passes 50. With points 20 apart
                // the sum runs 0, 20, 60, so it keeps the point 40 from the anchor, which becomes
                // the new anchor.
                fLat_Trip_Plot = new float[total_trip_count];
                fLon_Trip_Plot = new float[total_trip_count];
                plot_index = 0;
                int start_point = 0;

                // An empty route makes this index throw, and the outer catch reports it.
                int anchor_index = 0;
                fLat_Trip_Plot[plot_index] = fLat_Trip[anchor_index];
                fLon_Trip_Plot[plot_index] = fLon_Trip[anchor_index];
                plot_index++;
                double dsum = 0;
                double dtemp = 0;
                // The anchor itself adds 0 to the sum, so each kept point lies beyond the anchor
                // and the anchor always moves forward. The loop ends when the anchor reaches
                // total_trip_count - 2, or when a scan runs to the last point without passing 50,
                // which leaves start_point at the last index. plot_index ends as the number of
                // kept points.
                while (anchor_index < total_trip_count - 2)
                {
                    dsum = 0;
                    for (int i = anchor_index; i < total_trip_count; i++)
                    {
                        dtemp = CalLatLonByDiff(fLat_Trip[anchor_index], fLon_Trip[anchor_index], fLat_Trip[i], fLon_Trip[i]);
                        dsum = dsum + dtemp;
                        if (dsum > 50.0)
                        {
                            fLat_Trip_Plot[plot_index] = fLat_Trip[i];
                            fLon_Trip_Plot[plot_index] = fLon_Trip[i];
                            anchor_index = i;
                            plot_index++;
                            break;
                        }
                        start_point = i;
                    }
                    if (start_point >= total_trip_count - 1)
                    {
                        break;
                    }
                }
                // The bounding box covers the current fix and every route point.
                temp_lat_max = fLat_Trip_now;
                temp_lon_max = fLon_Trip_now;
                temp_lat_min = fLat_Trip_now;
                temp_lon_min = fLon_Trip_now;

                for (int i = 0; i < total_trip_count; i++)
                {
                    temp_lat_max = Math.Max(temp_lat_max, fLat_Trip[i]);
                    temp_lon_max = Math.Max(temp_lon_max, fLon_Trip[i]);
                    temp_lat_min = Math.Min(temp_lat_min, fLat_Trip[i]);
                    temp_lon_min = Math.Min(temp_lon_min, fLon_Trip[i]);
                }
                temp_lat_diff = temp_lat_max - temp_lat_min;
                temp_lon_diff = temp_lon_max - temp_lon_min;

                //Transfer
                if (temp_lat_diff < 0.00009)
                    temp_lat_diff = 0.009f;
                // A span below 0.00009 degrees, as for a single point or a track running straight
                // along one axis, is widened to 0.009 so the scale below does not divide by a
                // near-zero span.
                if (temp_lon_diff < 0.00009)
                    temp_lon_diff = 0.009f;
                // ratio_y and ratio_x are pixels per degree; if piy were 200 and the latitude span
                // 0.01, ratio_y would be 20000.
                ratio_y = piy / temp_lat_diff;
                ratio_x = pix / temp_lon_diff;
                // The guidance state is reset so the first repaint starts in the search phase.
                start_index = 0;
                track_predict = 0;
                track_step = 0;

                panel2.Refresh();

                buttonStopTrack.Enabled = true;
                buttonOpenTrack.Enabled = false;

                label10.Visible = true;
                label11.Visible = true;
                label13.Visible = true;
                label18.Visible = true;

                pictureBox4.Visible = false;
                pictureBox3.Visible = false;
                pictureBox2.Visible = false;
                pictureBox1.Visible = false;

                labelPoiLat.Text = "";
                labelPoiLon.Text = "";
                labelDis.Text = "";

                comboBoxIndex.Visible = false;
                butPOIStart.Visible = false;
                butPOIStop.Visible = false;

                // The POI button stays visible but disabled while a track runs, and the stop and
                // arrival paths enable it again.
                buttonOpenPOI.Visible = true;
                buttonOpenPOI.Enabled = false;

                bMapPOI = false;

                comboBoxIndex.Items.Clear();


                // bMap must be true before the thread starts, because TracBackThread leaves its
                // loop as soon as it finds bMap false.
                bMap = true;
                TracThread = new Thread(new ThreadStart(TracBackThread));
                TracThread.Name = "TraceBack";
                TracThread.Priority = ThreadPriority.Normal;
                TracThread.Start();
                Thread.Sleep(200);
            }
            catch(System.Exception ex)
            {
                buttonOpenTrack.Enabled = true;
                if (r_trip_log != null)
                {
                    r_trip_log.Close();
                    r_trip_log = null;
                }
                MessageBox.Show(ex.Message);
            }
		}
	
		/// <summary>
		/// These callbacks run on the UI thread through Control.Invoke from TracBackThread, since
		/// WinForms controls must be touched on the thread that created them.
		/// </summary>
		private void OutputUpdateCallback3()
		{
			panel3.Refresh();
		}
		
		private void OutputUpdateCallback2()
		{
			panel2.Refresh();
		}
					
		/// <summary>
		/// Worker loop of a session, running until bMap is cleared. Each pass repaints panel3,
		/// which drives the guidance in panel3_Paint_1, and on even values of total_count_show it
		/// also repaints panel2, so panel2 refreshes about every two seconds.
		/// </summary>
		public void TracBackThread()
		{
			total_count_show = 0;
            while (bMap)
			{
                total_count_show++;
                // Invoke waits for the UI thread to finish the refresh, so each pass takes the
                // paint time plus the 1000 ms sleep.
                panel3.Invoke(new OutputUpdateDelegate(OutputUpdateCallback3));
                if (total_count_show % 2 == 0)
                {
                    panel2.Invoke(new OutputUpdateDelegate(OutputUpdateCallback2));
                }
				Thread.Sleep(1000);
			}
		}

		/// <summary>
		/// Ends a session by hand with the same resets as arrival in panel3_Paint_1. bMap is
		/// cleared before the thread is aborted, the controls return to idle and the trip reader is
		/// closed. Errors go to the console rather than to a message box.
		/// </summary>
		private void buttonStopTrack_Click(object sender, System.EventArgs e)
		{
			try
			{
				log_record = 0;
                bMap = false;
                if (TracThread != null)
                {
                    TracThread.Abort();
                    TracThread = null;
                }
                buttonOpenTrack.Enabled = true;
                panel2.Refresh();
                panel3.Refresh();
                textBoxTarget.Text = "";
				buttonStopTrack.Enabled = false;
				buttonOpenTrack.Enabled = true;
				label10.Visible = false;
				label11.Visible = false;
				label13.Visible = false;
				label18.Visible = false;
				buttonOpenPOI.Enabled = true;
				if(r_trip_log != null)
				{
					r_trip_log.Close();
					r_trip_log=null;
				}
			}
			catch(System.Exception ex)
			{
				Console.WriteLine(ex.Message);
			}	
		}

		/// <summary>
		/// Loads a POI list of lat,lon,type lines from a .dat file into the POI track arrays, fills
		/// comboBoxIndex with numbered entries and shows the first one. Like buttonOpenTrack_Click,
		/// it refuses to run without a GPS fix.
		/// </summary>
		private void buttonOpenPOI_Click(object sender, System.EventArgs e)
		{
			if (iFixMode == 1) //NotAvailable
			{
                if (iLanguage_Flag == 1)//English
                {
                    MessageBox.Show("Fix not available");
                }
                else if (iLanguage_Flag == 2)//Chinese
                {
                    MessageBox.Show("GPS未定位");
                }
				return;
			}
			
			try
			{
				//OpenFile Dialog
				this.openFileDialog1.InitialDirectory="\\MyFlashDisk\\OutDoor\\";
				this.openFileDialog1.Filter = "dat files (*.dat)|*.dat";

				string strOpenFileName;						
				if(this.openFileDialog1.ShowDialog()==DialogResult.OK)
				{
					if(this.openFileDialog1.FileName != null)
					{
						strOpenFileName = openFileDialog1.FileName;
						FileStream FSR = new FileStream(strOpenFileName,FileMode.Open);
						FSR.Close();
						r_poi_track = new StreamReader(strOpenFileName);
					}
					else
					{
						return;
					}
				}
				else
				{
					return;
				}		
				string tempstr;
				// The first pass counts lines, blank ones included, to size the arrays. A blank
				// line therefore fails to parse in the second pass and stops the load.
				int pn = 0;
				while(!r_poi_track.EndOfStream)
				{
					tempstr = r_poi_track.ReadLine();
					pn++;
				}
				r_poi_track.Close();
				fLat_POI_Track = new float[pn];
				fLon_POI_Track = new float[pn];
				iType_POI_Track = new int[pn];
				total_poi_track = 0;
				r_poi_track = new StreamReader(strOpenFileName);
				string[] stTemp;
				while(!r_poi_track.EndOfStream)
				{
					try
					{
						tempstr = r_poi_track.ReadLine();
						stTemp = tempstr.Split(new Char [] {','});
						fLat_POI_Track[total_poi_track] = Single.Parse(stTemp[0]);
						fLon_POI_Track[total_poi_track] = Single.Parse(stTemp[1]);
						iType_POI_Track[total_poi_track] = Int32.Parse(stTemp[2]);
						total_poi_track++;
					}
					catch(System.Exception ex)
					{
                        // A bad line stops the load with a message. The arrays keep whatever was
                        // parsed, and comboBoxIndex is left unchanged.
                        if (iLanguage_Flag == 1)//English
                        {
                            MessageBox.Show("Not a POI format!!!" + ex.Message);
                        }
                        else if (iLanguage_Flag == 2)//Chinese
                        {
                            MessageBox.Show("非正確POI格式!!!" + ex.Message);
                        }
						r_poi_track.Close();
						r_poi_track = null;
						return;
					}
				}
				r_poi_track.Close();
				r_poi_track = null;
				//Combo
				comboBoxIndex.Visible=true;
				// List entries are numbered from 1, while the arrays are indexed from 0.
				for(int i=0;i<total_poi_track;i++)
				{
					comboBoxIndex.Items.Add((i+1).ToString());
				}
				// With an empty file there are no items, so selecting index 0 throws and the outer
				// catch shows the message.
				comboBoxIndex.SelectedIndex = 0;

				comboBoxIndex.Enabled = true;
				Show_ICON(iType_POI_Track[0]);
				labelPoiLat.Text = fLat_POI_Track[0].ToString();
				labelPoiLon.Text = fLon_POI_Track[0].ToString();

				buttonOpenPOI.Visible = false;
				butPOIStart.Visible = true;
				butPOIStart.Enabled = true;
				butPOIStop.Visible = true;
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}	
		}
	}
}
