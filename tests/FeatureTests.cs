/*
 * Runs the program's features end to end through a live Form1 and checks what each one shows or
 * writes. Fix and NoFix feed sentences in through App.Send, and each passes a condition that
 * identifies the state the sentences should produce. StartTrip and WriteTrack set up the common
 * start for the trip and guidance tests. Most tests open an App, drive it with Send, Tick, Page
 * and Click, and then read controls or fields back by name. Near compares doubles within a
 * tolerance wherever positions or calories carry rounding.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CymeNex;
using Xunit;

/// <summary>One test for each feature of the program, through Form1 as Main joins it.</summary>
public class FeatureTests
{
    /// <summary>
    /// Positions are in the NMEA ddmm.mmmm form, so Lat0 is 25 degrees 3.6402 minutes and Lon0 is
    /// 121 degrees 36.4621 minutes.
    /// </summary>
    internal const string Lat0 = "2503.6402", Lon0 = "12136.4621";
    // 0.0542 minutes of latitude north of Lat0: 100 m on the program's flat map
    internal const string Lat100 = "2503.6944";
    /// <summary>
    /// These are the decimal degrees the program should derive from Lat0 and Lat100: degrees plus
    /// minutes / 60, so Deg0 is 25 + 0.06067 = 25.06067.
    /// </summary>
    internal const double Deg0 = 25 + 3.6402 / 60, Deg100 = 25 + 3.6944 / 60;

    /// <summary>
    /// This gives a 3D fix at the given latitude with speed 2.7 knots and Lon0, at the given course
    /// and time.
    /// </summary>
    internal static void Fix(App app, string lat = Lat0, double course = 45, string time = "021005.000")
    {
        // The condition rebuilds the expected degrees from lat: Substring(2) drops the two degree
        // digits, so it holds only for latitudes written with two-digit degrees like "25". It also
        // needs iFixMode 3, which comes from the GSA sentence.
        app.Send(() => Math.Abs(app.Get<double>("dLatDegree") - 25 - double.Parse(lat.Substring(2)) / 60) < 1e-9 && app.Get<int>("iFixMode") == 3,
            App.Rmc(time, "A", lat, Lon0, 2.7, course),
            "GPGGA," + time + "," + lat + ",N," + Lon0 + ",E,1,07,1.1,35.5,M,15.0,M,,",
            "GPGSA,A,3,03,07,08,11,16,19,27,,,,,,1.9,1.1,1.5");
    }

    /// <summary>
    /// A GSA with mode 1 and no satellites is enough to take the program out of its fixed state.
    /// </summary>
    internal static void NoFix(App app)
    {
        app.Send(() => app.Get<int>("iFixMode") == 1, "GPGSA,A,1,,,,,,,,,,,,,,,");
    }

    /// <summary>Starts a trip from page 1: logged under the base name, or unlogged when name is null.</summary>
    internal static void StartTrip(App app, string name)
    {
        // The trip controls are on tab 1, so StartTrip has to change page before it clicks.
        app.Page(1);
        // The log checkbox decides whether buttonStart asks for a file. For that reason only the
        // logged branch answers a picker with the base name.
        app.Get<CheckBox>("checkBoxLog").Checked = name != null;
        if (name == null)
            app.Click("buttonStart");
        else
            App.Dialogs(() => app.Click("buttonStart"), App.Pick(app.File(name)));
    }

    /// <summary>
    /// Calls the static non-public Main through reflection. It runs the real message loop, so the
    /// checks are made from a WinForms timer on that loop, and the form is closed at the end so
    /// that Main returns.
    /// </summary>
    [Fact]
    public void Start_MainRunsOneCopyWithThePortTheTimerAndTheReplay()
    {
        // The port name and the recording are written as relative files, and Main is given the
        // full path of trip.nmea inside dir.
        string dir = App.NewDir();
        File.WriteAllText("COM1:", "");
        File.WriteAllText("trip.nmea", App.Nmea(App.Rmc("021000.000", "A", Lat0, Lon0, 1, 10)) + "\r\n" + App.Nmea(App.Rmc("021001.000", "A", Lat100, Lon0, 2, 20)) + "\r\n");
        MethodInfo main = typeof(Form1).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
        bool timerOn = false, online = false;
        double lat = 0;
        // This reads a private instance field of Form1 by name. The tick handler uses it because
        // the form exists only inside Main.
        Func<Form1, string, object> field = (form, name) => typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        DateTime until = DateTime.Now.AddSeconds(10);
        System.Windows.Forms.Timer look = new System.Windows.Forms.Timer();
        look.Interval = 100;
        // The handler polls every 100 ms. It waits for the first open form, then for two replayed
        // points, and the until deadline stops it from waiting forever.
        look.Tick += delegate
        {
            Form1 form = Application.OpenForms.Count > 0 ? Application.OpenForms[0] as Form1 : null;
            if (form == null)
                return;
            // both recorded points replayed, one a tick
            if ((int)field(form, "total_sim_count_n") < 2 && DateTime.Now < until)
                return;
            look.Stop();
            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)field(form, "timerProcess");
            // The process timer must be running at 1000 ms. The trip test relies on this when it
            // treats 60 ticks as one minute.
            timerOn = timer.Enabled && timer.Interval == 1000;
            online = (bool)field(form, "online");
            lat = (double)field(form, "dLatDegree");
            form.Close();
        };
        look.Start();
        main.Invoke(null, new object[] { new[] { Path.Combine(dir, "trip.nmea") } });
        Assert.True(timerOn);
        Assert.True(online);
        // After both recorded points have been replayed, the live latitude is the second one,
        // Lat100.
        Assert.Equal(Deg100, lat, 5);

        // this process holds the mutex now, so a second start returns at once
        DateTime begun = DateTime.Now;
        // A second Main with no arguments has to return quickly and without any message box.
        List<string> shown = App.Dialogs(() => main.Invoke(null, new object[] { new string[0] }));
        Assert.True((DateTime.Now - begun).TotalSeconds < 2);
        Assert.Empty(shown);
        // The mutex file is deleted so that a later Main start is not turned away.
        File.Delete(Path.Combine(Path.GetTempPath(), "CymeNex.mutex"));
    }

    [Fact]
    public void LiveGps_SentencesOnThePortAreParsed_ABadChecksumIsDropped_AndALogRecordIsSkipped()
    {
        using (App app = new App())
        {
            Fix(app);
            string good = App.Nmea(App.Rmc("021006.000", "A", Lat100, Lon0, 9, 90));
            // The last checksum character is flipped to 1 or 0, so the sentence is otherwise
            // identical but fails its check.
            string bad = good.Substring(0, good.Length - 1) + (good.EndsWith("0") ? "1" : "0");
            // The GGA after the bad RMC is only a marker that the bad one has been processed. The
            // latitude still at Deg0 and the speed still at 2.7 show that the bad RMC was dropped.
            app.Send(() => app.Get<float>("fAltitude") == 99.5f, bad, "GPGGA,021006.000," + Lat0 + ",N," + Lon0 + ",E,1,07,1.1,99.5,M,15.0,M,,");
            Assert.Equal(Deg0, app.Get<double>("dLatDegree"), 6);
            Assert.Equal(2.7, app.Get<double>("dbSpeed"));

            // a log record is skipped by its length, so a '*' and a '$' in its data hide no sentence after it
            app.Send(() => app.Get<float>("fAltitude") == 77.7f, "$LOG102,\x01\x00\x04*00$*00",
                "GPGGA,021007.000," + Lat0 + ",N," + Lon0 + ",E,1,07,1.1,77.7,M,15.0,M,,");
        }
    }

    [Fact]
    public void GpsPage_ShowsFixPositionSpeedTimeAndCompass()
    {
        using (App app = new App())
        {
            // Course 90 drives the compass check, and time 221506 checks that the displayed hour
            // wraps.
            Fix(app, course: 90, time: "221506.000");
            app.Tick();
            Assert.Equal("3D", app.Text("labelFix"));
            Assert.Equal("GPS Fixed", app.Text("GPSInfo"));
            // Lat0's 3.6402 minutes split into 3 minutes and 0.6402 × 60 = 38.412 seconds.
            Assert.Equal(new[] { "25", "3", "N" }, new[] { app.Text("textBoxLat"), app.Text("textBoxLatM"), app.Text("labelLat") });
            Assert.Equal(38.412, double.Parse(app.Text("textBoxLatS")), 3);
            // Lon0's 36.4621 minutes give 36 minutes and 0.4621 × 60 = 27.726 seconds.
            Assert.Equal(new[] { "121", "36", "E" }, new[] { app.Text("textBoxLon"), app.Text("textBoxLonM"), app.Text("labelLon") });
            Assert.Equal(27.726, double.Parse(app.Text("textBoxLonS")), 3);
            Assert.Equal("35.5", app.Text("textBoxHeigh"));
            Assert.Equal("90", app.Text("textBox5"));
            // The speed is shown in km/h: 2.7 knots × 1.852 = 5.0004, displayed as 5.
            Assert.Equal("5", app.Text("textBoxSpeed"));
            // The time is shown with no zero padding. Hour 22 appears as 6, the same eight-hour
            // shift that turns 021006 into 10:10:06 in the trip summary.
            Assert.Equal("6:15:6", app.Text("textBoxTime"));
            Assert.Equal("2026/12/15", app.Text("textBoxDate"));
            Assert.Equal("1.1", app.Text("textBoxHDOP"));

            // heading 90: the red needle points right of the dial's centre
            Panel panel1 = app.Get<Panel>("panel1");
            Bitmap bmp = new Bitmap(panel1.Width, panel1.Height);
            panel1.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(95, 65).ToArgb());
            Assert.NotEqual(Color.Red.ToArgb(), bmp.GetPixel(65, 35).ToArgb());

            // standing still, the receiver leaves the course empty; the date after it is still read
            app.Send(() => app.Get<int>("iDay") == 16, "GPRMC,221507.000,A," + Lat0 + ",N," + Lon0 + ",E,0.00,,161226,,");
            app.Tick();
            Assert.Equal("2026/12/16", app.Text("textBoxDate"));
        }
    }

    [Fact]
    public void Satellites_RowsShowIdSignalBarAndUse()
    {
        using (App app = new App())
        {
            // The GSA lists 03 and 07 as in use. The two GSV messages carry five satellites, and
            // the fifth (16) arrives only in message 2.
            app.Send(() => app.Get<int[]>("iSateId")[4] == 16,
                "GPGSA,A,3,03,07,,,,,,,,,,,1.9,1.1,1.5",
                "GPGSV,2,1,05,03,45,120,42,07,60,030,45,08,20,300,30,11,35,200,38",
                "GPGSV,2,2,05,16,10,080,25");
            app.Page(4);
            app.Tick();
            Assert.Equal(new[] { "3", "42" }, new[] { app.Text("labelCHSV1"), app.Text("labelCH1CNO") });
            // The signal bar is as wide in pixels as the C/N0 value: 42 gives width 42.
            Assert.Equal(42, app.Get<Label>("labelCH1").Width);
            // Satellite 07 in row 2 is in the GSA list and shows green. Satellite 08 in row 3 is
            // not in the list and shows blue.
            Assert.Equal(Color.Green, app.Get<Label>("labelCH2").BackColor);
            Assert.Equal(Color.Blue, app.Get<Label>("labelCH3").BackColor);
            Assert.Equal("16", app.Text("labelCHSV5"));
            // Row 6 has no satellite, so its texts are empty and its bar has zero width.
            Assert.Equal(new[] { "", "" }, new[] { app.Text("labelCHSV6"), app.Text("labelCH6CNO") });
            Assert.Equal(0, app.Get<Label>("labelCH6").Width);
        }
    }

    [Fact]
    public void TripComputer_LogsTheTripTotalsItAndWritesTheSummaryOnStop()
    {
        using (App app = new App())
        {
            Fix(app);
            // the weight counts once the page changes to the trip page
            app.Get<ComboBox>("comboBoxWeightSelect").SelectedIndex = 7;
            StartTrip(app, "T");
            string trip = app.File("T");
            Assert.True(app.Get<Button>("buttonStop").Enabled);
            Assert.True(File.Exists(trip + ".nmea"));

            Fix(app, Lat100, time: "021006.000");
            // Sixty one-second ticks give one minute of trip time. Lat0 to Lat100 is 100 m, and
            // 100 m in 1 min is 6 km/h. Walking at weight 75 comes to 3.1 per minute, as in the
            // calories test.
            app.Tick(60);
            Assert.Equal("100", app.Text("textBoxTrip"));
            Assert.Equal("1", app.Text("textBox3"));
            Assert.Equal("6", app.Text("textBox2"));
            Assert.Equal(3.1, double.Parse(app.Text("textBox4")), 4);

            app.Click("buttonStop");
            string[] summary = File.ReadAllLines(trip + "_training.txt");
            // The first summary line is the start fix time 021006 shifted eight hours.
            Assert.Equal("2026/12/15  10:10:06", summary[0]);
            Assert.Equal("Mode:Walk", summary[1]);
            Assert.StartsWith("Calorie:3.09", summary[2]);
            // The maximum speed is the 5 km/h from 2.7 knots, and the maximum height is the GGA
            // altitude of 35.5.
            Assert.Equal(new[] { "Total_Trip:100 m", "Average_Speed:6 km/hr", "Trip_Time:1 min", "Maximum_Speed:5 km/hr", "Maximum_Heigh:35.5 m" },
                new[] { summary[3], summary[4], summary[5], summary[6], summary[7] });
            // The logged sentence is rebuilt exactly, checksum included, from the second Fix's
            // RMC.
            Assert.Contains(App.Nmea(App.Rmc("021006.000", "A", Lat100, Lon0, 2.7, 45)), File.ReadAllLines(trip + ".nmea"));
            Assert.True(app.Get<Button>("buttonStart").Enabled);
        }
    }

    [Fact]
    public void MarkPoi_AppendsPositionAndTypeToThePoiFile()
    {
        using (App app = new App())
        {
            Fix(app);
            StartTrip(app, "T");
            // POI type index 2 shows icon C and hides icon A.
            app.Get<ComboBox>("comboBoxType").SelectedIndex = 2;
            Assert.True(app.Get<PictureBox>("pictureBoxC").Visible);
            Assert.False(app.Get<PictureBox>("pictureBoxA").Visible);
            app.Click("button3");
            Fix(app, Lat100, time: "021006.000");
            app.Get<ComboBox>("comboBoxType").SelectedIndex = 3;
            app.Click("button3");
            // textBox1 counts the POIs marked so far.
            Assert.Equal("2", app.Text("textBox1"));
            string[] pois = File.ReadAllLines(app.File("T_poi.dat"));
            Assert.Equal(2, pois.Length);
            // Each POI line is latitude, longitude and type in decimal degrees, split on commas.
            double[] first = Array.ConvertAll(pois[0].Split(','), double.Parse), second = Array.ConvertAll(pois[1].Split(','), double.Parse);
            Assert.Equal(new[] { Deg0, 121 + 36.4621 / 60, 2 }, first, new Near(1e-5));
            Assert.Equal(new[] { Deg100, 121 + 36.4621 / 60, 3 }, second, new Near(1e-9));
        }
    }

    [Fact]
    public void TripRecord_LoadsASummaryIntoTheRecordPage()
    {
        using (App app = new App())
        {
            // This is the same eight-line summary layout that buttonStop writes, and each value
            // comes after its colon.
            File.WriteAllLines(app.File("T_training.txt"), new[] { "2026/12/15  10:10:06", "Mode:Run", "Calorie:12.5 Cal", "Total_Trip:1500 m",
                "Average_Speed:9 km/hr", "Trip_Time:10 min", "Maximum_Speed:12 km/hr", "Maximum_Heigh:88 m" });
            app.Page(5);
            Assert.Empty(App.Dialogs(() => app.Click("buttonOpenRecord"), App.Pick(app.File("T_training.txt"))));
            // Units such as " Cal", " m" and " km/hr" are stripped, so only the numbers reach the
            // record page.
            Assert.Equal(new[] { "Run", "12.5", "1500", "9", "10", "12", "88" }, new[] { app.Text("textBoxMyMode"), app.Text("textBox4"), app.Text("textBoxMyTotalTrip"),
                app.Text("textBoxMyAVGSpeed"), app.Text("textBoxMyTripTime"), app.Text("textBoxMyMaxSpeed"), app.Text("textBoxMyMaxHeigh") });
        }
    }

    /// <summary>A recorded walk of six points north from Lat0, 20 m apart, and its POI file.</summary>
    internal static string WriteTrack(App app)
    {
        string path = app.File("walk.nmea");
        using (StreamWriter w = new StreamWriter(path))
            for (int i = 0; i < 6; i++)
            {
                // Each step adds 0.0109 minutes, about 20 m given that 0.0542 minutes is 100 m.
                // Point 5 is therefore 3.6402 + 5 × 0.0109 = 3.6947.
                string lat = "25" + (3.6402 + i * 0.0109).ToString("00.0000");
                // The seconds digit follows i, so the times run 021000 to 021005.
                w.WriteLine(App.Nmea(App.Rmc("02100" + i + ".000", "A", lat, Lon0, 2.7, 0)));
                w.WriteLine(App.Nmea("GPGSA,A,3,03,07,08,11,16,19,27,,,,,,1.9,1.1,1.5"));
            }
        // The POI file next to the track is found by the _poi suffix on the track name.
        File.WriteAllLines(app.File("walk_poi.dat"), new[] { "25.0607,121.6077,0", "25.0615,121.6077,1" });
        return path;
    }

    [Fact]
    public void TrackBack_GuidesAlongTheReversedTrackToItsStart()
    {
        using (App app = new App())
        {
            string track = WriteTrack(app);
            // 2503.6947 is the last recorded point, so the walk back starts where the track ended.
            Fix(app, "2503.6947");
            app.Page(2);
            App.Dialogs(() => app.Click("buttonOpenTrack"), App.Pick(track));
            Assert.Equal(6, app.Get<int>("total_trip_count"));
            // The track is held reversed, so the last slot holds the first recorded point, stored
            // as float.
            Assert.Equal((float)Deg0, app.Get<float[]>("fLat_Trip")[5]);
            Assert.Equal(2, app.Get<int>("total_poi_show"));
            Assert.True(app.Get<Button>("buttonStopTrack").Enabled);
            Assert.True(app.Get<Label>("label10").Visible);
            Assert.True(app.Get<Thread>("TracThread").IsAlive);
            Panel panel3 = app.Get<Panel>("panel3");
            panel3.Refresh();
            // The first target is 40 m away, which is two 0.0109-minute steps back.
            Assert.Equal("40", app.Text("textBoxTarget"));

            // walking back: at the second recorded point the target is the start, 20 m on
            Fix(app, "2503.6511", 180, "021006.000");
            panel3.Refresh();
            Assert.Equal(20, double.Parse(app.Text("textBoxTarget")), 0);
            // Arriving at Lat0 raises the accomplishment box, and the guidance controls are reset.
            List<string> shown = App.Dialogs(delegate
            {
                Fix(app, Lat0, 180, "021007.000");
                panel3.Refresh();
            });
            Assert.Equal(new[] { "Mission Accomplish !!!" }, shown);
            Assert.True(app.Get<Button>("buttonOpenTrack").Enabled);
            Assert.False(app.Get<Button>("buttonStopTrack").Enabled);
            Assert.False(app.Get<Label>("label10").Visible);
        }
    }

    [Fact]
    public void PoiGuidance_LeadsToTheChosenPoi()
    {
        using (App app = new App())
        {
            Fix(app);
            // The second POI is at 25.0616 degrees, about 0.00093 degrees or 0.056 minutes north
            // of Deg0, which is roughly 103 m.
            File.WriteAllLines(app.File("list.dat"), new[] { "25.0607,121.6077,0", "25.0616,121.6077,2" });
            app.Page(3);
            App.Dialogs(() => app.Click("buttonOpenPOI"), App.Pick(app.File("list.dat")));
            ComboBox index = app.Get<ComboBox>("comboBoxIndex");
            Assert.True(index.Visible);
            Assert.Equal(2, index.Items.Count);
            index.SelectedIndex = 1;
            Assert.Equal("25.0616", app.Text("labelPoiLat"));
            Assert.True(app.Get<PictureBox>("pictureBox3").Visible);
            app.Click("butPOIStart");
            app.Tick();
            int metres = int.Parse(app.Text("labelDis").TrimEnd('m'));
            // The window of 100 to 106 allows for rounding in the program's distance.
            Assert.InRange(metres, 100, 106);

            Assert.Equal(new[] { "Mission Accomplish !!!" }, App.Dialogs(delegate
            {
                // Lat100 is 25.06157 degrees, about 3 m short of the POI, and that is close enough
                // to count as arrival.
                Fix(app, Lat100, time: "021006.000");
                app.Tick();
            }));
            Assert.False(app.Get<bool>("bMapPOI"));
            Assert.True(app.Get<Button>("buttonOpenPOI").Visible);
            Assert.False(app.Get<Button>("butPOIStart").Visible);
        }
    }

    [Fact]
    public void Settings_ModeAndWeightAreSavedOnLeavingThePageAndRestored()
    {
        string file = null;
        try
        {
            using (App app = new App())
            {
                // SetFile is taken from the first App so that the finally block can delete the
                // settings it wrote.
                file = app.Get<string>("SetFile");
                app.Page(6);
                app.Get<ComboBox>("comboBoxModeSelect").SelectedIndex = 2;
                app.Get<ComboBox>("comboBoxWeightSelect").SelectedIndex = 7;
                // The settings are saved on leaving page 6. The file holds the mode index, then
                // the weight index, one per line.
                app.Page(0);
                Assert.Equal(new[] { "2", "7" }, File.ReadAllLines(file));
            }
            // A fresh App reads the same file back, so mode 2 shows as Bike and weight 7 as 75.
            using (App app = new App())
            {
                Assert.Equal("Bike", app.Get<ComboBox>("comboBoxModeSelect").Text);
                Assert.Equal("75", app.Get<ComboBox>("comboBoxWeightSelect").Text);
                Assert.Equal(2, app.Get<int>("track_type"));
                Assert.Equal(7, app.Get<int>("weigh_type"));
            }
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void Replay_EachTickTakesTheNextRecordedPointAsTheLivePosition()
    {
        using (App app = new App())
        {
            string track = WriteTrack(app);
            app.Call("Read_Sim_Data", track);
            app.Set("sim_enable", true);
            // After two ticks the live latitude is recorded point 1, 3.6402 + 0.0109 minutes.
            app.Tick(2);
            Assert.Equal(25 + (3.6402 + 0.0109) / 60, app.Get<double>("dLatDegree"), 5);
            Assert.Equal("5", app.Text("textBoxSpeed"));
            Assert.Equal("GPS Fixed", app.Text("GPSInfo"));
        }
    }

    [Fact]
    public void PageButtons_GoToTheNeighbourPagesAndTheExitsClose()
    {
        using (App app = new App())
        {
            // next[i] and back[i] belong to tab i + 1. Clicking next moves from tab i to i + 1,
            // and clicking back returns to i.
            string[] next = { "pictureBoxR0", "pictureBox6", "pictureBox9", "pictureBox12", "pictureBox15", "pictureBox18", "pictureBox21" };
            string[] back = { "pictureBox7", "pictureBox10", "pictureBox13", "pictureBox16", "pictureBox19", "pictureBox22", "pictureBox25" };
            for (int i = 0; i < 7; i++)
            {
                app.Click(next[i]);
                Assert.Equal(i + 1, app.Get<TabControl>("tabControl1").SelectedIndex);
                app.Click(back[i]);
                Assert.Equal(i, app.Get<TabControl>("tabControl1").SelectedIndex);
            }
        }
        // Each of these eight controls closes the form, and the receive thread field is cleared to
        // null.
        foreach (string exit in new[] { "pictureBoxS0", "pictureBox5", "pictureBox8", "pictureBox11", "pictureBox14", "pictureBox17", "pictureBox20", "button1" })
            using (App app = new App())
            {
                app.Click(exit);
                Assert.True(app.Form.IsDisposed, exit);
                Assert.Null(app.Get<Thread>("rxThread"));
            }
    }
}

/// <summary>
/// Matches doubles within a fixed tolerance for the Assert.Equal overloads that take a comparer.
/// </summary>
sealed class Near : IEqualityComparer<double>
{
    readonly double tolerance;
    public Near(double tolerance) { this.tolerance = tolerance; }
    public bool Equals(double a, double b) { return Math.Abs(a - b) <= tolerance; }
    /// <summary>
    /// A constant hash puts every value in one bucket, so Equals alone decides. Values within
    /// tolerance would not reliably share a real hash.
    /// </summary>
    public int GetHashCode(double a) { return 0; }
}
