namespace com.rensaro
{
    partial class TonemapWindow2
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.canvas1 = new com.rensaro.controls.canvas.Canvas();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton4 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.customScrollbar1 = new com.rensaro.controls.scroll.CustomScrollbar();
            this.panelin = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonNavigator2 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.kryptonPage1 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.histogramGraph1 = new com.rensaro.controls.histogram.HistogramGraph();
            this.kryptonPage3 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.histogramGraph2 = new com.rensaro.controls.histogram.HistogramGraph();
            this.kryptonPage4 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.histogramGraph3 = new com.rensaro.controls.histogram.HistogramGraph();
            this.kryptonPage5 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.histogramGraph4 = new com.rensaro.controls.histogram.HistogramGraph();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonRadioButton1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButton2 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButton3 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.mSlider1 = new com.rensaro.controls.slider.MSlider();
            this.mSlider2 = new com.rensaro.controls.slider.MSlider();
            this.mSlider3 = new com.rensaro.controls.slider.MSlider();
            this.mSlider4 = new com.rensaro.controls.slider.MSlider();
            this.txt1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txt2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txt3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txt4 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonNavigator3 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.kryptonPage6 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.mSlider5 = new com.rensaro.controls.slider.MSlider();
            this.mSlider6 = new com.rensaro.controls.slider.MSlider();
            this.mSlider7 = new com.rensaro.controls.slider.MSlider();
            this.txt5 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txt6 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txt7 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonPage7 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.mSlider8 = new com.rensaro.controls.slider.MSlider();
            this.mSlider9 = new com.rensaro.controls.slider.MSlider();
            this.txt8 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txt9 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonHeaderGroup5 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.SaveParamsComBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.SaveParams = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.RemoveParams = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.removeall = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.SmallRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.MediumRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.LargeRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.kryptonButton7 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton8 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton6 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonHeaderGroup6 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel13 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel14 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel15 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel16 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel17 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel18 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel20 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel21 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel22 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel23 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel24 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel25 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.kryptonGroup2.SuspendLayout();
            this.panelin.SuspendLayout();
            this.kryptonNavigator2.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            this.kryptonHeaderGroup4.SuspendLayout();
            this.kryptonNavigator3.SuspendLayout();
            this.kryptonPage6.SuspendLayout();
            this.kryptonPage7.SuspendLayout();
            this.kryptonHeaderGroup5.SuspendLayout();
            this.kryptonPanel2.SuspendLayout();
            this.kryptonGroup3.SuspendLayout();
            this.kryptonGroup4.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.progressBar1);
            this.kryptonPanel1.Controls.Add(this.pictureBox1);
            this.kryptonPanel1.Controls.Add(this.canvas1);
            this.kryptonPanel1.Controls.Add(this.kryptonGroup1);
            this.kryptonPanel1.Controls.Add(this.kryptonGroup2);
            this.kryptonPanel1.Controls.Add(this.kryptonPanel2);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(1000, 700);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(358, 318);
            this.progressBar1.Maximum = 100;
            this.progressBar1.Minimum = 0;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(200, 20);
            this.progressBar1.TabIndex = 3;
            this.progressBar1.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(358, 318);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 20);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // canvas1
            // 
            this.canvas1.BackColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.canvas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvas1.Location = new System.Drawing.Point(84, 0);
            this.canvas1.Name = "canvas1";
            this.canvas1.Size = new System.Drawing.Size(596, 656);
            this.canvas1.TabIndex = 1;
            this.canvas1.Load += new System.EventHandler(this.canvas1_Load);
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Controls.Add(this.kryptonButton1);
            this.kryptonGroup1.Controls.Add(this.kryptonButton2);
            this.kryptonGroup1.Controls.Add(this.kryptonButton3);
            this.kryptonGroup1.Controls.Add(this.kryptonButton4);
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Size = new System.Drawing.Size(84, 656);
            this.kryptonGroup1.TabIndex = 0;
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Location = new System.Drawing.Point(6, 8);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(72, 30);
            this.kryptonButton1.TabIndex = 0;
            this.kryptonButton1.Text = "Back";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.Location = new System.Drawing.Point(6, 44);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(72, 30);
            this.kryptonButton2.TabIndex = 1;
            this.kryptonButton2.Text = "Forward";
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // kryptonButton3
            // 
            this.kryptonButton3.Location = new System.Drawing.Point(6, 80);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new System.Drawing.Size(72, 30);
            this.kryptonButton3.TabIndex = 2;
            this.kryptonButton3.Text = "Rotate R";
            this.kryptonButton3.Click += new System.EventHandler(this.kryptonButton3_Click);
            // 
            // kryptonButton4
            // 
            this.kryptonButton4.Location = new System.Drawing.Point(6, 116);
            this.kryptonButton4.Name = "kryptonButton4";
            this.kryptonButton4.Size = new System.Drawing.Size(72, 30);
            this.kryptonButton4.TabIndex = 3;
            this.kryptonButton4.Text = "Rotate L";
            this.kryptonButton4.Click += new System.EventHandler(this.kryptonButton4_Click);
            // 
            // kryptonGroup2
            // 
            this.kryptonGroup2.Controls.Add(this.customScrollbar1);
            this.kryptonGroup2.Controls.Add(this.panelin);
            this.kryptonGroup2.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonGroup2.Location = new System.Drawing.Point(680, 0);
            this.kryptonGroup2.Name = "kryptonGroup2";
            this.kryptonGroup2.Size = new System.Drawing.Size(320, 656);
            this.kryptonGroup2.TabIndex = 2;
            // 
            // customScrollbar1
            // 
            // It lies over the right edge of panelin, where the panel's own scroll bar would be.
            this.customScrollbar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.customScrollbar1.Location = new System.Drawing.Point(303, 0);
            this.customScrollbar1.Name = "customScrollbar1";
            this.customScrollbar1.Size = new System.Drawing.Size(17, 656);
            this.customScrollbar1.TabIndex = 1;
            this.customScrollbar1.Scroll += new System.EventHandler(this.customScrollbar1_Scroll);
            this.customScrollbar1.Load += new System.EventHandler(this.customScrollbar1_Load);
            // 
            // panelin
            // 
            this.panelin.AutoScroll = true;
            this.panelin.Controls.Add(this.kryptonNavigator2);
            this.panelin.Controls.Add(this.kryptonHeaderGroup1);
            this.panelin.Controls.Add(this.kryptonHeaderGroup2);
            this.panelin.Controls.Add(this.kryptonHeaderGroup4);
            this.panelin.Controls.Add(this.kryptonHeaderGroup5);
            this.panelin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelin.Location = new System.Drawing.Point(0, 0);
            this.panelin.Name = "panelin";
            this.panelin.Size = new System.Drawing.Size(320, 656);
            this.panelin.TabIndex = 0;
            this.panelin.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panelin_Scroll);
            this.panelin.Paint += new System.Windows.Forms.PaintEventHandler(this.panelin_Paint);
            // 
            // kryptonNavigator2
            // 
            this.kryptonNavigator2.Controls.Add(this.kryptonPage1);
            this.kryptonNavigator2.Controls.Add(this.kryptonPage3);
            this.kryptonNavigator2.Controls.Add(this.kryptonPage4);
            this.kryptonNavigator2.Controls.Add(this.kryptonPage5);
            this.kryptonNavigator2.Location = new System.Drawing.Point(4, 4);
            this.kryptonNavigator2.Name = "kryptonNavigator2";
            this.kryptonNavigator2.Size = new System.Drawing.Size(292, 170);
            this.kryptonNavigator2.TabIndex = 0;
            // 
            // kryptonPage1
            // 
            this.kryptonPage1.Controls.Add(this.histogramGraph1);
            this.kryptonPage1.Name = "kryptonPage1";
            // 
            // histogramGraph1
            // 
            this.histogramGraph1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramGraph1.Name = "histogramGraph1";
            this.histogramGraph1.type = com.rensaro.controls.histogram.HistogramGraph.GetkindHgr.GetRgb;
            // 
            // kryptonPage3
            // 
            this.kryptonPage3.Controls.Add(this.histogramGraph2);
            this.kryptonPage3.Name = "kryptonPage3";
            // 
            // histogramGraph2
            // 
            this.histogramGraph2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramGraph2.Name = "histogramGraph2";
            this.histogramGraph2.type = com.rensaro.controls.histogram.HistogramGraph.GetkindHgr.GetR;
            // 
            // kryptonPage4
            // 
            this.kryptonPage4.Controls.Add(this.histogramGraph3);
            this.kryptonPage4.Name = "kryptonPage4";
            // 
            // histogramGraph3
            // 
            this.histogramGraph3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramGraph3.Name = "histogramGraph3";
            this.histogramGraph3.type = com.rensaro.controls.histogram.HistogramGraph.GetkindHgr.GetG;
            // 
            // kryptonPage5
            // 
            this.kryptonPage5.Controls.Add(this.histogramGraph4);
            this.kryptonPage5.Name = "kryptonPage5";
            // 
            // histogramGraph4
            // 
            this.histogramGraph4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramGraph4.Name = "histogramGraph4";
            this.histogramGraph4.type = com.rensaro.controls.histogram.HistogramGraph.GetkindHgr.GetB;
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(4, 180);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButton1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButton2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButton3);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(292, 110);
            this.kryptonHeaderGroup1.TabIndex = 1;
            this.kryptonHeaderGroup1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.kryptonHeaderGroup1_MouseClick);
            // 
            // kryptonRadioButton1
            // 
            this.kryptonRadioButton1.Location = new System.Drawing.Point(10, 6);
            this.kryptonRadioButton1.Name = "kryptonRadioButton1";
            this.kryptonRadioButton1.TabIndex = 0;
            this.kryptonRadioButton1.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // kryptonRadioButton2
            // 
            this.kryptonRadioButton2.Location = new System.Drawing.Point(10, 30);
            this.kryptonRadioButton2.Name = "kryptonRadioButton2";
            this.kryptonRadioButton2.TabIndex = 1;
            this.kryptonRadioButton2.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // kryptonRadioButton3
            // 
            this.kryptonRadioButton3.Location = new System.Drawing.Point(10, 54);
            this.kryptonRadioButton3.Name = "kryptonRadioButton3";
            this.kryptonRadioButton3.TabIndex = 2;
            this.kryptonRadioButton3.CheckedChanged += new System.EventHandler(this.methodRadioButton_CheckedChanged);
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(4, 296);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.mSlider1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.txt1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.mSlider2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.txt2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.mSlider3);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.txt3);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.mSlider4);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.txt4);
            this.kryptonHeaderGroup2.Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonHeaderGroup2_Panel_Paint);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(292, 160);
            this.kryptonHeaderGroup2.TabIndex = 2;
            this.kryptonHeaderGroup2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.kryptonHeaderGroup2_MouseClick);
            this.kryptonHeaderGroup2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.kryptonHeaderGroup2_MouseDoubleClick);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(6, 10);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Text = "Strength";
            // 
            // mSlider1
            // 
            this.mSlider1.Location = new System.Drawing.Point(80, 8);
            this.mSlider1.Max = 100;
            this.mSlider1.Min = 0;
            this.mSlider1.Name = "mSlider1";
            this.mSlider1.Size = new System.Drawing.Size(150, 20);
            this.mSlider1.TabIndex = 0;
            this.mSlider1.ValueChanged += new System.EventHandler(this.slider_ValueChanged);
            this.mSlider1.SliderMouseUp += new System.EventHandler(this.toneSlider_SliderMouseUp);
            // 
            // txt1
            // 
            this.txt1.Location = new System.Drawing.Point(236, 8);
            this.txt1.Name = "txt1";
            this.txt1.Size = new System.Drawing.Size(44, 20);
            this.txt1.TabIndex = 1;
            this.txt1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(6, 40);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Text = "Brightness";
            // 
            // mSlider2
            // 
            this.mSlider2.Location = new System.Drawing.Point(80, 38);
            this.mSlider2.Max = 100;
            this.mSlider2.Min = 0;
            this.mSlider2.Name = "mSlider2";
            this.mSlider2.Size = new System.Drawing.Size(150, 20);
            this.mSlider2.TabIndex = 2;
            this.mSlider2.ValueChanged += new System.EventHandler(this.slider_ValueChanged);
            this.mSlider2.SliderMouseUp += new System.EventHandler(this.toneSlider_SliderMouseUp);
            // 
            // txt2
            // 
            this.txt2.Location = new System.Drawing.Point(236, 38);
            this.txt2.Name = "txt2";
            this.txt2.Size = new System.Drawing.Size(44, 20);
            this.txt2.TabIndex = 3;
            this.txt2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(6, 70);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Text = "Saturation";
            // 
            // mSlider3
            // 
            this.mSlider3.Location = new System.Drawing.Point(80, 68);
            this.mSlider3.Max = 100;
            this.mSlider3.Min = 0;
            this.mSlider3.Name = "mSlider3";
            this.mSlider3.Size = new System.Drawing.Size(150, 20);
            this.mSlider3.TabIndex = 4;
            this.mSlider3.ValueChanged += new System.EventHandler(this.slider_ValueChanged);
            this.mSlider3.SliderMouseUp += new System.EventHandler(this.toneSlider_SliderMouseUp);
            // 
            // txt3
            // 
            this.txt3.Location = new System.Drawing.Point(236, 68);
            this.txt3.Name = "txt3";
            this.txt3.Size = new System.Drawing.Size(44, 20);
            this.txt3.TabIndex = 5;
            this.txt3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(6, 100);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Text = "Fill light";
            // 
            // mSlider4
            // 
            this.mSlider4.Location = new System.Drawing.Point(80, 98);
            this.mSlider4.Max = 100;
            this.mSlider4.Min = 0;
            this.mSlider4.Name = "mSlider4";
            this.mSlider4.Size = new System.Drawing.Size(150, 20);
            this.mSlider4.TabIndex = 6;
            this.mSlider4.ValueChanged += new System.EventHandler(this.slider_ValueChanged);
            this.mSlider4.SliderMouseUp += new System.EventHandler(this.toneSlider_SliderMouseUp);
            // 
            // txt4
            // 
            this.txt4.Location = new System.Drawing.Point(236, 98);
            this.txt4.Name = "txt4";
            this.txt4.Size = new System.Drawing.Size(44, 20);
            this.txt4.TabIndex = 7;
            this.txt4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // kryptonHeaderGroup4
            // 
            this.kryptonHeaderGroup4.Location = new System.Drawing.Point(4, 462);
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonNavigator3);
            this.kryptonHeaderGroup4.Size = new System.Drawing.Size(292, 170);
            this.kryptonHeaderGroup4.TabIndex = 3;
            this.kryptonHeaderGroup4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.kryptonHeaderGroup4_MouseClick);
            // 
            // kryptonNavigator3
            // 
            this.kryptonNavigator3.Controls.Add(this.kryptonPage6);
            this.kryptonNavigator3.Controls.Add(this.kryptonPage7);
            this.kryptonNavigator3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonNavigator3.Name = "kryptonNavigator3";
            this.kryptonNavigator3.TabIndex = 0;
            // 
            // kryptonPage6
            // 
            this.kryptonPage6.Controls.Add(this.kryptonLabel7);
            this.kryptonPage6.Controls.Add(this.mSlider5);
            this.kryptonPage6.Controls.Add(this.txt5);
            this.kryptonPage6.Controls.Add(this.kryptonLabel6);
            this.kryptonPage6.Controls.Add(this.mSlider6);
            this.kryptonPage6.Controls.Add(this.txt6);
            this.kryptonPage6.Controls.Add(this.kryptonLabel5);
            this.kryptonPage6.Controls.Add(this.mSlider7);
            this.kryptonPage6.Controls.Add(this.txt7);
            this.kryptonPage6.Name = "kryptonPage6";
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(6, 10);
            this.kryptonLabel7.Name = "kryptonLabel7";
            // 
            // mSlider5
            // 
            this.mSlider5.Location = new System.Drawing.Point(40, 8);
            this.mSlider5.Max = 100;
            this.mSlider5.Min = 0;
            this.mSlider5.Name = "mSlider5";
            this.mSlider5.Size = new System.Drawing.Size(180, 20);
            this.mSlider5.TabIndex = 0;
            this.mSlider5.ValueChanged += new System.EventHandler(this.slider_ValueChanged);
            this.mSlider5.SliderMouseUp += new System.EventHandler(this.postSlider_SliderMouseUp);
            // 
            // txt5
            // 
            this.txt5.Location = new System.Drawing.Point(228, 8);
            this.txt5.Name = "txt5";
            this.txt5.Size = new System.Drawing.Size(44, 20);
            this.txt5.TabIndex = 1;
            this.txt5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(6, 40);
            this.kryptonLabel6.Name = "kryptonLabel6";
            // 
            // mSlider6
            // 
            this.mSlider6.Location = new System.Drawing.Point(40, 38);
            this.mSlider6.Max = 100;
            this.mSlider6.Min = 0;
            this.mSlider6.Name = "mSlider6";
            this.mSlider6.Size = new System.Drawing.Size(180, 20);
            this.mSlider6.TabIndex = 2;
            this.mSlider6.ValueChanged += new System.EventHandler(this.slider_ValueChanged);
            this.mSlider6.SliderMouseUp += new System.EventHandler(this.postSlider_SliderMouseUp);
            // 
            // txt6
            // 
            this.txt6.Location = new System.Drawing.Point(228, 38);
            this.txt6.Name = "txt6";
            this.txt6.Size = new System.Drawing.Size(44, 20);
            this.txt6.TabIndex = 3;
            this.txt6.TextChanged += new System.EventHandler(this.txt6_TextChanged);
            this.txt6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(6, 70);
            this.kryptonLabel5.Name = "kryptonLabel5";
            // 
            // mSlider7
            // 
            this.mSlider7.Location = new System.Drawing.Point(40, 68);
            this.mSlider7.Max = 100;
            this.mSlider7.Min = 0;
            this.mSlider7.Name = "mSlider7";
            this.mSlider7.Size = new System.Drawing.Size(180, 20);
            this.mSlider7.TabIndex = 4;
            this.mSlider7.ValueChanged += new System.EventHandler(this.slider_ValueChanged);
            this.mSlider7.SliderMouseUp += new System.EventHandler(this.postSlider_SliderMouseUp);
            // 
            // txt7
            // 
            this.txt7.Location = new System.Drawing.Point(228, 68);
            this.txt7.Name = "txt7";
            this.txt7.Size = new System.Drawing.Size(44, 20);
            this.txt7.TabIndex = 5;
            this.txt7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // kryptonPage7
            // 
            this.kryptonPage7.Controls.Add(this.kryptonLabel8);
            this.kryptonPage7.Controls.Add(this.mSlider8);
            this.kryptonPage7.Controls.Add(this.txt8);
            this.kryptonPage7.Controls.Add(this.kryptonLabel11);
            this.kryptonPage7.Controls.Add(this.mSlider9);
            this.kryptonPage7.Controls.Add(this.txt9);
            this.kryptonPage7.Name = "kryptonPage7";
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(6, 10);
            this.kryptonLabel8.Name = "kryptonLabel8";
            // 
            // mSlider8
            // 
            this.mSlider8.Location = new System.Drawing.Point(80, 8);
            this.mSlider8.Max = 100;
            this.mSlider8.Min = 0;
            this.mSlider8.Name = "mSlider8";
            this.mSlider8.Size = new System.Drawing.Size(140, 20);
            this.mSlider8.TabIndex = 0;
            this.mSlider8.Load += new System.EventHandler(this.mSlider8_Load);
            this.mSlider8.ValueChanged += new System.EventHandler(this.slider_ValueChanged);
            this.mSlider8.SliderMouseUp += new System.EventHandler(this.postSlider_SliderMouseUp);
            // 
            // txt8
            // 
            this.txt8.Location = new System.Drawing.Point(228, 8);
            this.txt8.Name = "txt8";
            this.txt8.Size = new System.Drawing.Size(44, 20);
            this.txt8.TabIndex = 1;
            this.txt8.TextChanged += new System.EventHandler(this.txt8_TextChanged);
            this.txt8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.Location = new System.Drawing.Point(6, 40);
            this.kryptonLabel11.Name = "kryptonLabel11";
            // 
            // mSlider9
            // 
            this.mSlider9.Location = new System.Drawing.Point(80, 38);
            this.mSlider9.Max = 100;
            this.mSlider9.Min = 0;
            this.mSlider9.Name = "mSlider9";
            this.mSlider9.Size = new System.Drawing.Size(140, 20);
            this.mSlider9.TabIndex = 2;
            this.mSlider9.ValueChanged += new System.EventHandler(this.slider_ValueChanged);
            this.mSlider9.SliderMouseUp += new System.EventHandler(this.postSlider_SliderMouseUp);
            // 
            // txt9
            // 
            this.txt9.Location = new System.Drawing.Point(228, 38);
            this.txt9.Name = "txt9";
            this.txt9.Size = new System.Drawing.Size(44, 20);
            this.txt9.TabIndex = 3;
            this.txt9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // kryptonHeaderGroup5
            // 
            this.kryptonHeaderGroup5.Location = new System.Drawing.Point(4, 638);
            this.kryptonHeaderGroup5.Name = "kryptonHeaderGroup5";
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.SaveParamsComBox);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.SaveParams);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.RemoveParams);
            this.kryptonHeaderGroup5.Panel.Controls.Add(this.removeall);
            this.kryptonHeaderGroup5.Size = new System.Drawing.Size(292, 100);
            this.kryptonHeaderGroup5.TabIndex = 4;
            this.kryptonHeaderGroup5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.kryptonHeaderGroup5_MouseClick);
            // 
            // SaveParamsComBox
            // 
            this.SaveParamsComBox.Location = new System.Drawing.Point(6, 8);
            this.SaveParamsComBox.Name = "SaveParamsComBox";
            this.SaveParamsComBox.Size = new System.Drawing.Size(276, 21);
            this.SaveParamsComBox.TabIndex = 0;
            this.SaveParamsComBox.SelectedIndexChanged += new System.EventHandler(this.SaveParamsComBox_SelectedIndexChanged);
            this.SaveParamsComBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SaveParamsComBox_KeyPress);
            // 
            // SaveParams
            // 
            this.SaveParams.Location = new System.Drawing.Point(6, 38);
            this.SaveParams.Name = "SaveParams";
            this.SaveParams.Size = new System.Drawing.Size(85, 26);
            this.SaveParams.TabIndex = 1;
            this.SaveParams.Click += new System.EventHandler(this.SaveParams_Click);
            // 
            // RemoveParams
            // 
            this.RemoveParams.Location = new System.Drawing.Point(98, 38);
            this.RemoveParams.Name = "RemoveParams";
            this.RemoveParams.Size = new System.Drawing.Size(85, 26);
            this.RemoveParams.TabIndex = 2;
            this.RemoveParams.Click += new System.EventHandler(this.RemoveParams_Click);
            // 
            // removeall
            // 
            this.removeall.Location = new System.Drawing.Point(190, 38);
            this.removeall.Name = "removeall";
            this.removeall.Size = new System.Drawing.Size(92, 26);
            this.removeall.TabIndex = 3;
            this.removeall.Click += new System.EventHandler(this.kryptonButton5_Click_1);
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.kryptonGroup3);
            this.kryptonPanel2.Controls.Add(this.kryptonGroup4);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 656);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(1000, 44);
            this.kryptonPanel2.TabIndex = 3;
            this.kryptonPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonPanel2_Paint);
            // 
            // kryptonGroup3
            // 
            this.kryptonGroup3.Controls.Add(this.SmallRadioButton);
            this.kryptonGroup3.Controls.Add(this.MediumRadioButton);
            this.kryptonGroup3.Controls.Add(this.LargeRadioButton);
            this.kryptonGroup3.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonGroup3.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup3.Name = "kryptonGroup3";
            this.kryptonGroup3.Size = new System.Drawing.Size(300, 44);
            this.kryptonGroup3.TabIndex = 0;
            // 
            // SmallRadioButton
            // 
            this.SmallRadioButton.AutoSize = false;
            this.SmallRadioButton.Location = new System.Drawing.Point(10, 12);
            this.SmallRadioButton.Size = new System.Drawing.Size(85, 22);
            this.SmallRadioButton.Name = "SmallRadioButton";
            this.SmallRadioButton.TabIndex = 0;
            this.SmallRadioButton.CheckedChanged += new System.EventHandler(this.kryptonRadioButton4_CheckedChanged);
            // This first check is swallowed through _sizeChangeInitSwitch; the Shown handler then
            // checks Large, which runs the first preview.
            this.SmallRadioButton.Checked = true;
            // 
            // MediumRadioButton
            // 
            this.MediumRadioButton.AutoSize = false;
            this.MediumRadioButton.Location = new System.Drawing.Point(100, 12);
            this.MediumRadioButton.Size = new System.Drawing.Size(85, 22);
            this.MediumRadioButton.Name = "MediumRadioButton";
            this.MediumRadioButton.TabIndex = 1;
            this.MediumRadioButton.CheckedChanged += new System.EventHandler(this.MediumRadioButton_CheckedChanged);
            // 
            // LargeRadioButton
            // 
            this.LargeRadioButton.AutoSize = false;
            this.LargeRadioButton.Location = new System.Drawing.Point(190, 12);
            this.LargeRadioButton.Size = new System.Drawing.Size(85, 22);
            this.LargeRadioButton.Name = "LargeRadioButton";
            this.LargeRadioButton.TabIndex = 2;
            this.LargeRadioButton.CheckedChanged += new System.EventHandler(this.LargeRadioButton_CheckedChanged);
            // 
            // kryptonGroup4
            // 
            this.kryptonGroup4.Controls.Add(this.kryptonButton7);
            this.kryptonGroup4.Controls.Add(this.kryptonButton8);
            this.kryptonGroup4.Controls.Add(this.kryptonButton6);
            this.kryptonGroup4.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonGroup4.Location = new System.Drawing.Point(700, 0);
            this.kryptonGroup4.Name = "kryptonGroup4";
            this.kryptonGroup4.Size = new System.Drawing.Size(300, 44);
            this.kryptonGroup4.TabIndex = 1;
            // 
            // kryptonButton7
            // 
            this.kryptonButton7.Location = new System.Drawing.Point(12, 8);
            this.kryptonButton7.Name = "kryptonButton7";
            this.kryptonButton7.Size = new System.Drawing.Size(85, 28);
            this.kryptonButton7.TabIndex = 0;
            this.kryptonButton7.Click += new System.EventHandler(this.kryptonButton7_Click);
            // 
            // kryptonButton8
            // 
            this.kryptonButton8.Location = new System.Drawing.Point(106, 8);
            this.kryptonButton8.Name = "kryptonButton8";
            this.kryptonButton8.Size = new System.Drawing.Size(85, 28);
            this.kryptonButton8.TabIndex = 1;
            this.kryptonButton8.Click += new System.EventHandler(this.kryptonButton5_Click);
            // 
            // kryptonButton6
            // 
            this.kryptonButton6.Location = new System.Drawing.Point(200, 8);
            this.kryptonButton6.Name = "kryptonButton6";
            this.kryptonButton6.Size = new System.Drawing.Size(85, 28);
            this.kryptonButton6.TabIndex = 2;
            this.kryptonButton6.Click += new System.EventHandler(this.kryptonButton6_Click);
            // 
            // kryptonLabel17, kryptonLabel18, kryptonLabel21
            // 
            this.kryptonLabel17.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonLabel17_Paint);
            this.kryptonLabel18.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonLabel18_Paint);
            this.kryptonLabel21.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonLabel21_Paint);
            // 
            // TonemapWindow2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.kryptonPanel1);
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "TonemapWindow2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TonemapWindow_FormClosing);
            this.Shown += new System.EventHandler(this.TonemapWindow2_Shown);
            this.SizeChanged += new System.EventHandler(this.TonemapWindow2_SizeChanged);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.FormSample_MouseWheel);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.kryptonGroup4.ResumeLayout(false);
            this.kryptonGroup3.ResumeLayout(false);
            this.kryptonGroup3.PerformLayout();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonHeaderGroup5.ResumeLayout(false);
            this.kryptonPage7.ResumeLayout(false);
            this.kryptonPage7.PerformLayout();
            this.kryptonPage6.ResumeLayout(false);
            this.kryptonPage6.PerformLayout();
            this.kryptonNavigator3.ResumeLayout(false);
            this.kryptonHeaderGroup4.ResumeLayout(false);
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.kryptonHeaderGroup1.ResumeLayout(false);
            this.kryptonNavigator2.ResumeLayout(false);
            this.panelin.ResumeLayout(false);
            this.panelin.PerformLayout();
            this.kryptonGroup2.ResumeLayout(false);
            this.kryptonGroup1.ResumeLayout(false);
            this.kryptonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
