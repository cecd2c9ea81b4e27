/*
 * Checks the parsing rules, the guidance maths and the refusal paths that the features depend on,
 * each through a live Form1 held by App. NmeaRules covers how GSA, GSV and RMC fill the receiver
 * fields, plus the coordinate conversions and start-up errors. GuidanceRules covers bearings,
 * track loading and reversal, arrival and refused loads, and most of its tests load a track
 * through Load at the track's last point. TripRules covers starting, logging, calories and
 * summaries, and ReplayRules checks that replay ignores the port.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CymeNex;
using Xunit;

/// <summary>The rules, branches and error paths that the features rest on.</summary>
public class NmeaRules
{
    [Fact]
    public void Gsa_ModeOneKeepsTheSatelliteList_OtherModesFillItAndTheDops()
    {
        using (App app = new App())
        {
            // Mode 3 fills the in-use list in order and pads the rest with 0. It also sets the
            // count and the PDOP, HDOP and VDOP.
            app.Send(() => app.Get<int>("iFixMode") == 3, "GPGSA,A,3,03,07,08,,,,,,,,,,1.9,1.1,1.5");
            Assert.Equal(new[] { 3, 7, 8, 0 }, new ArraySegment<int>(app.Get<int[]>("iSateInUsed"), 0, 4));
            Assert.Equal(new[] { 3f, 1.9f, 1.1f, 1.5f }, new[] { app.Get<int>("iSateCount"), app.Get<float>("fPDOP"), app.Get<float>("fHDOP"), app.Get<float>("fVDOP") });
            // A mode 1 GSA leaves the earlier list and DOPs untouched: satellite 3 and HDOP 1.1
            // survive, not 11 and 9.9.
            app.Send(() => app.Get<int>("iFixMode") == 1, "GPGSA,A,1,11,,,,,,,,,,,,9.9,9.9,9.9");
            Assert.Equal(3, app.Get<int[]>("iSateInUsed")[0]);
            Assert.Equal(1.1f, app.Get<float>("fHDOP"));
        }
    }

    [Fact]
    public void Gsv_FillsSlotsAcrossMessages_SkipsEmptyFieldsAndWaitsForTheFirstMessage()
    {
        using (App app = new App())
        {
            // Message 2 arrives before any message 1. Its satellite 99 never lands, which the
            // empty slot 4 checked below shows.
            app.Send(() => app.Get<int[]>("iSateId")[0] == 3,
                "GPGSV,2,2,05,99,10,080,25",
                "GPGSV,2,1,05,03,45,120,42,07,60,030,,08,20,300,30,11,35,200,38");
            Assert.Equal(new[] { 3, 7, 8, 11 }, new ArraySegment<int>(app.Get<int[]>("iSateId"), 0, 4));
            // The empty C/N0 field of satellite 07 reads as 0, while elevation and azimuth are
            // still taken.
            Assert.Equal(new[] { 42, 0, 30, 38 }, new ArraySegment<int>(app.Get<int[]>("iCNO"), 0, 4));
            Assert.Equal(new[] { 45, 60, 20, 35 }, new ArraySegment<int>(app.Get<int[]>("iElev"), 0, 4));
            Assert.Equal(300, app.Get<int[]>("iAzimuthInDegree")[2]);
            Assert.Equal(0, app.Get<int[]>("iSateId")[4]);
            // Once message 1 has been seen, message 2 fills slot 4, the fifth satellite.
            app.Send(() => app.Get<int[]>("iSateId")[4] == 16, "GPGSV,2,2,05,16,10,080,25");
            Assert.Equal(25, app.Get<int[]>("iCNO")[4]);
            // Satellite 05 has empty elevation and azimuth, but its C/N0 of 33 still lands in slot
            // 0.
            app.Send(() => app.Get<int[]>("iSateId")[1] == 9, "GPGSV,1,1,02,05,,,33,09,12,100,40");
            Assert.Equal(new[] { 33, 40 }, new ArraySegment<int>(app.Get<int[]>("iCNO"), 0, 2));
        }
    }

    [Fact]
    public void Rmc_WithoutFixBlinksTheWaitingStatus()
    {
        using (App app = new App())
        {
            // Status V with empty position fields marks no fix.
            app.Send(() => app.Get<string>("tstrFixStatus") == "V", App.Rmc("021005.000", "V", "", "", 0, 0));
            app.Tick();
            // Each tick alternates the waiting text between five dots and two dots, and the red
            // indicator toggles with it.
            Assert.Equal("Waiting for GPS ..... ", app.Text("GPSInfo"));
            Assert.False(app.Get<PictureBox>("pictureBoxRed1").Visible);
            app.Tick();
            Assert.Equal("Waiting for GPS .. ", app.Text("GPSInfo"));
            Assert.True(app.Get<PictureBox>("pictureBoxRed1").Visible);
            Assert.False(app.Get<PictureBox>("pictureBoxGreen1").Visible);
        }
    }

    [Fact]
    public void Conversions_DegreesKeepTheHemisphereSign_AndDmsSplitsMinutesAndSeconds()
    {
        using (App app = new App())
        {
            // S and W negate the result, and the magnitude is degrees + minutes / 60, as with N
            // and E.
            Assert.Equal(-(25 + 3.6402 / 60), app.Form.ConvertNMEAtoLatDegree(2503.6402, "S"), 9);
            Assert.Equal(-(121 + 36.4621 / 60), app.Form.ConvertNMEAtoLonDegree(12136.4621, "W"), 9);
            Assert.Equal(121 + 36.4621 / 60, app.Form.ConvertNMEAtoLonDegree(12136.4621, "E"), 9);
            // ConvertNMEAtoDMS stores its parts in fields: 12136.4621 gives 121 degrees, 36
            // minutes and 0.4621 × 60 = 27.726 seconds.
            app.Form.ConvertNMEAtoDMS(12136.4621);
            Assert.Equal(new[] { 121, 36 }, new[] { app.Get<int>("iDMSDeg"), app.Get<int>("iDMSMin") });
            Assert.Equal(27.726, app.Get<float>("fDMSSec"), 3);
        }
    }

    [Fact]
    public void MissingPort_IsReportedAndTheProgramRunsWithoutIt()
    {
        List<string> shown = null;
        App app = null;
        // The App is created inside Dialogs because the port failure message box appears during
        // start-up.
        shown = App.Dialogs(() => app = new App(port: false));
        using (app)
        {
            Assert.Equal(new[] { "Port Open Failure" }, shown);
            Assert.False(app.Get<bool>("online"));
            Assert.True(app.Form.Visible);
        }
    }

    [Fact]
    public void ChineseCulture_ShowsTheChineseTexts()
    {
        // CurrentUICulture belongs to the thread, so it is restored in finally for later tests on
        // this thread.
        CultureInfo before = Thread.CurrentThread.CurrentUICulture;
        Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-TW");
        try
        {
            App app = null;
            // The port failure box carries the localised caption, and the texts below are compared
            // as written.
            Assert.Equal(new[] { "錯誤" }, App.Dialogs(() => app = new App(port: false)));
            using (app)
            {
                app.Set("iFixMode", 1);
                app.Tick();
                Assert.Equal("GPS未定位", app.Text("labelFix"));
                Assert.Equal("等待GPS中 ..... ", app.Text("GPSInfo"));
                // Under this culture, starting without a fix is refused with the same no-fix text
                // that labelFix shows.
                Assert.Equal(new[] { "GPS未定位" }, App.Dialogs(() => app.Click("buttonStart")));
            }
        }
        finally
        {
            Thread.CurrentThread.CurrentUICulture = before;
        }
    }
}

public class GuidanceRules
{
    [Fact]
    public void CalAng_GivesCompassBearings_AndTheTurnAngleWrapsIntoZeroTo360()
    {
        using (App app = new App())
        {
            Form1 f = app.Form;
            // Cal_Ang takes the first offset as north and the second as east: (1, 0) is 0, (0, 1)
            // is 90, (-1, 0) is 180, and (1, 1) is 45.
            Assert.Equal(new[] { 0.0, 90, 180, 270, 45 }, new[] { f.Cal_Ang(0, 0, 1, 0), f.Cal_Ang(0, 0, 0, 1), f.Cal_Ang(0, 0, -1, 0), f.Cal_Ang(0, 0, 0, -1), f.Cal_Ang(0, 0, 1, 1) }, new Near(1e-9));
            Assert.Equal(90, f.Cal_Turn_Angle(0, 0, 0, 0, 1), 9);
            // The target bearing is 30 (cos 30°, 0.5) with heading 350. Then 30 − 350 = −320, plus
            // 360, gives 40.
            Assert.Equal(40, f.Cal_Turn_Angle(0, 0, 350, (float)Math.Cos(Math.PI / 6), 0.5f), 4);
            Assert.Equal(330, f.Cal_Turn_Angle(0, 0, 30, 1, 0), 9);
            // Heading and bearing are equal here, and the result is 360 rather than 0.
            Assert.Equal(360, f.Cal_Turn_Angle(0, 0, 90, 0, 1), 9);
        }
    }

    /// <summary>
    /// Fixes at 2503.6947, the last WriteTrack point, then opens the track from page 2.
    /// </summary>
    static void Load(App app, string track)
    {
        FeatureTests.Fix(app, "2503.6947");
        app.Page(2);
        App.Dialogs(() => app.Click("buttonOpenTrack"), App.Pick(track));
    }

    [Fact]
    public void Track_IsReversedWithHeadingsTurnedAndIncompleteSentencesSkipped()
    {
        using (App app = new App())
        {
            string track = app.File("t.nmea");
            // The middle RMC has an empty course field, so it is skipped and only two points load.
            File.WriteAllLines(track, new[] { App.Nmea(App.Rmc("021000.000", "A", "2503.6402", FeatureTests.Lon0, 1, 100)),
                App.Nmea("GPRMC,021001.000,A,2503.6500,N,12136.4621,E,1.00,,151226,,"),
                App.Nmea(App.Rmc("021002.000", "A", "2503.6947", FeatureTests.Lon0, 1, 270)) });
            Load(app, track);
            Assert.Equal(2, app.Get<int>("total_trip_count"));
            // The track is reversed and each heading turned by 180: 270 becomes 90, and 100
            // becomes 280.
            Assert.Equal(new short[] { 90, 280 }, app.Get<short[]>("iHeading_Trip"));
            Assert.Equal((float)FeatureTests.Deg0, app.Get<float[]>("fLat_Trip")[1]);
        }
    }

    [Fact]
    public void StraightToStart_PointsAtTheStartAndArrivesThere()
    {
        using (App app = new App())
        {
            Load(app, FeatureTests.WriteTrack(app));
            // radioButton1 aims straight at the start instead of following the track back.
            app.Get<RadioButton>("radioButton1").Checked = true;
            Panel panel3 = app.Get<Panel>("panel3");
            panel3.Refresh();
            // The straight target is five steps of 0.0109 minutes, 0.0545 minutes, which is about
            // 100 m.
            Assert.Equal("100", app.Text("textBoxTarget"));
            List<string> shown = App.Dialogs(delegate
            {
                // 2503.6430 is 0.0028 minutes, about 5 m, from the start, and that counts as
                // arrival.
                FeatureTests.Fix(app, "2503.6430", 180, "021006.000");
                panel3.Refresh();
            });
            Assert.Equal(new[] { "Mission Accomplish !!!" }, shown);
            Assert.False(app.Get<bool>("bMap"));
        }
    }

    [Fact]
    public void Map_DrawsTrackPathAndPoisAsDotsOrIcons()
    {
        using (App app = new App())
        {
            Load(app, FeatureTests.WriteTrack(app));
            Panel panel2 = app.Get<Panel>("panel2");
            // Drawing the map must raise no message box, both without and with the POIs shown.
            Assert.Empty(App.Dialogs(() => panel2.Refresh()));
            app.Get<CheckBox>("checkBoxShow").Checked = true;
            Assert.Empty(App.Dialogs(() => panel2.Refresh()));
            Assert.InRange(app.Get<int>("log_record"), 2, 4);
        }
    }

    [Fact]
    public void StopTrack_EndsTheGuidance()
    {
        using (App app = new App())
        {
            Load(app, FeatureTests.WriteTrack(app));
            // Stopping clears the map flag, ends the guidance thread and empties the target box.
            app.Click("buttonStopTrack");
            Assert.False(app.Get<bool>("bMap"));
            Assert.Null(app.Get<Thread>("TracThread"));
            Assert.True(app.Get<Button>("buttonOpenTrack").Enabled);
            Assert.False(app.Get<Button>("buttonStopTrack").Enabled);
            Assert.Equal("", app.Text("textBoxTarget"));
        }
    }

    [Fact]
    public void OpenTrack_IsRefusedWithoutFixOnABadPoiFileOrATrackWithoutPoints_AndStaysUsable()
    {
        using (App app = new App())
        {
            // Without a fix, the open button refuses before any file is picked.
            FeatureTests.NoFix(app);
            Assert.Equal(new[] { "Fix not available" }, App.Dialogs(() => app.Click("buttonOpenTrack")));
            string track = FeatureTests.WriteTrack(app);
            // A POI line with two fields instead of three makes the whole track load fail.
            File.WriteAllText(app.File("walk_poi.dat"), "25.06,121.60\r\n");
            FeatureTests.Fix(app);
            List<string> shown = App.Dialogs(() => app.Click("buttonOpenTrack"), App.Pick(track));
            Assert.StartsWith("Not a POI format!!!", Assert.Single(shown));
            Assert.False(app.Get<bool>("bMap"));
            Assert.True(app.Get<Button>("buttonOpenTrack").Enabled);

            // A track with no RMC produces one message, and the reader is released so that the
            // button can be used again.
            File.WriteAllText(app.File("none.nmea"), App.Nmea("GPGSA,A,3,03,07,,,,,,,,,,,1.9,1.1,1.5") + "\r\n");
            Assert.Single(App.Dialogs(() => app.Click("buttonOpenTrack"), App.Pick(app.File("none.nmea"))));
            Assert.True(app.Get<Button>("buttonOpenTrack").Enabled);
            Assert.Null(app.Get<StreamReader>("r_trip_log"));
        }
    }

    [Fact]
    public void PoiList_RefusesAMalformedLine_AndStopCancelsTheGuidance()
    {
        using (App app = new App())
        {
            FeatureTests.Fix(app);
            // The second line uses semicolons, so the split finds no three fields and the list is
            // refused.
            File.WriteAllLines(app.File("bad.dat"), new[] { "25.0607,121.6077,0", "25.0616;121.6077;2" });
            List<string> shown = App.Dialogs(() => app.Click("buttonOpenPOI"), App.Pick(app.File("bad.dat")));
            Assert.StartsWith("Not a POI format!!!", Assert.Single(shown));
            Assert.False(app.Get<ComboBox>("comboBoxIndex").Visible);

            File.WriteAllLines(app.File("good.dat"), new[] { "25.0607,121.6077,1" });
            app.Page(3);
            App.Dialogs(() => app.Click("buttonOpenPOI"), App.Pick(app.File("good.dat")));
            // POI type 1 shows pictureBox2 when the list loads.
            Assert.True(app.Get<PictureBox>("pictureBox2").Visible);
            app.Click("butPOIStart");
            // POI guidance blocks track loading until it is stopped.
            Assert.False(app.Get<Button>("buttonOpenTrack").Enabled);
            app.Click("butPOIStop");
            Assert.False(app.Get<bool>("bMapPOI"));
            Assert.False(app.Get<PictureBox>("pictureBox2").Visible);
            Assert.Empty(app.Get<ComboBox>("comboBoxIndex").Items);
            Assert.True(app.Get<Button>("buttonOpenPOI").Visible);
            Assert.True(app.Get<Button>("buttonOpenTrack").Enabled);
        }
    }
}

public class TripRules
{
    [Fact]
    public void Start_IsRefusedWithoutFix()
    {
        using (App app = new App())
        {
            FeatureTests.NoFix(app);
            // A refused start leaves the trip computer off and the stop button disabled.
            Assert.Equal(new[] { "Fix not available" }, App.Dialogs(() => app.Click("buttonStart")));
            Assert.False(app.Get<bool>("bTool"));
            Assert.False(app.Get<Button>("buttonStop").Enabled);
        }
    }

    [Fact]
    public void ExistingLog_IsKeptUnlessTheOverwriteIsConfirmed()
    {
        using (App app = new App())
        {
            FeatureTests.Fix(app);
            File.WriteAllText(app.File("T.nmea"), "old");
            app.Get<CheckBox>("checkBoxLog").Checked = true;
            // Picking the existing T.nmea asks before overwriting. Answering No leaves the file as
            // it was.
            List<string> shown = App.Dialogs(() => app.Click("buttonStart"), App.Pick(app.File("T")), App.Press("No"));
            Assert.Equal(new[] { "File already exists?" }, shown);
            Assert.False(app.Get<bool>("bTool"));
            Assert.Equal("old", File.ReadAllText(app.File("T.nmea")));
            // Answering Yes starts the trip and truncates the old log to empty.
            App.Dialogs(() => app.Click("buttonStart"), App.Pick(app.File("T")), App.Press("Yes"));
            Assert.True(app.Get<bool>("bTool"));
            Assert.Equal("", File.ReadAllText(app.File("T.nmea")));
        }
    }

    [Fact]
    public void Calories_FollowModeWeightAndMinutes()
    {
        using (App app = new App())
        {
            FeatureTests.Fix(app);
            // The settings and summary paths are moved into the test folder, because changing
            // pages and stopping the trip write to them.
            app.Set("SetFile", app.File("Setting.txt"));
            app.Set("log_string_my_w", app.File("x_training.txt"));
            double[] calories = new double[4];
            for (int mode = 0; mode < 4; mode++)
            {
                app.Page(6);
                app.Get<ComboBox>("comboBoxModeSelect").SelectedIndex = mode;
                app.Get<ComboBox>("comboBoxWeightSelect").SelectedIndex = 7;
                FeatureTests.StartTrip(app, null);
                // 120 ticks are two minutes at weight 75.
                app.Tick(120);
                calories[mode] = double.Parse(app.Text("textBox4"));
                app.Click("buttonStop");
            }
            // Per minute the values are 3.1, 10, 3.75 and 0 for modes 0 to 3, so two minutes gives
            // 6.2, 20, 7.5 and 0.
            Assert.Equal(new[] { 6.2, 20, 7.5, 0 }, calories, new Near(1e-5));
        }
    }

    [Fact]
    public void Closing_MidTripWritesTheSummary()
    {
        using (App app = new App())
        {
            FeatureTests.Fix(app);
            FeatureTests.StartTrip(app, "T");
            app.Tick();
            // Closing the form during a trip writes the summary, which here shows no distance
            // covered.
            app.Form.Close();
            string[] summary = File.ReadAllLines(app.File("T_training.txt"));
            Assert.Equal("Mode:Walk", summary[1]);
            Assert.Equal("Total_Trip:0 m", summary[3]);
        }
    }

    [Fact]
    public void NoLog_MarksAndSummariesGoToTheProgramFolder()
    {
        // An unlogged trip names its POI and summary files Trip in the program folder, so they are
        // deleted in finally.
        string poi = Path.Combine(Application.StartupPath, "Trip_poi.dat"), summary = Path.Combine(Application.StartupPath, "Trip_training.txt");
        try
        {
            using (App app = new App())
            {
                FeatureTests.Fix(app);
                FeatureTests.StartTrip(app, null);
                app.Click("button3");
                app.Tick();
                app.Click("buttonStop");
                Assert.Single(File.ReadAllLines(poi));
                Assert.Equal("Mode:Walk", File.ReadAllLines(summary)[1]);
            }
        }
        finally
        {
            File.Delete(poi);
            File.Delete(summary);
        }
    }

    [Fact]
    public void MarkPoi_RecreatesAPoiFileLeftByAnEarlierTripAndIsRefusedWithoutFix()
    {
        using (App app = new App())
        {
            FeatureTests.Fix(app);
            // A POI file left from an earlier trip is replaced on the first mark, not appended to.
            File.WriteAllLines(app.File("T_poi.dat"), new[] { "1,2,3", "4,5,6" });
            FeatureTests.StartTrip(app, "T");
            app.Click("button3");
            Assert.Single(File.ReadAllLines(app.File("T_poi.dat")));
            FeatureTests.NoFix(app);
            // Marking without a fix is refused and leaves the file at one line.
            Assert.Equal(new[] { "Fix not available" }, App.Dialogs(() => app.Click("button3")));
            Assert.Single(File.ReadAllLines(app.File("T_poi.dat")));
        }
    }

    [Fact]
    public void Settings_AreNotSavedDuringATrip()
    {
        using (App app = new App())
        {
            FeatureTests.Fix(app);
            app.Set("SetFile", app.File("Setting.txt"));
            FeatureTests.StartTrip(app, "T");
            app.Page(6);
            // Leaving page 6 during a trip must not save the settings file.
            app.Page(0);
            Assert.False(File.Exists(app.Get<string>("SetFile")));
        }
    }

    [Fact]
    public void Record_IsRefusedDuringATripAndReportsAMalformedFile()
    {
        using (App app = new App())
        {
            // The third line has no colon, so the read fails after Mode has already been shown.
            File.WriteAllLines(app.File("bad_training.txt"), new[] { "2026/12/15  10:10:06", "Mode:Run", "Calorie" });
            List<string> shown = App.Dialogs(() => app.Click("buttonOpenRecord"), App.Pick(app.File("bad_training.txt")));
            Assert.StartsWith("There are error!!!,", Assert.Single(shown));
            Assert.Equal("Run", app.Text("textBoxMyMode"));

            FeatureTests.Fix(app);
            FeatureTests.StartTrip(app, "T");
            // The record page is refused while a trip runs, before any picker opens.
            Assert.Equal(new[] { "Trip computer is running!!!" }, App.Dialogs(() => app.Click("buttonOpenRecord")));
        }
    }
}

public class ReplayRules
{
    [Fact]
    public void Replay_IgnoresThePortAndHoldsTheLastPoint()
    {
        using (App app = new App())
        {
            app.Call("Read_Sim_Data", FeatureTests.WriteTrack(app));
            app.Set("sim_enable", true);
            // Eight ticks over six points stop the count at 6 and hold the last point, 3.6947
            // minutes.
            app.Tick(8);
            Assert.Equal(6, app.Get<int>("total_sim_count_n"));
            Assert.Equal(25 + 3.6947 / 60, app.Get<double>("dLatDegree"), 5);
            // A GGA with altitude 99.5 is appended to the COM1: file during replay.
            File.AppendAllText(app.File("COM1:"), App.Nmea("GPGGA,021006.000,2503.6402,N,12136.4621,E,1,07,1.1,99.5,M,15.0,M,,") + "\r\n");
            Thread.Sleep(800);
            // After 800 ms the altitude is still 0, so data from the port is not taken in while
            // replay is on.
            Assert.Equal(0f, app.Get<float>("fAltitude"));
        }
    }
}
