/*
 * Runs the point-of-interest guidance, the satellite signal bars, the trip record viewer and the
 * tab and close icons of the main form. Picking an entry in comboBoxIndex shows that POI's icon
 * and coordinates from the parallel POI arrays. butPOIStart_Click copies those coordinates into
 * the target fields and sets bMapPOI. While bMapPOI is set, every repaint of panel5 takes the
 * current fix, works out the turn angle and distance, and draws a rotated pointer inside a tick
 * dial. Guidance ends through butPOIStop_Click or when the distance drops below iFinish_Dis.
 * ShowCNO and buttonOpenRecord_Click each fill their own labels and text boxes from shared fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;



namespace CymeNex
{
	public partial class Form1: System.Windows.Forms.Form
	{
		#region POI

		/*******************************************
		 * Method : Show_ICON
		 * Functionality :  Left side ICON
		 * Arguments :  int type
		 * return : void
		 * Functions called :  void
		 ********************************************/
		public void Show_ICON(int type)
		{
			// Exactly one of the four left-side boxes is left visible: 0 shows pictureBox1, 1
			// shows pictureBox2 and 2 shows pictureBox3. Any other value, negative ones included,
			// falls to the last branch and shows pictureBox4.
			if(type == 0)
			{
				pictureBox4.Visible = false;
				pictureBox3.Visible = false;
				pictureBox2.Visible = false;
				pictureBox1.Visible = true;
			}
			else if(type == 1)
			{
				pictureBox4.Visible = false;
				pictureBox3.Visible = false;
				pictureBox2.Visible = true;
				pictureBox1.Visible = false;
			}
			else if(type == 2)
			{
				pictureBox4.Visible = false;
				pictureBox3.Visible = true;
				pictureBox2.Visible = false;
				pictureBox1.Visible = false;
			}
			else
			{
				pictureBox4.Visible = true;
				pictureBox3.Visible = false;
				pictureBox2.Visible = false;
				pictureBox1.Visible = false;
			}
		
		}
		

		/*******************************************
		 * Method : butPOIStart_Click
		 * Functionality :  start guiding to the selected POI
		 * Arguments :  System.Object sender, System.EventArgs e
		 * return : void
		 * Functions called :  void
		 ********************************************/
		private void butPOIStart_Click(object sender, System.EventArgs e)
		{
		    // An item must be selected first: a SelectedIndex of -1 would index the POI arrays out
		    // of range. The combo item order must match the order of these arrays.
		    iselect_poi_index = comboBoxIndex.SelectedIndex;
		    
		    // The coordinates are copied into the target fields, so panel5_Paint steers by these
		    // values and not by any later selection.
		    bMapPOI = true;
            fLat_POI_target = fLat_POI_Track[iselect_poi_index];
            fLon_POI_target = fLon_POI_Track[iselect_poi_index];
		    

		    /*功能關閉*/
		    buttonOpenTrack.Enabled = false;
		    // Locks the selection and track loading for the whole guidance. Only butPOIStop_Click
		    // or arrival in panel5_Paint turns buttonOpenTrack back on.
		    comboBoxIndex.Enabled = false;
		    butPOIStart.Enabled = false;

		}


		/*******************************************
		 * Method : butPOIStop_Click
		 * Functionality :  do the event of 取消判讀
		 * Arguments :  System.Object sender, System.EventArgs e
		 * return : void
		 * Functions called : void
		 ********************************************/
		private void butPOIStop_Click(object sender, System.EventArgs e)
		{
			// Puts the layout back to the state before loading: icons hidden, labels blank and
			// only buttonOpenPOI offered.
			pictureBox4.Visible = false;
			pictureBox3.Visible = false;
			pictureBox2.Visible = false;
			pictureBox1.Visible = false;
			labelPoiLat.Text = "";
			labelPoiLon.Text = "";
			labelDis.Text = "";
			comboBoxIndex.Visible = false;
			buttonOpenPOI.Visible = true;

			butPOIStart.Visible = false;
			butPOIStop.Visible = false;
			// With the flag cleared, the next paint of panel5 skips the guidance block entirely.
			bMapPOI = false;

			// The list is emptied, so POIs must be loaded again before another Start.
			comboBoxIndex.Items.Clear();
			buttonOpenTrack.Enabled = true;
		
		}
		

		/*******************************************
		 * Method : comboBoxIndex_SelectedIndexChanged
		 * Functionality :  show the icon and position of the selected POI
		 * Arguments : System.Object sender, System.EventArgs e
		 * return : void
		 * Functions called :  void
		 ********************************************/
		private void comboBoxIndex_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    // The same index reads the type, latitude and longitude arrays, so all three must have
		    // at least as many entries as the combo has items.
		    iselect_poi_index = comboBoxIndex.SelectedIndex;
            // Icons follow the same mapping as Show_ICON. Each branch also shows the chosen POI's
            // coordinates.
            int iType_POI_POI = iType_POI_Track[iselect_poi_index];
			
			//iType_POI_Track值為 0:入口  1:未知  2:獎勵  3:指示
			if(iType_POI_POI == 0)
			{
				pictureBox4.Visible = false;
				pictureBox3.Visible = false;
				pictureBox2.Visible = false;
				pictureBox1.Visible = true;
				// Coordinates are shown with the default float ToString formatting.
				labelPoiLat.Text = fLat_POI_Track[iselect_poi_index].ToString();
				labelPoiLon.Text = fLon_POI_Track[iselect_poi_index].ToString();
			}
			else if(iType_POI_POI == 1)
			{
				pictureBox4.Visible = false;
				pictureBox3.Visible = false;
				pictureBox2.Visible = true;
				pictureBox1.Visible = false;
					labelPoiLat.Text = fLat_POI_Track[iselect_poi_index].ToString();
					labelPoiLon.Text = fLon_POI_Track[iselect_poi_index].ToString();
			}
			else if(iType_POI_POI == 2)
			{
				pictureBox4.Visible = false;
				pictureBox3.Visible = true;
				pictureBox2.Visible = false;
				pictureBox1.Visible = false;
				labelPoiLat.Text = fLat_POI_Track[iselect_poi_index].ToString();
				labelPoiLon.Text = fLon_POI_Track[iselect_poi_index].ToString();
			}
			else
			{
				// Any type other than 0, 1 or 2 lands here and shows pictureBox4.
				pictureBox4.Visible = true;
				pictureBox3.Visible = false;
				pictureBox2.Visible = false;
				pictureBox1.Visible = false;
					labelPoiLat.Text = fLat_POI_Track[iselect_poi_index].ToString();
					labelPoiLon.Text = fLon_POI_Track[iselect_poi_index].ToString();
			}
		}
		

		/*******************************************
		 * Method : panel5_Paint
		 * Functionality : set the panel5 drawing method
		 * Arguments : System.Object sender, System.Windows.Forms.PaintEventArgs e
		 * return : void
		 * Functions called :  void
		 ********************************************/
		private void panel5_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The pointer and distance are recomputed only when panel5 repaints, so they update
			// only as often as the panel is invalidated.
			if(bMapPOI)
			{
				// Takes the current fix from the position fields and narrows it to float. The
				// heading cast to short truncates toward zero, so 123.9 becomes 123.
				fLat_Trip_now =(float)dLatDegree;
				fLon_Trip_now =(float)dLonDegree;
				iHeading_Trip_now = (short)dbAzimuth;
 
				double dOut1 = 0;
				int iOut1_Temp = 0;

				// Gives the clockwise turn in degrees from the current heading to the bearing of
				// the target.
				dOut1 = Cal_Turn_Angle(fLat_Trip_now,fLon_Trip_now,iHeading_Trip_now,fLat_POI_target,fLon_POI_target);
                // The distance is truncated to an integer for display, so 12.8 shows as "12m" and
                // is compared as 12.
                iOut1_Temp =(int) CalLatLonByDiff(fLat_Trip_now, fLon_Trip_now, fLat_POI_target, fLon_POI_target);
				labelDis.Text = (iOut1_Temp).ToString()+"m";

				// Arrival needs the distance strictly below iFinish_Dis. Equal to it still counts
				// as en route.
				if(iOut1_Temp < iFinish_Dis)
				{
					// The flag is cleared first, so the repaint forced by panel5.Refresh below
					// skips this block instead of running the arrival steps again.
					bMapPOI = false;
					
					buttonOpenTrack.Enabled = true;

					// The arrival path also hides pictureBoxA to pictureBoxD, which
					// butPOIStop_Click leaves unchanged.
					pictureBoxA.Visible = false;
					pictureBoxB.Visible = false;
					pictureBoxC.Visible = false;
					pictureBoxD.Visible = false;
					labelPoiLat.Text = "";
					labelPoiLon.Text = "";
					labelDis.Text = "";
					    
					comboBoxIndex.Visible = false;
					buttonOpenPOI.Visible = true;

					butPOIStart.Visible = false;
					butPOIStop.Visible = false;

					panel5.Refresh();

					// Only language flags 1 and 2 show a message. Any other value ends guidance
					// silently.
					if (iLanguage_Flag == 1)
					{
					    MessageBox.Show("Mission Accomplish !!!");
					}
					else if (iLanguage_Flag == 2)
					{
					    MessageBox.Show("任務完成 !!!");
					}

					/*左方的圖標初始化*/
					pictureBox4.Visible = false;
					pictureBox3.Visible = false;
					pictureBox2.Visible = false;
					pictureBox1.Visible = false;
				}

				// Converts degrees to radians, so 90 becomes PI/2. This line also runs on the
				// arrival pass, so the pointer is drawn once more as guidance ends.
				float fOut1 = (float)(dOut1*PI/180);

				// The pointer is centred at (65,65) with thickness 3 and length 45. The dial of
				// radius 100 is drawn after it, around the same centre.
				DrawPolygonPOI_Direction(65,65,3,45,Color.White,fOut1,e);
				
                DrawPolygonPOI(65,65,100,e);

			}
		}

		/*******************************************
		 * Method : Cal_Turn_Angle
		 * Functionality : get the diff between 
		 *                 GPS heading and the target heading
		 * Arguments : float Lat_Now, float Lon_Now, int iHeading_now,
		 *             float Lat_Goal,  float Lon_Goal
		 * return :  double dDir <= the diff
		 * Functions called : Cal_Ang()
		 ********************************************/
		public double Cal_Turn_Angle(float Lat_Now, float Lon_Now, int iHeading_now,float Lat_Goal,  float Lon_Goal)
		{
			// Subtracts the heading from the bearing returned by Cal_Ang and wraps negative
			// differences by adding 360.
			double dAngle = 0;
			double dDir = 0 ;
			
			dAngle = Cal_Ang(Lat_Now,Lon_Now,Lat_Goal,Lon_Goal);

			// Bearing 100 with heading 20 gives 80. Bearing 30 with heading 350 gives 320, then
			// 360 - 320 = 40. Equal values take the else branch and give 360, which draws like 0.
			if(dAngle > iHeading_now)
			{
				dDir = dAngle - iHeading_now; 
			}
			else
			{
				dDir = iHeading_now - dAngle; 
				dDir = 360 - dDir;
			}
			return dDir;
		}

		/*******************************************
		 * Method : DrawPolygonPOI_Direction
		 * Functionality :  Draw the direction pointer on panel5
		 * Arguments : float X, float Y, float fThickness, float fLength, 
		 *             Color color, float fRadians, System.Windows.Forms.PaintEventArgs e
		 * return : void
		 * Functions called : void
		 ********************************************/
		private void DrawPolygonPOI_Direction(float X, float Y, float fThickness, float fLength, Color color, float fRadians, System.Windows.Forms.PaintEventArgs e)
		{
			// Calculate the end pointer	
			Point p1 = new Point((int)(float)(X + (fThickness*2) * Math.Sin(fRadians + PI / 2)),
				(int)(float)(Y - (fThickness*2) * Math.Cos(fRadians + PI / 2)));

			// p1 and p2 lie 2×fThickness to either side, perpendicular to the direction. Angle 0
			// points up the screen and grows clockwise, because screen Y increases downward, hence
			// the Y minus cos.
			Point p2 = new Point((int)(float)(X + (fThickness*2) * Math.Sin(fRadians - PI / 2)),
				(int)(float)(Y - (fThickness*2) * Math.Cos(fRadians - PI / 2)));

			// The tip lies fLength along the direction. With the call's values and angle 0 it is
			// at (65,20), and the sides are at (71,65) and (59,65).
			Point p3 = new Point((int)(float)(X + fLength * Math.Sin(fRadians)), 
				(int)(float)(Y - fLength * Math.Cos(fRadians)));

			// The tail point lies 4×fThickness behind the centre, so 12 pixels with the call's
			// values, giving (65,77) at angle 0. The (int) casts truncate toward zero.
			Point p4 = new Point((int)(float)(X -(fThickness*4) * Math.Sin(fRadians)),
				(int)(float)(Y + (fThickness*4) * Math.Cos(fRadians)));

			// Order side, tail, side, tip traces the outline once around, giving a kite with a
			// long tip and a notched tail.
			Point[] pArray = new Point[]{p1, p4, p2, p3};
			using (SolidBrush brush = new SolidBrush(color))
				e.Graphics.FillPolygon(brush, pArray);
		}

		private void DrawPolygonPOI(int X, int Y, float Radius, System.Windows.Forms.PaintEventArgs e)
		{
			
			// Sixty tick positions 6 degrees apart, with 0 at the top and running clockwise like a
			// clock face.
			for (int i = 0; i < 60; i++)
			{

				// With bDraw5MinuteTicks off, every position including multiples of 5 goes to the
				// minute branch. With both flags off, nothing is drawn.
				if (bDraw5MinuteTicks && i % 5 == 0)
				{
					// With radius 100, major ticks run from about 66.7 in to 60.6 pixels from the
					// centre, so they are about 6 pixels long.
					using (Pen pen = new Pen(Color.LightSkyBlue,2))
					e.Graphics.DrawLine(pen,                                                       
						(int)(X + (float) (Radius/1.5f * Math.Sin(((i * 6) * PI / 180f)))),
						(int)(Y - (float) (Radius/1.5f * Math.Cos(((i * 6) * PI / 180f)))),
						(int)(X + (float) (Radius/1.65f * Math.Sin(((i * 6) * PI / 180f)))),
						(int)(Y - (float) (Radius/1.65f * Math.Cos(((i * 6) * PI / 180f)))));
					
				}
				else if (bDraw1MinuteTicks)
				{
					// Minor ticks run from 66.7 in to about 64.5 pixels, so they are about 2
					// pixels long, drawn in ticksColor.
					using (Pen pen = new Pen(ticksColor,2))
					e.Graphics.DrawLine(pen, 
						(int)(X + (float) (Radius/1.5f * Math.Sin(((i * 6) * PI / 180f)))),
						(int)(Y - (float) (Radius/1.5f * Math.Cos(((i * 6) * PI / 180f)))),
						(int)(X + (float) (Radius/1.55f * Math.Sin(((i * 6) * PI / 180f)))),
						(int)(Y - (float) (Radius/1.55f * Math.Cos(((i * 6) * PI / 180f)))));
				}
			}
			
		}

		/*******************************************
		 * Method : Form1_Paint
		 * Functionality : set the form position
		 * Arguments : System.Object sender, System.Windows.Forms.PaintEventArgs e
		 * return : void
		 * Functions called : void
		 ********************************************/
		private void Form1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		    // Every repaint of the form moves it back to left 0 and top -25, so any move is undone
		    // at the next paint.
		    this.Left=0;
            this.Top=-25;
		}
		

		/*******************************************
		 * Method : panel6_Paint
		 * Functionality : set the panel6 drawing method
		 * Arguments : System.Object sender, System.Windows.Forms.PaintEventArgs e
		 * return : void
		 * Functions called :  void
		 ********************************************/
		private void panel6_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}
		
		/*******************************************
		 * Method : ShowCNO
		 * Functionality : Display the satellite ids and signal strength.
		 * Arguments :  
		 * return : void
		 * Functions called :  void
		 ********************************************/
		private void ShowCNO()
		{
			/* 衛星序號&SNR */
			int iTemp ,i;
			bool bFlag;

			// Each of the twelve blocks handles one receiver slot: slot k drives labelCH(k+1),
			// labelCH(k+1)CNO and labelCHSV(k+1). Satellite id 0 marks an empty slot.
			iTemp = 0;
			if(iSateId[iTemp] != 0)
			{
				bFlag = false;
				// A linear search of all 12 iSateInUsed entries decides the colour: found means
				// green, not found means blue.
				for(i = 0; i < 12 ; i++)
				{
					if(iSateId[iTemp] == iSateInUsed[i])
					{
						bFlag = true;
						break;
					}
				}
				if(bFlag == true)
				{
					labelCH1.BackColor = Color.Green;
					// Bar width in pixels equals the signal value, so a value of 45 gives a
					// 45-pixel bar.
					labelCH1.Width = iCNO[iTemp];
					labelCH1CNO.Text = iCNO[iTemp].ToString();
					labelCHSV1.Text = iSateId[iTemp].ToString();
				}
				else
				{
					labelCH1.BackColor = Color.Blue;
					labelCH1.Width = iCNO[iTemp];
					labelCH1CNO.Text = iCNO[iTemp].ToString();
					labelCHSV1.Text = iSateId[iTemp].ToString();
				}
			}
			else
			{
				// An empty slot collapses the bar to zero width and blanks both texts, clearing
				// stale data from an earlier call.
				labelCH1.BackColor = Color.Blue;
				labelCH1.Width = 0;
				labelCH1CNO.Text ="";
				labelCHSV1.Text ="";
			}

			// Same steps as slot 0, applied to the second set of labels.
			iTemp = 1;
			if(iSateId[iTemp] != 0)
			{
				bFlag = false;
				for(i = 0; i < 12 ; i++)
				{
					if(iSateId[iTemp] == iSateInUsed[i])
					{
						bFlag = true;
						break;
					}
				}
				if(bFlag == true)
				{
					labelCH2.BackColor = Color.Green;
					labelCH2.Width = iCNO[iTemp];
					labelCH2CNO.Text = iCNO[iTemp].ToString();
					labelCHSV2.Text = iSateId[iTemp].ToString();
				}
				else
				{
					labelCH2.BackColor = Color.Blue;
					labelCH2.Width = iCNO[iTemp];
					labelCH2CNO.Text = iCNO[iTemp].ToString();
					labelCHSV2.Text = iSateId[iTemp].ToString();
				}
			}
			else
			{
				labelCH2.BackColor = Color.Blue;
				labelCH2.Width = 0;
				labelCH2CNO.Text ="";
				labelCHSV2.Text ="";
			}
			
			iTemp = 2;
			if(iSateId[iTemp] != 0)
			{
				bFlag = false;
				for(i = 0; i < 12 ; i++)
				{
					if(iSateId[iTemp] == iSateInUsed[i])
					{
						bFlag = true;
						break;
					}
				}
				if(bFlag == true)
				{
					labelCH3.BackColor = Color.Green;
					labelCH3.Width = iCNO[iTemp];
					labelCH3CNO.Text = iCNO[iTemp].ToString();
					labelCHSV3.Text = iSateId[iTemp].ToString();
				}
				else
				{
					labelCH3.BackColor = Color.Blue;
					labelCH3.Width = iCNO[iTemp];
					labelCH3CNO.Text = iCNO[iTemp].ToString();
					labelCHSV3.Text = iSateId[iTemp].ToString();
				}
			}
			else
			{
				labelCH3.BackColor = Color.Blue;
				labelCH3.Width = 0;
				labelCH3CNO.Text ="";
				labelCHSV3.Text ="";
			}
			
			iTemp = 3;
			if(iSateId[iTemp] != 0)
			{
				bFlag = false;
				for(i = 0; i < 12 ; i++)
				{
					if(iSateId[iTemp] == iSateInUsed[i])
					{
						bFlag = true;
						break;
					}
				}
				if(bFlag == true)
				{
					labelCH4.BackColor = Color.Green;
					labelCH4.Width = iCNO[iTemp];
					labelCH4CNO.Text = iCNO[iTemp].ToString();
					labelCHSV4.Text = iSateId[iTemp].ToString();
				}
				else
				{
					labelCH4.BackColor = Color.Blue;
					labelCH4.Width = iCNO[iTemp];
					labelCH4CNO.Text = iCNO[iTemp].ToString();
					labelCHSV4.Text = iSateId[iTemp].ToString();
				}
			}
			else
			{
				labelCH4.BackColor = Color.Blue;
				labelCH4.Width = 0;
				labelCH4CNO.Text ="";
				labelCHSV4.Text ="";
			}
			
			iTemp = 4;
			if(iSateId[iTemp] != 0)
			{
				bFlag = false;
				for(i = 0; i < 12 ; i++)
				{
					if(iSateId[iTemp] == iSateInUsed[i])
					{
						bFlag = true;
						break;
					}
				}
				if(bFlag == true)
				{
					labelCH5.BackColor = Color.Green;
					labelCH5.Width = iCNO[iTemp];
					labelCH5CNO.Text = iCNO[iTemp].ToString();
					labelCHSV5.Text = iSateId[iTemp].ToString();
				}
				else
				{
					labelCH5.BackColor = Color.Blue;
					labelCH5.Width = iCNO[iTemp];
					labelCH5CNO.Text = iCNO[iTemp].ToString();
					labelCHSV5.Text = iSateId[iTemp].ToString();
				}
			}
			else
			{
				labelCH5.BackColor = Color.Blue;
				labelCH5.Width = 0;
				labelCH5CNO.Text ="";
				labelCHSV5.Text ="";
			}

			iTemp = 5;
			if(iSateId[iTemp] != 0)
			{
				bFlag = false;
				for(i = 0; i < 12 ; i++)
				{
					if(iSateId[iTemp] == iSateInUsed[i])
					{
						bFlag = true;
						break;
					}
				}
				if(bFlag == true)
				{
					labelCH6.BackColor = Color.Green;
					labelCH6.Width = iCNO[iTemp];
					labelCH6CNO.Text = iCNO[iTemp].ToString();
					labelCHSV6.Text = iSateId[iTemp].ToString();
				}
				else
				{
					labelCH6.BackColor = Color.Blue;
					labelCH6.Width = iCNO[iTemp];
					labelCH6CNO.Text = iCNO[iTemp].ToString();
					labelCHSV6.Text = iSateId[iTemp].ToString();
				}
			}
			else
			{
				labelCH6.BackColor = Color.Blue;
				labelCH6.Width = 0;
				labelCH6CNO.Text ="";
				labelCHSV6.Text ="";
			}
			
			iTemp = 6;
			if(iSateId[iTemp] != 0)
			{
				bFlag = false;
				for(i = 0; i < 12 ; i++)
				{
					if(iSateId[iTemp] == iSateInUsed[i])
					{
						bFlag = true;
						break;
					}
				}
				if(bFlag == true)
				{
					labelCH7.BackColor = Color.Green;
					labelCH7.Width = iCNO[iTemp];
					labelCH7CNO.Text = iCNO[iTemp].ToString();
					labelCHSV7.Text = iSateId[iTemp].ToString();
				}
				else
				{
					labelCH7.BackColor = Color.Blue;
					labelCH7.Width = iCNO[iTemp];
					labelCH7CNO.Text = iCNO[iTemp].ToString();
					labelCHSV7.Text = iSateId[iTemp].ToString();
				}
			}
			else
			{
				labelCH7.BackColor = Color.Blue;
				labelCH7.Width = 0;
				labelCH7CNO.Text ="";
				labelCHSV7.Text ="";
			}
		
			iTemp = 7;
			if(iSateId[iTemp] != 0)
			{
				bFlag = false;
				for(i = 0; i < 12 ; i++)
				{
					if(iSateId[iTemp] == iSateInUsed[i])
					{
						bFlag = true;
						break;
					}
				}
				if(bFlag == true)
				{
					labelCH8.BackColor = Color.Green;
					labelCH8.Width = iCNO[iTemp];
					labelCH8CNO.Text = iCNO[iTemp].ToString();
					labelCHSV8.Text = iSateId[iTemp].ToString();
				}
				else
				{
					labelCH8.BackColor = Color.Blue;
					labelCH8.Width = iCNO[iTemp];
					labelCH8CNO.Text = iCNO[iTemp].ToString();
					labelCHSV8.Text = iSateId[iTemp].ToString();
				}
			}
			else
			{
				labelCH8.BackColor = Color.Blue;
				labelCH8.Width = 0;
				labelCH8CNO.Text ="";
				labelCHSV8.Text ="";
			}
			
			iTemp = 8;
			if(iSateId[iTemp] != 0)
			{
				bFlag = false;
				for(i = 0; i < 12 ; i++)
				{
					if(iSateId[iTemp] == iSateInUsed[i])
					{
						bFlag = true;
						break;
					}
				}
				if(bFlag == true)
				{
					labelCH9.BackColor = Color.Green;
					labelCH9.Width = iCNO[iTemp];
					labelCH9CNO.Text = iCNO[iTemp].ToString();
					labelCHSV9.Text = iSateId[iTemp].ToString();
				}
				else
				{
					labelCH9.BackColor = Color.Blue;
					labelCH9.Width = iCNO[iTemp];
					labelCH9CNO.Text = iCNO[iTemp].ToString();
					labelCHSV9.Text = iSateId[iTemp].ToString();
				}
			}
			else
			{
				labelCH9.BackColor = Color.Blue;
				labelCH9.Width = 0;
				labelCH9CNO.Text ="";
				labelCHSV9.Text ="";
			}

			iTemp = 9;
			if(iSateId[iTemp] != 0)
			{
				bFlag = false;
				for(i = 0; i < 12 ; i++)
				{
					if(iSateId[iTemp] == iSateInUsed[i])
					{
						bFlag = true;
						break;
					}
				}
				if(bFlag == true)
				{
					labelCH10.BackColor = Color.Green;
					labelCH10.Width = iCNO[iTemp];
					labelCH10CNO.Text = iCNO[iTemp].ToString();
					labelCHSV10.Text = iSateId[iTemp].ToString();
				}
				else
				{
					labelCH10.BackColor = Color.Blue;
					labelCH10.Width = iCNO[iTemp];
					labelCH10CNO.Text = iCNO[iTemp].ToString();
					labelCHSV10.Text = iSateId[iTemp].ToString();
				}
			}
			else
			{
				labelCH10.BackColor = Color.Blue;
				labelCH10.Width = 0;
				labelCH10CNO.Text ="";
				labelCHSV10.Text ="";
			}
			
			iTemp = 10;
			if(iSateId[iTemp] != 0)
			{
				bFlag = false;
				for(i = 0; i < 12 ; i++)
				{
					if(iSateId[iTemp] == iSateInUsed[i])
					{
						bFlag = true;
						break;
					}
				}
				if(bFlag == true)
				{
					labelCH11.BackColor = Color.Green;
					labelCH11.Width = iCNO[iTemp];
					labelCH11CNO.Text = iCNO[iTemp].ToString();
					labelCHSV11.Text = iSateId[iTemp].ToString();
				}
				else
				{
					labelCH11.BackColor = Color.Blue;
					labelCH11.Width = iCNO[iTemp];
					labelCH11CNO.Text = iCNO[iTemp].ToString();
					labelCHSV11.Text = iSateId[iTemp].ToString();
				}
			}
			else
			{
				labelCH11.BackColor = Color.Blue;
				labelCH11.Width = 0;
				labelCH11CNO.Text ="";
				labelCHSV11.Text ="";
			}
			
			// The last slot reads index 11, so iSateId and iCNO need at least 12 entries.
			iTemp = 11;
			if(iSateId[iTemp] != 0)
			{
				bFlag = false;
				for(i = 0; i < 12 ; i++)
				{
					if(iSateId[iTemp] == iSateInUsed[i])
					{
						bFlag = true;
						break;
					}
				}
				if(bFlag == true)
				{
					labelCH12.BackColor = Color.Green;
					labelCH12.Width = iCNO[iTemp];
					labelCH12CNO.Text = iCNO[iTemp].ToString();
					labelCHSV12.Text = iSateId[iTemp].ToString();
				}
				else
				{	
					labelCH12.BackColor = Color.Blue;
					labelCH12.Width = iCNO[iTemp];
					labelCH12CNO.Text = iCNO[iTemp].ToString();
					labelCHSV12.Text = iSateId[iTemp].ToString();
				}
			}
			else
			{
				labelCH12.BackColor = Color.Blue;
				labelCH12.Width = 0;
				labelCH12CNO.Text ="";
				labelCHSV12.Text ="";
			}
		}	// end of ShowCNO() 


		/*******************************************
		 * Method : buttonOpenRecord_Click
		 * Functionality : Load a trip record file and show its summary
		 * Arguments :  System.Object sender, System.EventArgs e
		 * return : void
		 * Functions called :void
		 ********************************************/
		private void buttonOpenRecord_Click(object sender, System.EventArgs e)
		{
			// Loading is refused while bTool is set, and no dialog is shown.
			if(bTool == true)
			{
				if (iLanguage_Flag == 1)
				{
					MessageBox.Show("Trip computer is running!!!");
				}
				else if (iLanguage_Flag == 2)
			    {
				    MessageBox.Show("旅程電腦運算中!!!");
				}
				return;
			}
            else{

				try
				{
					// To select file
					openFileDialog1.InitialDirectory = "\\MyFlashDisk\\OutDoor\\";
					openFileDialog1.Filter = "txt files (*.txt)|*.txt";
					string filename;
					if (openFileDialog1.ShowDialog() == DialogResult.OK)
					{
						// If the dialog is cancelled, or the name check fails, the method returns
						// before any reading, and the text boxes keep their old values.
						if(openFileDialog1.FileName!=null)
						{
							filename = openFileDialog1.FileName;	
							// The reader is kept in a field so that the catch block can close it.
							r_my_training = new System.IO.StreamReader(filename);
						}
						else
							return;
					}
					else
						return;


					// Ignore first line
					r_my_training.ReadLine();

					// Next line is my mode
					string task_string = r_my_training.ReadLine();
					// Expected layout after the skipped header: seven lines in this order. They
					// are mode, calories, total trip, average speed, trip time, max speed and max
					// height.
					// Split on ':' and ' ' and take token 1, so a value must contain neither
					// character. "Mode:Walk" shows "Walk", "Mode: Walk" shows an empty string, and
					// "Time:01:20:30" shows "01".
					string[] spmode = task_string.Split(':',' ');
					textBoxMyMode.Text=spmode[1];
			
					task_string = r_my_training.ReadLine();
					string[] spcalorie = task_string.Split(':',' ');
					textBox4.Text=spcalorie[1];

					task_string = r_my_training.ReadLine();
					string[] my_record_array = task_string.Split(':',' ');
					textBoxMyTotalTrip.Text=my_record_array[1];

					task_string = r_my_training.ReadLine();
					string[] spavg = task_string.Split(':',' ');
					textBoxMyAVGSpeed.Text=spavg[1];

					task_string = r_my_training.ReadLine();
					string[] ttime = task_string.Split(':',' ');
					textBoxMyTripTime.Text=ttime[1];

					task_string = r_my_training.ReadLine();
					string[] me = task_string.Split(':',' ');
					textBoxMyMaxSpeed.Text=me[1];

					task_string = r_my_training.ReadLine();
					string[] mh = task_string.Split(':',' ');
					textBoxMyMaxHeigh.Text=mh[1];

					// On success the reader is closed only after all seven value lines have been
					// read.
					r_my_training.Close();
				}
				catch(Exception exc)
				{
					// End of file makes ReadLine return null, and the Split on it throws. A line
					// with no separator leaves a single token, and index 1 is then out of range.
					// Text boxes filled before the failure keep their new values.
					if (r_my_training != null)
					{
						r_my_training.Close();
					}
					// The error text depends on the language flag, and any other flag value shows
					// nothing.
					if (iLanguage_Flag == 1)
					{
						MessageBox.Show("There are error!!!,"+exc.Message);
					}
					else if (iLanguage_Flag == 2)
				    {
					    MessageBox.Show("錯誤!!!," +exc.Message);
					}
				}

			

			}} // end of "buttonOpenRecord_Click"
		/*******************************************
		 * Method : button1_Click_1
		 * Functionality :  Close the form
		 * Arguments :  System.Object sender, System.EventArgs e
		 * return : void
		 * Functions called :  void
		 ********************************************/
		private void button1_Click_1(object sender, System.EventArgs e)
		{
		    // Closes the form. Several icon handlers below do the same, so each page has its own
		    // close button.
		    this.Close();
		}
		private void Form1_Activated(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Closes the form, like button1_Click_1.
		/// </summary>
		private void pictureBoxS0_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void pictureBoxR0_Click(object sender, System.EventArgs e)
		{
			// Jumps to tab page 1.
			tabControl1.SelectedIndex= 1;
		}

		private void pictureBox5_Click(object sender, System.EventArgs e)
		{
		    this.Close();
		}

		private void pictureBox8_Click(object sender, System.EventArgs e)
		{
		    this.Close();
		}

		private void pictureBox11_Click(object sender, System.EventArgs e)
		{
		    this.Close();
		}

		private void pictureBox14_Click(object sender, System.EventArgs e)
		{
		    this.Close();
		}

		private void pictureBox17_Click(object sender, System.EventArgs e)
		{
		    this.Close();
		}

		private void pictureBox20_Click(object sender, System.EventArgs e)
		{
		    this.Close();
		}
		#endregion POI

		/// <summary>
		/// Each navigation icon sets one fixed tab index. The handlers here cover pages 0 through
		/// 7, so the tab control needs at least eight pages.
		/// </summary>
		private void pictureBox7_Click(object sender, System.EventArgs e)
		{
			tabControl1.SelectedIndex= 0;
		}

		private void pictureBox6_Click(object sender, System.EventArgs e)
		{
			tabControl1.SelectedIndex= 2;
		}

		private void pictureBox10_Click(object sender, System.EventArgs e)
		{
			tabControl1.SelectedIndex= 1;
		}

		private void pictureBox9_Click(object sender, System.EventArgs e)
		{
			tabControl1.SelectedIndex= 3;
		}

		private void pictureBox13_Click(object sender, System.EventArgs e)
		{
			tabControl1.SelectedIndex= 2;
		}

		private void pictureBox12_Click(object sender, System.EventArgs e)
		{
			tabControl1.SelectedIndex= 4;
		}

		private void pictureBox16_Click(object sender, System.EventArgs e)
		{
			tabControl1.SelectedIndex= 3;
		}

		private void pictureBox15_Click(object sender, System.EventArgs e)
		{
			tabControl1.SelectedIndex= 5;
		}

		private void pictureBox19_Click(object sender, System.EventArgs e)
		{
			tabControl1.SelectedIndex= 4;
		}

		private void pictureBox18_Click(object sender, System.EventArgs e)
		{
			tabControl1.SelectedIndex= 6;
		}

		private void pictureBox22_Click(object sender, System.EventArgs e)
		{
			tabControl1.SelectedIndex= 5;
		}

		private void pictureBox21_Click(object sender, System.EventArgs e)
		{
			tabControl1.SelectedIndex= 7;
		}

		private void pictureBox25_Click(object sender, System.EventArgs e)
		{
			tabControl1.SelectedIndex= 6;
		}

		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose. The base class is
			// called in both cases so its own handles are released.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				
			}

			base.Dispose( disposing );
		}
	}
}
