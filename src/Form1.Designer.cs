namespace CymeNex
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.labelFix = new System.Windows.Forms.Label();
            this.GPSInfo = new System.Windows.Forms.Label();
            this.pictureBoxRed1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxGreen1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxLat = new System.Windows.Forms.TextBox();
            this.textBoxLatM = new System.Windows.Forms.TextBox();
            this.textBoxLatS = new System.Windows.Forms.TextBox();
            this.labelLat = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxLon = new System.Windows.Forms.TextBox();
            this.textBoxLonM = new System.Windows.Forms.TextBox();
            this.textBoxLonS = new System.Windows.Forms.TextBox();
            this.labelLon = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxHeigh = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxSpeed = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxTime = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxDate = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxHDOP = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxS0 = new System.Windows.Forms.PictureBox();
            this.pictureBoxR0 = new System.Windows.Forms.PictureBox();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.checkBoxLog = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.pictureBoxA = new System.Windows.Forms.PictureBox();
            this.pictureBoxB = new System.Windows.Forms.PictureBox();
            this.pictureBoxC = new System.Windows.Forms.PictureBox();
            this.pictureBoxD = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxTrip = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.buttonOpenTrack = new System.Windows.Forms.Button();
            this.buttonStopTrack = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.checkBoxShow = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxTarget = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.buttonOpenPOI = new System.Windows.Forms.Button();
            this.comboBoxIndex = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.butPOIStart = new System.Windows.Forms.Button();
            this.butPOIStop = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.labelPoiLat = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.labelPoiLon = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.labelDis = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.labelCHSV1 = new System.Windows.Forms.Label();
            this.labelCH1 = new System.Windows.Forms.Label();
            this.labelCH1CNO = new System.Windows.Forms.Label();
            this.labelCHSV2 = new System.Windows.Forms.Label();
            this.labelCH2 = new System.Windows.Forms.Label();
            this.labelCH2CNO = new System.Windows.Forms.Label();
            this.labelCHSV3 = new System.Windows.Forms.Label();
            this.labelCH3 = new System.Windows.Forms.Label();
            this.labelCH3CNO = new System.Windows.Forms.Label();
            this.labelCHSV4 = new System.Windows.Forms.Label();
            this.labelCH4 = new System.Windows.Forms.Label();
            this.labelCH4CNO = new System.Windows.Forms.Label();
            this.labelCHSV5 = new System.Windows.Forms.Label();
            this.labelCH5 = new System.Windows.Forms.Label();
            this.labelCH5CNO = new System.Windows.Forms.Label();
            this.labelCHSV6 = new System.Windows.Forms.Label();
            this.labelCH6 = new System.Windows.Forms.Label();
            this.labelCH6CNO = new System.Windows.Forms.Label();
            this.labelCHSV7 = new System.Windows.Forms.Label();
            this.labelCH7 = new System.Windows.Forms.Label();
            this.labelCH7CNO = new System.Windows.Forms.Label();
            this.labelCHSV8 = new System.Windows.Forms.Label();
            this.labelCH8 = new System.Windows.Forms.Label();
            this.labelCH8CNO = new System.Windows.Forms.Label();
            this.labelCHSV9 = new System.Windows.Forms.Label();
            this.labelCH9 = new System.Windows.Forms.Label();
            this.labelCH9CNO = new System.Windows.Forms.Label();
            this.labelCHSV10 = new System.Windows.Forms.Label();
            this.labelCH10 = new System.Windows.Forms.Label();
            this.labelCH10CNO = new System.Windows.Forms.Label();
            this.labelCHSV11 = new System.Windows.Forms.Label();
            this.labelCH11 = new System.Windows.Forms.Label();
            this.labelCH11CNO = new System.Windows.Forms.Label();
            this.labelCHSV12 = new System.Windows.Forms.Label();
            this.labelCH12 = new System.Windows.Forms.Label();
            this.labelCH12CNO = new System.Windows.Forms.Label();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.buttonOpenRecord = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxMyMode = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxMyTotalTrip = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBoxMyAVGSpeed = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBoxMyTripTime = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxMyMaxSpeed = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBoxMyMaxHeigh = new System.Windows.Forms.TextBox();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.label27 = new System.Windows.Forms.Label();
            this.comboBoxModeSelect = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.comboBoxWeightSelect = new System.Windows.Forms.ComboBox();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pictureBox25 = new System.Windows.Forms.PictureBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timerProcess = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(480, 345);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelFix);
            this.tabPage1.Controls.Add(this.GPSInfo);
            this.tabPage1.Controls.Add(this.pictureBoxRed1);
            this.tabPage1.Controls.Add(this.pictureBoxGreen1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.textBoxLat);
            this.tabPage1.Controls.Add(this.textBoxLatM);
            this.tabPage1.Controls.Add(this.textBoxLatS);
            this.tabPage1.Controls.Add(this.labelLat);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.textBoxLon);
            this.tabPage1.Controls.Add(this.textBoxLonM);
            this.tabPage1.Controls.Add(this.textBoxLonS);
            this.tabPage1.Controls.Add(this.labelLon);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.textBoxHeigh);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.textBox5);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.textBoxSpeed);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.textBoxTime);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.textBoxDate);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.textBoxHDOP);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.pictureBoxS0);
            this.tabPage1.Controls.Add(this.pictureBoxR0);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(472, 319);
            this.tabPage1.Text = "GPS";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.buttonStart);
            this.tabPage2.Controls.Add(this.buttonStop);
            this.tabPage2.Controls.Add(this.checkBoxLog);
            this.tabPage2.Controls.Add(this.button3);
            this.tabPage2.Controls.Add(this.comboBoxType);
            this.tabPage2.Controls.Add(this.pictureBoxA);
            this.tabPage2.Controls.Add(this.pictureBoxB);
            this.tabPage2.Controls.Add(this.pictureBoxC);
            this.tabPage2.Controls.Add(this.pictureBoxD);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.textBoxTrip);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.textBox2);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.textBox3);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.textBox4);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.textBox1);
            this.tabPage2.Controls.Add(this.pictureBox7);
            this.tabPage2.Controls.Add(this.pictureBox5);
            this.tabPage2.Controls.Add(this.pictureBox6);
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(472, 319);
            this.tabPage2.Text = "Trip";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.buttonOpenTrack);
            this.tabPage3.Controls.Add(this.buttonStopTrack);
            this.tabPage3.Controls.Add(this.radioButton1);
            this.tabPage3.Controls.Add(this.radioButton2);
            this.tabPage3.Controls.Add(this.checkBoxShow);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.textBoxTarget);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Controls.Add(this.pictureBox10);
            this.tabPage3.Controls.Add(this.pictureBox8);
            this.tabPage3.Controls.Add(this.pictureBox9);
            this.tabPage3.Location = new System.Drawing.Point(4, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(472, 319);
            this.tabPage3.Text = "Track";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.buttonOpenPOI);
            this.tabPage4.Controls.Add(this.comboBoxIndex);
            this.tabPage4.Controls.Add(this.pictureBox1);
            this.tabPage4.Controls.Add(this.pictureBox2);
            this.tabPage4.Controls.Add(this.pictureBox3);
            this.tabPage4.Controls.Add(this.pictureBox4);
            this.tabPage4.Controls.Add(this.butPOIStart);
            this.tabPage4.Controls.Add(this.butPOIStop);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.labelPoiLat);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.labelPoiLon);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.labelDis);
            this.tabPage4.Controls.Add(this.panel5);
            this.tabPage4.Controls.Add(this.pictureBox13);
            this.tabPage4.Controls.Add(this.pictureBox11);
            this.tabPage4.Controls.Add(this.pictureBox12);
            this.tabPage4.Location = new System.Drawing.Point(4, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(472, 319);
            this.tabPage4.Text = "POI";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.labelCHSV1);
            this.tabPage5.Controls.Add(this.labelCH1);
            this.tabPage5.Controls.Add(this.labelCH1CNO);
            this.tabPage5.Controls.Add(this.labelCHSV2);
            this.tabPage5.Controls.Add(this.labelCH2);
            this.tabPage5.Controls.Add(this.labelCH2CNO);
            this.tabPage5.Controls.Add(this.labelCHSV3);
            this.tabPage5.Controls.Add(this.labelCH3);
            this.tabPage5.Controls.Add(this.labelCH3CNO);
            this.tabPage5.Controls.Add(this.labelCHSV4);
            this.tabPage5.Controls.Add(this.labelCH4);
            this.tabPage5.Controls.Add(this.labelCH4CNO);
            this.tabPage5.Controls.Add(this.labelCHSV5);
            this.tabPage5.Controls.Add(this.labelCH5);
            this.tabPage5.Controls.Add(this.labelCH5CNO);
            this.tabPage5.Controls.Add(this.labelCHSV6);
            this.tabPage5.Controls.Add(this.labelCH6);
            this.tabPage5.Controls.Add(this.labelCH6CNO);
            this.tabPage5.Controls.Add(this.labelCHSV7);
            this.tabPage5.Controls.Add(this.labelCH7);
            this.tabPage5.Controls.Add(this.labelCH7CNO);
            this.tabPage5.Controls.Add(this.labelCHSV8);
            this.tabPage5.Controls.Add(this.labelCH8);
            this.tabPage5.Controls.Add(this.labelCH8CNO);
            this.tabPage5.Controls.Add(this.labelCHSV9);
            this.tabPage5.Controls.Add(this.labelCH9);
            this.tabPage5.Controls.Add(this.labelCH9CNO);
            this.tabPage5.Controls.Add(this.labelCHSV10);
            this.tabPage5.Controls.Add(this.labelCH10);
            this.tabPage5.Controls.Add(this.labelCH10CNO);
            this.tabPage5.Controls.Add(this.labelCHSV11);
            this.tabPage5.Controls.Add(this.labelCH11);
            this.tabPage5.Controls.Add(this.labelCH11CNO);
            this.tabPage5.Controls.Add(this.labelCHSV12);
            this.tabPage5.Controls.Add(this.labelCH12);
            this.tabPage5.Controls.Add(this.labelCH12CNO);
            this.tabPage5.Controls.Add(this.pictureBox16);
            this.tabPage5.Controls.Add(this.pictureBox14);
            this.tabPage5.Controls.Add(this.pictureBox15);
            this.tabPage5.Location = new System.Drawing.Point(4, 4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(472, 319);
            this.tabPage5.Text = "Satellites";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.buttonOpenRecord);
            this.tabPage6.Controls.Add(this.label21);
            this.tabPage6.Controls.Add(this.textBoxMyMode);
            this.tabPage6.Controls.Add(this.label22);
            this.tabPage6.Controls.Add(this.textBoxMyTotalTrip);
            this.tabPage6.Controls.Add(this.label23);
            this.tabPage6.Controls.Add(this.textBoxMyAVGSpeed);
            this.tabPage6.Controls.Add(this.label24);
            this.tabPage6.Controls.Add(this.textBoxMyTripTime);
            this.tabPage6.Controls.Add(this.label25);
            this.tabPage6.Controls.Add(this.textBoxMyMaxSpeed);
            this.tabPage6.Controls.Add(this.label26);
            this.tabPage6.Controls.Add(this.textBoxMyMaxHeigh);
            this.tabPage6.Controls.Add(this.pictureBox19);
            this.tabPage6.Controls.Add(this.pictureBox17);
            this.tabPage6.Controls.Add(this.pictureBox18);
            this.tabPage6.Location = new System.Drawing.Point(4, 4);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(472, 319);
            this.tabPage6.Text = "Record";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.label27);
            this.tabPage7.Controls.Add(this.comboBoxModeSelect);
            this.tabPage7.Controls.Add(this.label28);
            this.tabPage7.Controls.Add(this.comboBoxWeightSelect);
            this.tabPage7.Controls.Add(this.pictureBox22);
            this.tabPage7.Controls.Add(this.pictureBox20);
            this.tabPage7.Controls.Add(this.pictureBox21);
            this.tabPage7.Location = new System.Drawing.Point(4, 4);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(472, 319);
            this.tabPage7.Text = "Settings";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.panel6);
            this.tabPage8.Controls.Add(this.pictureBox25);
            this.tabPage8.Location = new System.Drawing.Point(4, 4);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(472, 319);
            this.tabPage8.Text = "End";
            // 
            // labelFix
            // 
            this.labelFix.Location = new System.Drawing.Point(10, 35);
            this.labelFix.Name = "labelFix";
            this.labelFix.Size = new System.Drawing.Size(60, 20);
            this.labelFix.Text = "NO";
            // 
            // GPSInfo
            // 
            this.GPSInfo.Location = new System.Drawing.Point(80, 35);
            this.GPSInfo.Name = "GPSInfo";
            this.GPSInfo.Size = new System.Drawing.Size(170, 20);
            this.GPSInfo.Text = "Waiting for GPS .. ";
            // 
            // pictureBoxRed1
            // 
            this.pictureBoxRed1.Location = new System.Drawing.Point(260, 35);
            this.pictureBoxRed1.Name = "pictureBoxRed1";
            this.pictureBoxRed1.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxRed1.BackColor = System.Drawing.Color.Red;
            // 
            // pictureBoxGreen1
            // 
            this.pictureBoxGreen1.Location = new System.Drawing.Point(260, 35);
            this.pictureBoxGreen1.Name = "pictureBoxGreen1";
            this.pictureBoxGreen1.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxGreen1.BackColor = System.Drawing.Color.Green;
            this.pictureBoxGreen1.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 20);
            this.label1.Text = "Lat";
            // 
            // textBoxLat
            // 
            this.textBoxLat.Location = new System.Drawing.Point(55, 65);
            this.textBoxLat.Name = "textBoxLat";
            this.textBoxLat.Size = new System.Drawing.Size(40, 20);
            // 
            // textBoxLatM
            // 
            this.textBoxLatM.Location = new System.Drawing.Point(100, 65);
            this.textBoxLatM.Name = "textBoxLatM";
            this.textBoxLatM.Size = new System.Drawing.Size(40, 20);
            // 
            // textBoxLatS
            // 
            this.textBoxLatS.Location = new System.Drawing.Point(145, 65);
            this.textBoxLatS.Name = "textBoxLatS";
            this.textBoxLatS.Size = new System.Drawing.Size(80, 20);
            // 
            // labelLat
            // 
            this.labelLat.Location = new System.Drawing.Point(230, 68);
            this.labelLat.Name = "labelLat";
            this.labelLat.Size = new System.Drawing.Size(20, 20);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 20);
            this.label2.Text = "Lon";
            // 
            // textBoxLon
            // 
            this.textBoxLon.Location = new System.Drawing.Point(55, 93);
            this.textBoxLon.Name = "textBoxLon";
            this.textBoxLon.Size = new System.Drawing.Size(40, 20);
            // 
            // textBoxLonM
            // 
            this.textBoxLonM.Location = new System.Drawing.Point(100, 93);
            this.textBoxLonM.Name = "textBoxLonM";
            this.textBoxLonM.Size = new System.Drawing.Size(40, 20);
            // 
            // textBoxLonS
            // 
            this.textBoxLonS.Location = new System.Drawing.Point(145, 93);
            this.textBoxLonS.Name = "textBoxLonS";
            this.textBoxLonS.Size = new System.Drawing.Size(80, 20);
            // 
            // labelLon
            // 
            this.labelLon.Location = new System.Drawing.Point(230, 96);
            this.labelLon.Name = "labelLon";
            this.labelLon.Size = new System.Drawing.Size(20, 20);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 20);
            this.label3.Text = "Height (m)";
            // 
            // textBoxHeigh
            // 
            this.textBoxHeigh.Location = new System.Drawing.Point(105, 121);
            this.textBoxHeigh.Name = "textBoxHeigh";
            this.textBoxHeigh.Size = new System.Drawing.Size(120, 20);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 20);
            this.label4.Text = "Heading";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(105, 149);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(120, 20);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 180);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 20);
            this.label5.Text = "Speed (km/h)";
            // 
            // textBoxSpeed
            // 
            this.textBoxSpeed.Location = new System.Drawing.Point(105, 177);
            this.textBoxSpeed.Name = "textBoxSpeed";
            this.textBoxSpeed.Size = new System.Drawing.Size(120, 20);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 208);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 20);
            this.label6.Text = "Time";
            // 
            // textBoxTime
            // 
            this.textBoxTime.Location = new System.Drawing.Point(105, 205);
            this.textBoxTime.Name = "textBoxTime";
            this.textBoxTime.Size = new System.Drawing.Size(120, 20);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 236);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 20);
            this.label7.Text = "Date";
            // 
            // textBoxDate
            // 
            this.textBoxDate.Location = new System.Drawing.Point(105, 233);
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.Size = new System.Drawing.Size(120, 20);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 264);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 20);
            this.label8.Text = "HDOP";
            // 
            // textBoxHDOP
            // 
            this.textBoxHDOP.Location = new System.Drawing.Point(105, 261);
            this.textBoxHDOP.Name = "textBoxHDOP";
            this.textBoxHDOP.Size = new System.Drawing.Size(120, 20);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(300, 65);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(130, 130);
            this.panel1.BackColor = System.Drawing.Color.DarkSlateGray;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // pictureBoxS0
            // 
            this.pictureBoxS0.Location = new System.Drawing.Point(216, 283);
            this.pictureBoxS0.Name = "pictureBoxS0";
            this.pictureBoxS0.Size = new System.Drawing.Size(40, 30);
            this.pictureBoxS0.BackColor = System.Drawing.Color.Firebrick;
            this.pictureBoxS0.Click += new System.EventHandler(this.pictureBoxS0_Click);
            // 
            // pictureBoxR0
            // 
            this.pictureBoxR0.Location = new System.Drawing.Point(422, 283);
            this.pictureBoxR0.Name = "pictureBoxR0";
            this.pictureBoxR0.Size = new System.Drawing.Size(40, 30);
            this.pictureBoxR0.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBoxR0.Click += new System.EventHandler(this.pictureBoxR0_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(10, 35);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(80, 25);
            this.buttonStart.Text = "Start";
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(100, 35);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(80, 25);
            this.buttonStop.Text = "Stop";
            this.buttonStop.Enabled = false;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click_1);
            // 
            // checkBoxLog
            // 
            this.checkBoxLog.Location = new System.Drawing.Point(190, 37);
            this.checkBoxLog.Name = "checkBoxLog";
            this.checkBoxLog.Size = new System.Drawing.Size(80, 20);
            this.checkBoxLog.Text = "Log";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(10, 70);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 25);
            this.button3.Text = "Mark POI";
            this.button3.Enabled = false;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // comboBoxType
            // 
            this.comboBoxType.Location = new System.Drawing.Point(100, 72);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(100, 21);
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Items.AddRange(new object[] {
            "Entrance",
            "Unknown",
            "Reward",
            "Sign"});
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            // 
            // pictureBoxA
            // 
            this.pictureBoxA.Location = new System.Drawing.Point(210, 72);
            this.pictureBoxA.Name = "pictureBoxA";
            this.pictureBoxA.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxA.BackColor = System.Drawing.Color.Red;
            // 
            // pictureBoxB
            // 
            this.pictureBoxB.Location = new System.Drawing.Point(210, 72);
            this.pictureBoxB.Name = "pictureBoxB";
            this.pictureBoxB.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxB.BackColor = System.Drawing.Color.Orange;
            // 
            // pictureBoxC
            // 
            this.pictureBoxC.Location = new System.Drawing.Point(210, 72);
            this.pictureBoxC.Name = "pictureBoxC";
            this.pictureBoxC.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxC.BackColor = System.Drawing.Color.SteelBlue;
            // 
            // pictureBoxD
            // 
            this.pictureBoxD.Location = new System.Drawing.Point(210, 72);
            this.pictureBoxD.Name = "pictureBoxD";
            this.pictureBoxD.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxD.BackColor = System.Drawing.Color.DimGray;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 113);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 20);
            this.label9.Text = "Trip (m)";
            // 
            // textBoxTrip
            // 
            this.textBoxTrip.Location = new System.Drawing.Point(105, 110);
            this.textBoxTrip.Name = "textBoxTrip";
            this.textBoxTrip.Size = new System.Drawing.Size(100, 20);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 141);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 20);
            this.label12.Text = "Average (km/h)";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(105, 138);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 20);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 169);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 20);
            this.label14.Text = "Time (min)";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(105, 166);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(100, 20);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 197);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 20);
            this.label15.Text = "Calorie (Cal)";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(105, 194);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(100, 20);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 225);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 20);
            this.label16.Text = "POI";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(105, 222);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(10, 283);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(40, 30);
            this.pictureBox7.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox7.Click += new System.EventHandler(this.pictureBox7_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(216, 283);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(40, 30);
            this.pictureBox5.BackColor = System.Drawing.Color.Firebrick;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(422, 283);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(40, 30);
            this.pictureBox6.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox6.Click += new System.EventHandler(this.pictureBox6_Click);
            // 
            // buttonOpenTrack
            // 
            this.buttonOpenTrack.Location = new System.Drawing.Point(10, 35);
            this.buttonOpenTrack.Name = "buttonOpenTrack";
            this.buttonOpenTrack.Size = new System.Drawing.Size(70, 25);
            this.buttonOpenTrack.Text = "Open";
            this.buttonOpenTrack.Click += new System.EventHandler(this.buttonOpenTrack_Click);
            // 
            // buttonStopTrack
            // 
            this.buttonStopTrack.Location = new System.Drawing.Point(85, 35);
            this.buttonStopTrack.Name = "buttonStopTrack";
            this.buttonStopTrack.Size = new System.Drawing.Size(60, 25);
            this.buttonStopTrack.Text = "Stop";
            this.buttonStopTrack.Enabled = false;
            this.buttonStopTrack.Click += new System.EventHandler(this.buttonStopTrack_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(10, 70);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(140, 20);
            this.radioButton1.Text = "Straight to start";
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(10, 95);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(140, 20);
            this.radioButton2.Text = "Follow the track";
            this.radioButton2.Checked = true;
            // 
            // checkBoxShow
            // 
            this.checkBoxShow.Location = new System.Drawing.Point(10, 120);
            this.checkBoxShow.Name = "checkBoxShow";
            this.checkBoxShow.Size = new System.Drawing.Size(140, 20);
            this.checkBoxShow.Text = "Show POI icons";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 150);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(130, 20);
            this.label10.Text = "Distance to target";
            this.label10.Visible = false;
            // 
            // textBoxTarget
            // 
            this.textBoxTarget.Location = new System.Drawing.Point(10, 170);
            this.textBoxTarget.Name = "textBoxTarget";
            this.textBoxTarget.Size = new System.Drawing.Size(100, 20);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(115, 173);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(30, 20);
            this.label11.Text = "m";
            this.label11.Visible = false;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(155, 170);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(130, 20);
            this.label13.Text = "Direction";
            this.label13.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(155, 35);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(130, 130);
            this.panel3.BackColor = System.Drawing.Color.DarkSlateGray;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint_1);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(295, 180);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(140, 20);
            this.label18.Text = "Map";
            this.label18.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(295, 35);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(140, 140);
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint_1);
            // 
            // pictureBox10
            // 
            this.pictureBox10.Location = new System.Drawing.Point(10, 283);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(40, 30);
            this.pictureBox10.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox10.Click += new System.EventHandler(this.pictureBox10_Click);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(216, 283);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(40, 30);
            this.pictureBox8.BackColor = System.Drawing.Color.Firebrick;
            this.pictureBox8.Click += new System.EventHandler(this.pictureBox8_Click);
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(422, 283);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(40, 30);
            this.pictureBox9.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox9.Click += new System.EventHandler(this.pictureBox9_Click);
            // 
            // buttonOpenPOI
            // 
            this.buttonOpenPOI.Location = new System.Drawing.Point(10, 35);
            this.buttonOpenPOI.Name = "buttonOpenPOI";
            this.buttonOpenPOI.Size = new System.Drawing.Size(70, 25);
            this.buttonOpenPOI.Text = "Open";
            this.buttonOpenPOI.Click += new System.EventHandler(this.buttonOpenPOI_Click);
            // 
            // comboBoxIndex
            // 
            this.comboBoxIndex.Location = new System.Drawing.Point(90, 37);
            this.comboBoxIndex.Name = "comboBoxIndex";
            this.comboBoxIndex.Size = new System.Drawing.Size(60, 21);
            this.comboBoxIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIndex.Visible = false;
            this.comboBoxIndex.SelectedIndexChanged += new System.EventHandler(this.comboBoxIndex_SelectedIndexChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(160, 37);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.BackColor = System.Drawing.Color.Red;
            this.pictureBox1.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(160, 37);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.BackColor = System.Drawing.Color.Orange;
            this.pictureBox2.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(160, 37);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox3.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(160, 37);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox4.Visible = false;
            // 
            // butPOIStart
            // 
            this.butPOIStart.Location = new System.Drawing.Point(10, 70);
            this.butPOIStart.Name = "butPOIStart";
            this.butPOIStart.Size = new System.Drawing.Size(70, 25);
            this.butPOIStart.Text = "Start";
            this.butPOIStart.Visible = false;
            this.butPOIStart.Click += new System.EventHandler(this.butPOIStart_Click);
            // 
            // butPOIStop
            // 
            this.butPOIStop.Location = new System.Drawing.Point(90, 70);
            this.butPOIStop.Name = "butPOIStop";
            this.butPOIStop.Size = new System.Drawing.Size(70, 25);
            this.butPOIStop.Text = "Stop";
            this.butPOIStop.Visible = false;
            this.butPOIStop.Click += new System.EventHandler(this.butPOIStop_Click);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 110);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 20);
            this.label17.Text = "Lat";
            // 
            // labelPoiLat
            // 
            this.labelPoiLat.Location = new System.Drawing.Point(75, 110);
            this.labelPoiLat.Name = "labelPoiLat";
            this.labelPoiLat.Size = new System.Drawing.Size(120, 20);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 138);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 20);
            this.label19.Text = "Lon";
            // 
            // labelPoiLon
            // 
            this.labelPoiLon.Location = new System.Drawing.Point(75, 138);
            this.labelPoiLon.Name = "labelPoiLon";
            this.labelPoiLon.Size = new System.Drawing.Size(120, 20);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 166);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(60, 20);
            this.label20.Text = "Distance";
            // 
            // labelDis
            // 
            this.labelDis.Location = new System.Drawing.Point(75, 166);
            this.labelDis.Name = "labelDis";
            this.labelDis.Size = new System.Drawing.Size(120, 20);
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(300, 35);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(135, 135);
            this.panel5.BackColor = System.Drawing.Color.DarkSlateGray;
            this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
            // 
            // pictureBox13
            // 
            this.pictureBox13.Location = new System.Drawing.Point(10, 283);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(40, 30);
            this.pictureBox13.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox13.Click += new System.EventHandler(this.pictureBox13_Click);
            // 
            // pictureBox11
            // 
            this.pictureBox11.Location = new System.Drawing.Point(216, 283);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(40, 30);
            this.pictureBox11.BackColor = System.Drawing.Color.Firebrick;
            this.pictureBox11.Click += new System.EventHandler(this.pictureBox11_Click);
            // 
            // pictureBox12
            // 
            this.pictureBox12.Location = new System.Drawing.Point(422, 283);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(40, 30);
            this.pictureBox12.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox12.Click += new System.EventHandler(this.pictureBox12_Click);
            // 
            // labelCHSV1
            // 
            this.labelCHSV1.Location = new System.Drawing.Point(10, 35);
            this.labelCHSV1.Name = "labelCHSV1";
            this.labelCHSV1.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCH1
            // 
            this.labelCH1.Location = new System.Drawing.Point(45, 35);
            this.labelCH1.Name = "labelCH1";
            this.labelCH1.Size = new System.Drawing.Size(0, 20);
            this.labelCH1.BackColor = System.Drawing.Color.Blue;
            // 
            // labelCH1CNO
            // 
            this.labelCH1CNO.Location = new System.Drawing.Point(150, 35);
            this.labelCH1CNO.Name = "labelCH1CNO";
            this.labelCH1CNO.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCHSV2
            // 
            this.labelCHSV2.Location = new System.Drawing.Point(10, 70);
            this.labelCHSV2.Name = "labelCHSV2";
            this.labelCHSV2.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCH2
            // 
            this.labelCH2.Location = new System.Drawing.Point(45, 70);
            this.labelCH2.Name = "labelCH2";
            this.labelCH2.Size = new System.Drawing.Size(0, 20);
            this.labelCH2.BackColor = System.Drawing.Color.Blue;
            // 
            // labelCH2CNO
            // 
            this.labelCH2CNO.Location = new System.Drawing.Point(150, 70);
            this.labelCH2CNO.Name = "labelCH2CNO";
            this.labelCH2CNO.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCHSV3
            // 
            this.labelCHSV3.Location = new System.Drawing.Point(10, 105);
            this.labelCHSV3.Name = "labelCHSV3";
            this.labelCHSV3.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCH3
            // 
            this.labelCH3.Location = new System.Drawing.Point(45, 105);
            this.labelCH3.Name = "labelCH3";
            this.labelCH3.Size = new System.Drawing.Size(0, 20);
            this.labelCH3.BackColor = System.Drawing.Color.Blue;
            // 
            // labelCH3CNO
            // 
            this.labelCH3CNO.Location = new System.Drawing.Point(150, 105);
            this.labelCH3CNO.Name = "labelCH3CNO";
            this.labelCH3CNO.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCHSV4
            // 
            this.labelCHSV4.Location = new System.Drawing.Point(10, 140);
            this.labelCHSV4.Name = "labelCHSV4";
            this.labelCHSV4.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCH4
            // 
            this.labelCH4.Location = new System.Drawing.Point(45, 140);
            this.labelCH4.Name = "labelCH4";
            this.labelCH4.Size = new System.Drawing.Size(0, 20);
            this.labelCH4.BackColor = System.Drawing.Color.Blue;
            // 
            // labelCH4CNO
            // 
            this.labelCH4CNO.Location = new System.Drawing.Point(150, 140);
            this.labelCH4CNO.Name = "labelCH4CNO";
            this.labelCH4CNO.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCHSV5
            // 
            this.labelCHSV5.Location = new System.Drawing.Point(10, 175);
            this.labelCHSV5.Name = "labelCHSV5";
            this.labelCHSV5.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCH5
            // 
            this.labelCH5.Location = new System.Drawing.Point(45, 175);
            this.labelCH5.Name = "labelCH5";
            this.labelCH5.Size = new System.Drawing.Size(0, 20);
            this.labelCH5.BackColor = System.Drawing.Color.Blue;
            // 
            // labelCH5CNO
            // 
            this.labelCH5CNO.Location = new System.Drawing.Point(150, 175);
            this.labelCH5CNO.Name = "labelCH5CNO";
            this.labelCH5CNO.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCHSV6
            // 
            this.labelCHSV6.Location = new System.Drawing.Point(10, 210);
            this.labelCHSV6.Name = "labelCHSV6";
            this.labelCHSV6.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCH6
            // 
            this.labelCH6.Location = new System.Drawing.Point(45, 210);
            this.labelCH6.Name = "labelCH6";
            this.labelCH6.Size = new System.Drawing.Size(0, 20);
            this.labelCH6.BackColor = System.Drawing.Color.Blue;
            // 
            // labelCH6CNO
            // 
            this.labelCH6CNO.Location = new System.Drawing.Point(150, 210);
            this.labelCH6CNO.Name = "labelCH6CNO";
            this.labelCH6CNO.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCHSV7
            // 
            this.labelCHSV7.Location = new System.Drawing.Point(240, 35);
            this.labelCHSV7.Name = "labelCHSV7";
            this.labelCHSV7.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCH7
            // 
            this.labelCH7.Location = new System.Drawing.Point(275, 35);
            this.labelCH7.Name = "labelCH7";
            this.labelCH7.Size = new System.Drawing.Size(0, 20);
            this.labelCH7.BackColor = System.Drawing.Color.Blue;
            // 
            // labelCH7CNO
            // 
            this.labelCH7CNO.Location = new System.Drawing.Point(380, 35);
            this.labelCH7CNO.Name = "labelCH7CNO";
            this.labelCH7CNO.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCHSV8
            // 
            this.labelCHSV8.Location = new System.Drawing.Point(240, 70);
            this.labelCHSV8.Name = "labelCHSV8";
            this.labelCHSV8.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCH8
            // 
            this.labelCH8.Location = new System.Drawing.Point(275, 70);
            this.labelCH8.Name = "labelCH8";
            this.labelCH8.Size = new System.Drawing.Size(0, 20);
            this.labelCH8.BackColor = System.Drawing.Color.Blue;
            // 
            // labelCH8CNO
            // 
            this.labelCH8CNO.Location = new System.Drawing.Point(380, 70);
            this.labelCH8CNO.Name = "labelCH8CNO";
            this.labelCH8CNO.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCHSV9
            // 
            this.labelCHSV9.Location = new System.Drawing.Point(240, 105);
            this.labelCHSV9.Name = "labelCHSV9";
            this.labelCHSV9.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCH9
            // 
            this.labelCH9.Location = new System.Drawing.Point(275, 105);
            this.labelCH9.Name = "labelCH9";
            this.labelCH9.Size = new System.Drawing.Size(0, 20);
            this.labelCH9.BackColor = System.Drawing.Color.Blue;
            // 
            // labelCH9CNO
            // 
            this.labelCH9CNO.Location = new System.Drawing.Point(380, 105);
            this.labelCH9CNO.Name = "labelCH9CNO";
            this.labelCH9CNO.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCHSV10
            // 
            this.labelCHSV10.Location = new System.Drawing.Point(240, 140);
            this.labelCHSV10.Name = "labelCHSV10";
            this.labelCHSV10.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCH10
            // 
            this.labelCH10.Location = new System.Drawing.Point(275, 140);
            this.labelCH10.Name = "labelCH10";
            this.labelCH10.Size = new System.Drawing.Size(0, 20);
            this.labelCH10.BackColor = System.Drawing.Color.Blue;
            // 
            // labelCH10CNO
            // 
            this.labelCH10CNO.Location = new System.Drawing.Point(380, 140);
            this.labelCH10CNO.Name = "labelCH10CNO";
            this.labelCH10CNO.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCHSV11
            // 
            this.labelCHSV11.Location = new System.Drawing.Point(240, 175);
            this.labelCHSV11.Name = "labelCHSV11";
            this.labelCHSV11.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCH11
            // 
            this.labelCH11.Location = new System.Drawing.Point(275, 175);
            this.labelCH11.Name = "labelCH11";
            this.labelCH11.Size = new System.Drawing.Size(0, 20);
            this.labelCH11.BackColor = System.Drawing.Color.Blue;
            // 
            // labelCH11CNO
            // 
            this.labelCH11CNO.Location = new System.Drawing.Point(380, 175);
            this.labelCH11CNO.Name = "labelCH11CNO";
            this.labelCH11CNO.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCHSV12
            // 
            this.labelCHSV12.Location = new System.Drawing.Point(240, 210);
            this.labelCHSV12.Name = "labelCHSV12";
            this.labelCHSV12.Size = new System.Drawing.Size(30, 20);
            // 
            // labelCH12
            // 
            this.labelCH12.Location = new System.Drawing.Point(275, 210);
            this.labelCH12.Name = "labelCH12";
            this.labelCH12.Size = new System.Drawing.Size(0, 20);
            this.labelCH12.BackColor = System.Drawing.Color.Blue;
            // 
            // labelCH12CNO
            // 
            this.labelCH12CNO.Location = new System.Drawing.Point(380, 210);
            this.labelCH12CNO.Name = "labelCH12CNO";
            this.labelCH12CNO.Size = new System.Drawing.Size(30, 20);
            // 
            // pictureBox16
            // 
            this.pictureBox16.Location = new System.Drawing.Point(10, 283);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(40, 30);
            this.pictureBox16.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox16.Click += new System.EventHandler(this.pictureBox16_Click);
            // 
            // pictureBox14
            // 
            this.pictureBox14.Location = new System.Drawing.Point(216, 283);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(40, 30);
            this.pictureBox14.BackColor = System.Drawing.Color.Firebrick;
            this.pictureBox14.Click += new System.EventHandler(this.pictureBox14_Click);
            // 
            // pictureBox15
            // 
            this.pictureBox15.Location = new System.Drawing.Point(422, 283);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(40, 30);
            this.pictureBox15.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox15.Click += new System.EventHandler(this.pictureBox15_Click);
            // 
            // buttonOpenRecord
            // 
            this.buttonOpenRecord.Location = new System.Drawing.Point(10, 35);
            this.buttonOpenRecord.Name = "buttonOpenRecord";
            this.buttonOpenRecord.Size = new System.Drawing.Size(70, 25);
            this.buttonOpenRecord.Text = "Open";
            this.buttonOpenRecord.Click += new System.EventHandler(this.buttonOpenRecord_Click);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(10, 73);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(110, 20);
            this.label21.Text = "Mode";
            // 
            // textBoxMyMode
            // 
            this.textBoxMyMode.Location = new System.Drawing.Point(125, 70);
            this.textBoxMyMode.Name = "textBoxMyMode";
            this.textBoxMyMode.Size = new System.Drawing.Size(100, 20);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(10, 101);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(110, 20);
            this.label22.Text = "Trip (m)";
            // 
            // textBoxMyTotalTrip
            // 
            this.textBoxMyTotalTrip.Location = new System.Drawing.Point(125, 98);
            this.textBoxMyTotalTrip.Name = "textBoxMyTotalTrip";
            this.textBoxMyTotalTrip.Size = new System.Drawing.Size(100, 20);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(10, 129);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(110, 20);
            this.label23.Text = "Average (km/h)";
            // 
            // textBoxMyAVGSpeed
            // 
            this.textBoxMyAVGSpeed.Location = new System.Drawing.Point(125, 126);
            this.textBoxMyAVGSpeed.Name = "textBoxMyAVGSpeed";
            this.textBoxMyAVGSpeed.Size = new System.Drawing.Size(100, 20);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(10, 157);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(110, 20);
            this.label24.Text = "Time (min)";
            // 
            // textBoxMyTripTime
            // 
            this.textBoxMyTripTime.Location = new System.Drawing.Point(125, 154);
            this.textBoxMyTripTime.Name = "textBoxMyTripTime";
            this.textBoxMyTripTime.Size = new System.Drawing.Size(100, 20);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(10, 185);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(110, 20);
            this.label25.Text = "Top speed (km/h)";
            // 
            // textBoxMyMaxSpeed
            // 
            this.textBoxMyMaxSpeed.Location = new System.Drawing.Point(125, 182);
            this.textBoxMyMaxSpeed.Name = "textBoxMyMaxSpeed";
            this.textBoxMyMaxSpeed.Size = new System.Drawing.Size(100, 20);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 213);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(110, 20);
            this.label26.Text = "Top height (m)";
            // 
            // textBoxMyMaxHeigh
            // 
            this.textBoxMyMaxHeigh.Location = new System.Drawing.Point(125, 210);
            this.textBoxMyMaxHeigh.Name = "textBoxMyMaxHeigh";
            this.textBoxMyMaxHeigh.Size = new System.Drawing.Size(100, 20);
            // 
            // pictureBox19
            // 
            this.pictureBox19.Location = new System.Drawing.Point(10, 283);
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.Size = new System.Drawing.Size(40, 30);
            this.pictureBox19.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox19.Click += new System.EventHandler(this.pictureBox19_Click);
            // 
            // pictureBox17
            // 
            this.pictureBox17.Location = new System.Drawing.Point(216, 283);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(40, 30);
            this.pictureBox17.BackColor = System.Drawing.Color.Firebrick;
            this.pictureBox17.Click += new System.EventHandler(this.pictureBox17_Click);
            // 
            // pictureBox18
            // 
            this.pictureBox18.Location = new System.Drawing.Point(422, 283);
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.Size = new System.Drawing.Size(40, 30);
            this.pictureBox18.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox18.Click += new System.EventHandler(this.pictureBox18_Click);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(10, 38);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(90, 20);
            this.label27.Text = "Mode";
            // 
            // comboBoxModeSelect
            // 
            this.comboBoxModeSelect.Location = new System.Drawing.Point(105, 35);
            this.comboBoxModeSelect.Name = "comboBoxModeSelect";
            this.comboBoxModeSelect.Size = new System.Drawing.Size(100, 21);
            this.comboBoxModeSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModeSelect.Items.AddRange(new object[] {
            "Walk",
            "Run",
            "Bike",
            "Car"});
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(10, 73);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(90, 20);
            this.label28.Text = "Weight (kg)";
            // 
            // comboBoxWeightSelect
            // 
            this.comboBoxWeightSelect.Location = new System.Drawing.Point(105, 70);
            this.comboBoxWeightSelect.Name = "comboBoxWeightSelect";
            this.comboBoxWeightSelect.Size = new System.Drawing.Size(100, 21);
            this.comboBoxWeightSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeightSelect.Items.AddRange(new object[] {
            "5",
            "15",
            "25",
            "35",
            "45",
            "55",
            "65",
            "75",
            "85",
            "95",
            "105",
            "115",
            "125",
            "135",
            "145"});
            // 
            // pictureBox22
            // 
            this.pictureBox22.Location = new System.Drawing.Point(10, 283);
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.Size = new System.Drawing.Size(40, 30);
            this.pictureBox22.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox22.Click += new System.EventHandler(this.pictureBox22_Click);
            // 
            // pictureBox20
            // 
            this.pictureBox20.Location = new System.Drawing.Point(216, 283);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(40, 30);
            this.pictureBox20.BackColor = System.Drawing.Color.Firebrick;
            this.pictureBox20.Click += new System.EventHandler(this.pictureBox20_Click);
            // 
            // pictureBox21
            // 
            this.pictureBox21.Location = new System.Drawing.Point(422, 283);
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.Size = new System.Drawing.Size(40, 30);
            this.pictureBox21.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox21.Click += new System.EventHandler(this.pictureBox21_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(170, 90);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 30);
            this.button1.Text = "Close";
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.button1);
            this.panel6.Location = new System.Drawing.Point(10, 35);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(450, 220);
            this.panel6.Paint += new System.Windows.Forms.PaintEventHandler(this.panel6_Paint);
            // 
            // pictureBox25
            // 
            this.pictureBox25.Location = new System.Drawing.Point(10, 283);
            this.pictureBox25.Name = "pictureBox25";
            this.pictureBox25.Size = new System.Drawing.Size(40, 30);
            this.pictureBox25.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox25.Click += new System.EventHandler(this.pictureBox25_Click);
            // 
            // timerProcess
            // 
            this.timerProcess.Interval = 1000;
            this.timerProcess.Tick += new System.EventHandler(this.timerProcess_Tick_1);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(480, 345);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "CymeNex";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.Closed += new System.EventHandler(this.Form1_Closed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Label labelFix;
        private System.Windows.Forms.Label GPSInfo;
        private System.Windows.Forms.PictureBox pictureBoxRed1;
        private System.Windows.Forms.PictureBox pictureBoxGreen1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxLat;
        private System.Windows.Forms.TextBox textBoxLatM;
        private System.Windows.Forms.TextBox textBoxLatS;
        private System.Windows.Forms.Label labelLat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxLon;
        private System.Windows.Forms.TextBox textBoxLonM;
        private System.Windows.Forms.TextBox textBoxLonS;
        private System.Windows.Forms.Label labelLon;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxHeigh;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxSpeed;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxHDOP;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBoxS0;
        private System.Windows.Forms.PictureBox pictureBoxR0;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.CheckBox checkBoxLog;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.PictureBox pictureBoxA;
        private System.Windows.Forms.PictureBox pictureBoxB;
        private System.Windows.Forms.PictureBox pictureBoxC;
        private System.Windows.Forms.PictureBox pictureBoxD;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxTrip;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Button buttonOpenTrack;
        private System.Windows.Forms.Button buttonStopTrack;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.CheckBox checkBoxShow;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxTarget;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Button buttonOpenPOI;
        private System.Windows.Forms.ComboBox comboBoxIndex;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Button butPOIStart;
        private System.Windows.Forms.Button butPOIStop;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label labelPoiLat;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label labelPoiLon;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label labelDis;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.Label labelCHSV1;
        private System.Windows.Forms.Label labelCH1;
        private System.Windows.Forms.Label labelCH1CNO;
        private System.Windows.Forms.Label labelCHSV2;
        private System.Windows.Forms.Label labelCH2;
        private System.Windows.Forms.Label labelCH2CNO;
        private System.Windows.Forms.Label labelCHSV3;
        private System.Windows.Forms.Label labelCH3;
        private System.Windows.Forms.Label labelCH3CNO;
        private System.Windows.Forms.Label labelCHSV4;
        private System.Windows.Forms.Label labelCH4;
        private System.Windows.Forms.Label labelCH4CNO;
        private System.Windows.Forms.Label labelCHSV5;
        private System.Windows.Forms.Label labelCH5;
        private System.Windows.Forms.Label labelCH5CNO;
        private System.Windows.Forms.Label labelCHSV6;
        private System.Windows.Forms.Label labelCH6;
        private System.Windows.Forms.Label labelCH6CNO;
        private System.Windows.Forms.Label labelCHSV7;
        private System.Windows.Forms.Label labelCH7;
        private System.Windows.Forms.Label labelCH7CNO;
        private System.Windows.Forms.Label labelCHSV8;
        private System.Windows.Forms.Label labelCH8;
        private System.Windows.Forms.Label labelCH8CNO;
        private System.Windows.Forms.Label labelCHSV9;
        private System.Windows.Forms.Label labelCH9;
        private System.Windows.Forms.Label labelCH9CNO;
        private System.Windows.Forms.Label labelCHSV10;
        private System.Windows.Forms.Label labelCH10;
        private System.Windows.Forms.Label labelCH10CNO;
        private System.Windows.Forms.Label labelCHSV11;
        private System.Windows.Forms.Label labelCH11;
        private System.Windows.Forms.Label labelCH11CNO;
        private System.Windows.Forms.Label labelCHSV12;
        private System.Windows.Forms.Label labelCH12;
        private System.Windows.Forms.Label labelCH12CNO;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.Button buttonOpenRecord;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBoxMyMode;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBoxMyTotalTrip;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBoxMyAVGSpeed;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBoxMyTripTime;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBoxMyMaxSpeed;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBoxMyMaxHeigh;
        private System.Windows.Forms.PictureBox pictureBox19;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.PictureBox pictureBox18;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox comboBoxModeSelect;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox comboBoxWeightSelect;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.PictureBox pictureBox21;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.PictureBox pictureBox25;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Timer timerProcess;
    }
}
