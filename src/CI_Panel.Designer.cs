namespace CIPanel
{
    partial class CI_Panel
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tool_toolStrip = new System.Windows.Forms.ToolStrip();
            this.save_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.addChan_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deleteChan_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.run_toolStripButton = new System.Windows.Forms.ToolStripSplitButton();
            this.abort_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.help_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.splitContainer_1 = new System.Windows.Forms.SplitContainer();
            this.ctr_splitContainer = new System.Windows.Forms.SplitContainer();
            this.picture_panel = new System.Windows.Forms.Panel();
            this.text0_label = new System.Windows.Forms.Label();
            this.DataArray_textBoxArray = new ArtDAQ.GUI.TextBoxArray();
            this.text1_label = new System.Windows.Forms.Label();
            this.DataArray_textBoxArray1 = new ArtDAQ.GUI.TextBoxArray();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.pictureBox_error = new System.Windows.Forms.PictureBox();
            this.button_displayError = new System.Windows.Forms.Button();
            this.panel_chan = new System.Windows.Forms.Panel();
            this.ao_tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_config = new System.Windows.Forms.TabPage();
            this.chanConfi_groupBox = new System.Windows.Forms.GroupBox();
            this.taskType_label = new System.Windows.Forms.Label();
            this.panel_freq = new System.Windows.Forms.Panel();
            this.tabControl_freq = new System.Windows.Forms.TabControl();
            this.tabPage_freqset = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.maxVal_freq_textBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.minVal_freq_textBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.unit_freq_comboBox = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.startEdge_freq_comboBox = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.measType_freq_comboBox = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.measTime_freq_textBox = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.divisor_textBox = new System.Windows.Forms.TextBox();
            this.panel_line = new System.Windows.Forms.Panel();
            this.tabControl_line = new System.Windows.Forms.TabControl();
            this.tabPage_lineset = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.encoderType_line_comboBox = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.initPosition_line_textBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.interval_line_textBox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.unit_line_comboBox = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.zEnable_line_checkBox = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.initValue_line_textBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.phase_line_comboBox = new System.Windows.Forms.ComboBox();
            this.panel_semi = new System.Windows.Forms.Panel();
            this.tabControl_semi = new System.Windows.Forms.TabControl();
            this.tabPage_semiset = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.maxValue_semi_textBox = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.minValue_semi_textBox = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.unit_semi_comboBox = new System.Windows.Forms.ComboBox();
            this.panel_edge = new System.Windows.Forms.Panel();
            this.tabControl_edge = new System.Windows.Forms.TabControl();
            this.tabPage_edgeset = new System.Windows.Forms.TabPage();
            this.Edge_groupBox = new System.Windows.Forms.GroupBox();
            this.label57 = new System.Windows.Forms.Label();
            this.counterEdge_comboBox = new System.Windows.Forms.ComboBox();
            this.label59 = new System.Windows.Forms.Label();
            this.initValue_textBox = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.counterDir_comboBox = new System.Windows.Forms.ComboBox();
            this.panel_ang = new System.Windows.Forms.Panel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label21 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.decodingType_Ang_comboBox = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.pulsePerRev_Ang_textBox = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.initAngle_Ang_textBox = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.angUnit_Ang_comboBox = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.zenable_ang_checkBox = new System.Windows.Forms.CheckBox();
            this.label56 = new System.Windows.Forms.Label();
            this.zValue_Ang_textBox = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.zPhase_Ang_comboBox = new System.Windows.Forms.ComboBox();
            this.panel_pulsewid = new System.Windows.Forms.Panel();
            this.tabControl_plusewid = new System.Windows.Forms.TabControl();
            this.tabPage_pulsewidset = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.maxValue_pulseWidth_textBox = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.minValue_pulseWidth_textBox = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.unit_pulseWidth_comboBox = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.startEdge_pulseWidth_comboBox = new System.Windows.Forms.ComboBox();
            this.panel_twoedge = new System.Windows.Forms.Panel();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.maxValue_twoEdge_textBox = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.minValue_twoEdge_textBox = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.unit_twoEdge_comboBox = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.Edge1_comboBox = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.Edge2_comboBox = new System.Windows.Forms.ComboBox();
            this.tabPage_clock = new System.Windows.Forms.TabPage();
            this.sample_groupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.sampleMode_comboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_samplelen = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBox_samplerate = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.clockType_label = new System.Windows.Forms.Label();
            this.clockType_comboBox = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.sampClk_comboBox = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.sampEdge_comboBox = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label55 = new System.Windows.Forms.Label();
            this.numericUpDown_timeout = new System.Windows.Forms.NumericUpDown();
            this.help_splitContainer = new System.Windows.Forms.SplitContainer();
            this.taskType_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.边沿计数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.频率ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.半周期ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.两边沿间隔ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.脉冲测量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.角位置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.线性位置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList_ci = new System.Windows.Forms.ImageList(this.components);
            this.tool_toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_1)).BeginInit();
            this.splitContainer_1.Panel1.SuspendLayout();
            this.splitContainer_1.Panel2.SuspendLayout();
            this.splitContainer_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_splitContainer)).BeginInit();
            this.ctr_splitContainer.Panel1.SuspendLayout();
            this.ctr_splitContainer.Panel2.SuspendLayout();
            this.ctr_splitContainer.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_error)).BeginInit();
            this.panel_chan.SuspendLayout();
            this.ao_tabControl.SuspendLayout();
            this.tabPage_config.SuspendLayout();
            this.panel_freq.SuspendLayout();
            this.tabControl_freq.SuspendLayout();
            this.tabPage_freqset.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.panel_line.SuspendLayout();
            this.tabControl_line.SuspendLayout();
            this.tabPage_lineset.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel_semi.SuspendLayout();
            this.tabControl_semi.SuspendLayout();
            this.tabPage_semiset.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel_edge.SuspendLayout();
            this.tabControl_edge.SuspendLayout();
            this.tabPage_edgeset.SuspendLayout();
            this.Edge_groupBox.SuspendLayout();
            this.panel_ang.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel_pulsewid.SuspendLayout();
            this.tabControl_plusewid.SuspendLayout();
            this.tabPage_pulsewidset.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel_twoedge.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage_clock.SuspendLayout();
            this.sample_groupBox.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_timeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.help_splitContainer)).BeginInit();
            this.help_splitContainer.SuspendLayout();
            this.taskType_contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tool_toolStrip
            // 
            this.tool_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.save_toolStripButton,
            this.toolStripSeparator1,
            this.addChan_toolStripButton,
            this.deleteChan_toolStripButton,
            this.toolStripSeparator2,
            this.run_toolStripButton,
            this.help_toolStripButton});
            // 
            // save_toolStripButton
            // 
            this.save_toolStripButton.Image = global::CIPanel.Properties.Resources.save;
            this.save_toolStripButton.Text = "保存";
            this.save_toolStripButton.Click += new System.EventHandler(this.save_toolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            // 
            // addChan_toolStripButton
            // 
            this.addChan_toolStripButton.Image = global::CIPanel.Properties.Resources.addchan;
            this.addChan_toolStripButton.Text = "添加通道";
            this.addChan_toolStripButton.Click += new System.EventHandler(this.addChan_toolStripButton_Click);
            // 
            // deleteChan_toolStripButton
            // 
            this.deleteChan_toolStripButton.Image = global::CIPanel.Properties.Resources.deletechan;
            this.deleteChan_toolStripButton.Text = "删除通道";
            this.deleteChan_toolStripButton.Click += new System.EventHandler(this.deleteChan_toolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            // 
            // run_toolStripButton
            // 
            this.run_toolStripButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.abort_ToolStripMenuItem});
            this.run_toolStripButton.Image = global::CIPanel.Properties.Resources.run;
            this.run_toolStripButton.Text = "运行";
            this.run_toolStripButton.ButtonClick += new System.EventHandler(this.run_toolStripButton_ButtonClick);
            // 
            // abort_ToolStripMenuItem
            // 
            this.abort_ToolStripMenuItem.Enabled = false;
            this.abort_ToolStripMenuItem.Image = global::CIPanel.Properties.Resources.interrupt;
            this.abort_ToolStripMenuItem.Text = "中止";
            this.abort_ToolStripMenuItem.Click += new System.EventHandler(this.abort_ToolStripMenuItem_Click);
            // 
            // help_toolStripButton
            // 
            this.help_toolStripButton.Image = global::CIPanel.Properties.Resources.help;
            this.help_toolStripButton.Text = "帮助";
            this.help_toolStripButton.Click += new System.EventHandler(this.help_toolStripButton_Click);
            // 
            // splitContainer_1
            // 
            this.splitContainer_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_1.Location = new System.Drawing.Point(0, 25);
            // 
            // splitContainer_1.Panel1
            // 
            this.splitContainer_1.Panel1.Controls.Add(this.ctr_splitContainer);
            // 
            // splitContainer_1.Panel2
            // 
            this.splitContainer_1.Panel2.Controls.Add(this.help_splitContainer);
            this.splitContainer_1.Size = new System.Drawing.Size(800, 575);
            this.splitContainer_1.SplitterDistance = 580;
            // 
            // ctr_splitContainer
            // 
            this.ctr_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctr_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.ctr_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ctr_splitContainer.Panel1
            // 
            this.ctr_splitContainer.Panel1.Controls.Add(this.picture_panel);
            this.ctr_splitContainer.Panel1.Controls.Add(this.text0_label);
            this.ctr_splitContainer.Panel1.Controls.Add(this.DataArray_textBoxArray);
            this.ctr_splitContainer.Panel1.Controls.Add(this.text1_label);
            this.ctr_splitContainer.Panel1.Controls.Add(this.DataArray_textBoxArray1);
            this.ctr_splitContainer.Panel1.Controls.Add(this.groupBox12);
            // 
            // ctr_splitContainer.Panel2
            // 
            this.ctr_splitContainer.Panel2.Controls.Add(this.panel_chan);
            this.ctr_splitContainer.Size = new System.Drawing.Size(580, 575);
            this.ctr_splitContainer.SplitterDistance = 190;
            // 
            // picture_panel
            // 
            this.picture_panel.Location = new System.Drawing.Point(6, 6);
            this.picture_panel.Size = new System.Drawing.Size(200, 120);
            // 
            // text0_label
            // 
            this.text0_label.Location = new System.Drawing.Point(220, 6);
            this.text0_label.Text = "计数值";
            // 
            // DataArray_textBoxArray
            // 
            this.DataArray_textBoxArray.Location = new System.Drawing.Point(220, 26);
            this.DataArray_textBoxArray.Size = new System.Drawing.Size(240, 50);
            // 
            // text1_label
            // 
            this.text1_label.Location = new System.Drawing.Point(220, 86);
            this.text1_label.Text = "低电平时间";
            // 
            // DataArray_textBoxArray1
            // 
            this.DataArray_textBoxArray1.Location = new System.Drawing.Point(220, 106);
            this.DataArray_textBoxArray1.Size = new System.Drawing.Size(240, 50);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.pictureBox_error);
            this.groupBox12.Controls.Add(this.button_displayError);
            this.groupBox12.Location = new System.Drawing.Point(470, 6);
            this.groupBox12.Size = new System.Drawing.Size(100, 100);
            this.groupBox12.Text = "错误";
            // 
            // pictureBox_error
            // 
            this.pictureBox_error.Image = global::CIPanel.Properties.Resources.error;
            this.pictureBox_error.Location = new System.Drawing.Point(38, 24);
            this.pictureBox_error.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_error.Visible = false;
            // 
            // button_displayError
            // 
            this.button_displayError.Location = new System.Drawing.Point(10, 60);
            this.button_displayError.Size = new System.Drawing.Size(80, 23);
            this.button_displayError.Text = "查看错误";
            this.button_displayError.Visible = false;
            this.button_displayError.Click += new System.EventHandler(this.button_displayError_Click);
            // 
            // panel_chan
            // 
            this.panel_chan.Controls.Add(this.ao_tabControl);
            this.panel_chan.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // ao_tabControl
            // 
            this.ao_tabControl.Controls.Add(this.tabPage_config);
            this.ao_tabControl.Controls.Add(this.tabPage_clock);
            this.ao_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabPage_config
            // 
            this.tabPage_config.Controls.Add(this.chanConfi_groupBox);
            this.tabPage_config.Controls.Add(this.taskType_label);
            this.tabPage_config.Controls.Add(this.panel_freq);
            this.tabPage_config.Controls.Add(this.panel_line);
            this.tabPage_config.Controls.Add(this.panel_semi);
            this.tabPage_config.Controls.Add(this.panel_edge);
            this.tabPage_config.Controls.Add(this.panel_ang);
            this.tabPage_config.Controls.Add(this.panel_pulsewid);
            this.tabPage_config.Controls.Add(this.panel_twoedge);
            this.tabPage_config.Text = "通道设置";
            // 
            // chanConfi_groupBox
            // 
            this.chanConfi_groupBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.chanConfi_groupBox.Size = new System.Drawing.Size(230, 355);
            this.chanConfi_groupBox.Text = "通道列表";
            // 
            // taskType_label
            // 
            this.taskType_label.Location = new System.Drawing.Point(237, 1);
            this.taskType_label.Size = new System.Drawing.Size(120, 15);
            this.taskType_label.Text = "测量设置";
            // 
            // panel_freq
            // 
            this.panel_freq.Controls.Add(this.tabControl_freq);
            this.panel_freq.Location = new System.Drawing.Point(235, 16);
            this.panel_freq.Size = new System.Drawing.Size(335, 335);
            // 
            // tabControl_freq
            // 
            this.tabControl_freq.Controls.Add(this.tabPage_freqset);
            this.tabControl_freq.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabPage_freqset
            // 
            this.tabPage_freqset.Controls.Add(this.groupBox10);
            this.tabPage_freqset.Text = "频率";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label7);
            this.groupBox10.Controls.Add(this.maxVal_freq_textBox);
            this.groupBox10.Controls.Add(this.label8);
            this.groupBox10.Controls.Add(this.minVal_freq_textBox);
            this.groupBox10.Controls.Add(this.label9);
            this.groupBox10.Controls.Add(this.unit_freq_comboBox);
            this.groupBox10.Controls.Add(this.label46);
            this.groupBox10.Controls.Add(this.startEdge_freq_comboBox);
            this.groupBox10.Controls.Add(this.label18);
            this.groupBox10.Controls.Add(this.measType_freq_comboBox);
            this.groupBox10.Controls.Add(this.label17);
            this.groupBox10.Controls.Add(this.measTime_freq_textBox);
            this.groupBox10.Controls.Add(this.label19);
            this.groupBox10.Controls.Add(this.divisor_textBox);
            this.groupBox10.Location = new System.Drawing.Point(6, 22);
            this.groupBox10.Size = new System.Drawing.Size(315, 280);
            this.groupBox10.Text = "频率测量";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 23);
            this.label7.Text = "最大值";
            // 
            // maxVal_freq_textBox
            // 
            this.maxVal_freq_textBox.Location = new System.Drawing.Point(115, 20);
            this.maxVal_freq_textBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 53);
            this.label8.Text = "最小值";
            // 
            // minVal_freq_textBox
            // 
            this.minVal_freq_textBox.Location = new System.Drawing.Point(115, 50);
            this.minVal_freq_textBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 83);
            this.label9.Text = "单位";
            // 
            // unit_freq_comboBox
            // 
            this.unit_freq_comboBox.Items.AddRange(new object[] {
            "赫兹",
            "Ticks"});
            this.unit_freq_comboBox.Location = new System.Drawing.Point(115, 80);
            this.unit_freq_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(12, 113);
            this.label46.Text = "起始边沿";
            // 
            // startEdge_freq_comboBox
            // 
            this.startEdge_freq_comboBox.Items.AddRange(new object[] {
            "上升沿",
            "下降沿"});
            this.startEdge_freq_comboBox.Location = new System.Drawing.Point(115, 110);
            this.startEdge_freq_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(12, 143);
            this.label18.Text = "测量方法";
            // 
            // measType_freq_comboBox
            // 
            this.measType_freq_comboBox.Items.AddRange(new object[] {
            "低频单计数器",
            "高频双计数器",
            "大范围双计数器"});
            this.measType_freq_comboBox.Location = new System.Drawing.Point(115, 140);
            this.measType_freq_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(12, 173);
            this.label17.Text = "测量时间";
            // 
            // measTime_freq_textBox
            // 
            this.measTime_freq_textBox.Enabled = false;
            this.measTime_freq_textBox.Location = new System.Drawing.Point(115, 170);
            this.measTime_freq_textBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(12, 203);
            this.label19.Text = "除数";
            // 
            // divisor_textBox
            // 
            this.divisor_textBox.Enabled = false;
            this.divisor_textBox.Location = new System.Drawing.Point(115, 200);
            this.divisor_textBox.Size = new System.Drawing.Size(150, 21);
            this.divisor_textBox.Text = "4";
            // 
            // panel_line
            // 
            this.panel_line.Controls.Add(this.tabControl_line);
            this.panel_line.Location = new System.Drawing.Point(235, 16);
            this.panel_line.Size = new System.Drawing.Size(335, 335);
            // 
            // tabControl_line
            // 
            this.tabControl_line.Controls.Add(this.tabPage_lineset);
            this.tabControl_line.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabPage_lineset
            // 
            this.tabPage_lineset.Controls.Add(this.label3);
            this.tabPage_lineset.Controls.Add(this.groupBox1);
            this.tabPage_lineset.Text = "线位置";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 4);
            this.label3.Text = "线位置测量";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label45);
            this.groupBox1.Controls.Add(this.encoderType_line_comboBox);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.initPosition_line_textBox);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.interval_line_textBox);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.unit_line_comboBox);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.zEnable_line_checkBox);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.initValue_line_textBox);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.phase_line_comboBox);
            this.groupBox1.Location = new System.Drawing.Point(6, 22);
            this.groupBox1.Size = new System.Drawing.Size(315, 280);
            this.groupBox1.Text = "编码器参数";
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(12, 23);
            this.label45.Text = "解码类型";
            // 
            // encoderType_line_comboBox
            // 
            this.encoderType_line_comboBox.Items.AddRange(new object[] {
            "X1",
            "X2",
            "X4",
            "双脉冲"});
            this.encoderType_line_comboBox.Location = new System.Drawing.Point(115, 20);
            this.encoderType_line_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(12, 53);
            this.label13.Text = "初始位置";
            // 
            // initPosition_line_textBox
            // 
            this.initPosition_line_textBox.Location = new System.Drawing.Point(115, 50);
            this.initPosition_line_textBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(12, 83);
            this.label14.Text = "脉冲间隔";
            // 
            // interval_line_textBox
            // 
            this.interval_line_textBox.Location = new System.Drawing.Point(115, 80);
            this.interval_line_textBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(12, 113);
            this.label15.Text = "单位";
            // 
            // unit_line_comboBox
            // 
            this.unit_line_comboBox.Items.AddRange(new object[] {
            "米",
            "英寸",
            "Ticks"});
            this.unit_line_comboBox.Location = new System.Drawing.Point(115, 110);
            this.unit_line_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(12, 143);
            this.label16.Text = "Z索引设置";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(12, 173);
            this.label11.Text = "Z索引使能";
            // 
            // zEnable_line_checkBox
            // 
            this.zEnable_line_checkBox.Location = new System.Drawing.Point(115, 170);
            this.zEnable_line_checkBox.Size = new System.Drawing.Size(20, 20);
            this.zEnable_line_checkBox.CheckedChanged += new System.EventHandler(this.zEnable_line_checkBox_CheckedChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 203);
            this.label10.Text = "Z索引值";
            // 
            // initValue_line_textBox
            // 
            this.initValue_line_textBox.Location = new System.Drawing.Point(115, 200);
            this.initValue_line_textBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(12, 233);
            this.label12.Text = "Z索引相位";
            // 
            // phase_line_comboBox
            // 
            this.phase_line_comboBox.Items.AddRange(new object[] {
            "A高B高",
            "A高B低",
            "A低B高",
            "A低B低"});
            this.phase_line_comboBox.Location = new System.Drawing.Point(115, 230);
            this.phase_line_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // panel_semi
            // 
            this.panel_semi.Controls.Add(this.tabControl_semi);
            this.panel_semi.Location = new System.Drawing.Point(235, 16);
            this.panel_semi.Size = new System.Drawing.Size(335, 335);
            // 
            // tabControl_semi
            // 
            this.tabControl_semi.Controls.Add(this.tabPage_semiset);
            this.tabControl_semi.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabPage_semiset
            // 
            this.tabPage_semiset.Controls.Add(this.label4);
            this.tabPage_semiset.Controls.Add(this.groupBox7);
            this.tabPage_semiset.Text = "半周期";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 4);
            this.label4.Text = "半周期测量";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label36);
            this.groupBox7.Controls.Add(this.label33);
            this.groupBox7.Controls.Add(this.maxValue_semi_textBox);
            this.groupBox7.Controls.Add(this.label34);
            this.groupBox7.Controls.Add(this.minValue_semi_textBox);
            this.groupBox7.Controls.Add(this.label35);
            this.groupBox7.Controls.Add(this.unit_semi_comboBox);
            this.groupBox7.Location = new System.Drawing.Point(6, 22);
            this.groupBox7.Size = new System.Drawing.Size(315, 280);
            this.groupBox7.Text = "测量参数";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(12, 23);
            this.label36.Text = "测量范围";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(12, 53);
            this.label33.Text = "最大值";
            // 
            // maxValue_semi_textBox
            // 
            this.maxValue_semi_textBox.Location = new System.Drawing.Point(115, 50);
            this.maxValue_semi_textBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(12, 83);
            this.label34.Text = "最小值";
            // 
            // minValue_semi_textBox
            // 
            this.minValue_semi_textBox.Location = new System.Drawing.Point(115, 80);
            this.minValue_semi_textBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(12, 113);
            this.label35.Text = "单位";
            // 
            // unit_semi_comboBox
            // 
            this.unit_semi_comboBox.Items.AddRange(new object[] {
            "秒",
            "Ticks"});
            this.unit_semi_comboBox.Location = new System.Drawing.Point(115, 110);
            this.unit_semi_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // panel_edge
            // 
            this.panel_edge.Controls.Add(this.tabControl_edge);
            this.panel_edge.Location = new System.Drawing.Point(235, 16);
            this.panel_edge.Size = new System.Drawing.Size(335, 335);
            // 
            // tabControl_edge
            // 
            this.tabControl_edge.Controls.Add(this.tabPage_edgeset);
            this.tabControl_edge.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabPage_edgeset
            // 
            this.tabPage_edgeset.Controls.Add(this.Edge_groupBox);
            this.tabPage_edgeset.Text = "边沿计数";
            // 
            // Edge_groupBox
            // 
            this.Edge_groupBox.Controls.Add(this.label57);
            this.Edge_groupBox.Controls.Add(this.counterEdge_comboBox);
            this.Edge_groupBox.Controls.Add(this.label59);
            this.Edge_groupBox.Controls.Add(this.initValue_textBox);
            this.Edge_groupBox.Controls.Add(this.label58);
            this.Edge_groupBox.Controls.Add(this.counterDir_comboBox);
            this.Edge_groupBox.Location = new System.Drawing.Point(6, 22);
            this.Edge_groupBox.Size = new System.Drawing.Size(315, 280);
            this.Edge_groupBox.Text = "边沿计数";
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(12, 23);
            this.label57.Text = "计数边沿";
            // 
            // counterEdge_comboBox
            // 
            this.counterEdge_comboBox.Items.AddRange(new object[] {
            "上升沿",
            "下降沿"});
            this.counterEdge_comboBox.Location = new System.Drawing.Point(115, 20);
            this.counterEdge_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(12, 53);
            this.label59.Text = "初始值";
            // 
            // initValue_textBox
            // 
            this.initValue_textBox.Location = new System.Drawing.Point(115, 50);
            this.initValue_textBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(12, 83);
            this.label58.Text = "计数方向";
            // 
            // counterDir_comboBox
            // 
            this.counterDir_comboBox.Items.AddRange(new object[] {
            "向下计数",
            "向上计数",
            "外部控制"});
            this.counterDir_comboBox.Location = new System.Drawing.Point(115, 80);
            this.counterDir_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // panel_ang
            // 
            this.panel_ang.Controls.Add(this.tabControl2);
            this.panel_ang.Location = new System.Drawing.Point(235, 16);
            this.panel_ang.Size = new System.Drawing.Size(335, 335);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Text = "角度位置";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(6, 4);
            this.label21.Text = "角度测量";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.decodingType_Ang_comboBox);
            this.groupBox2.Controls.Add(this.label49);
            this.groupBox2.Controls.Add(this.pulsePerRev_Ang_textBox);
            this.groupBox2.Controls.Add(this.label52);
            this.groupBox2.Controls.Add(this.initAngle_Ang_textBox);
            this.groupBox2.Controls.Add(this.label54);
            this.groupBox2.Controls.Add(this.angUnit_Ang_comboBox);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label48);
            this.groupBox2.Controls.Add(this.zenable_ang_checkBox);
            this.groupBox2.Controls.Add(this.label56);
            this.groupBox2.Controls.Add(this.zValue_Ang_textBox);
            this.groupBox2.Controls.Add(this.label47);
            this.groupBox2.Controls.Add(this.zPhase_Ang_comboBox);
            this.groupBox2.Location = new System.Drawing.Point(6, 22);
            this.groupBox2.Size = new System.Drawing.Size(315, 280);
            this.groupBox2.Text = "编码器参数";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(12, 23);
            this.label23.Text = "解码类型";
            // 
            // decodingType_Ang_comboBox
            // 
            this.decodingType_Ang_comboBox.Items.AddRange(new object[] {
            "X1",
            "X2",
            "X4",
            "双脉冲"});
            this.decodingType_Ang_comboBox.Location = new System.Drawing.Point(115, 20);
            this.decodingType_Ang_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(12, 53);
            this.label49.Text = "每转脉冲数";
            // 
            // pulsePerRev_Ang_textBox
            // 
            this.pulsePerRev_Ang_textBox.Location = new System.Drawing.Point(115, 50);
            this.pulsePerRev_Ang_textBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(12, 83);
            this.label52.Text = "初始角度";
            // 
            // initAngle_Ang_textBox
            // 
            this.initAngle_Ang_textBox.Location = new System.Drawing.Point(115, 80);
            this.initAngle_Ang_textBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(12, 113);
            this.label54.Text = "单位";
            // 
            // angUnit_Ang_comboBox
            // 
            this.angUnit_Ang_comboBox.Items.AddRange(new object[] {
            "度",
            "弧度",
            "Ticks"});
            this.angUnit_Ang_comboBox.Location = new System.Drawing.Point(115, 110);
            this.angUnit_Ang_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(12, 143);
            this.label24.Text = "Z索引设置";
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(12, 173);
            this.label48.Text = "Z索引使能";
            // 
            // zenable_ang_checkBox
            // 
            this.zenable_ang_checkBox.Location = new System.Drawing.Point(115, 170);
            this.zenable_ang_checkBox.Size = new System.Drawing.Size(20, 20);
            this.zenable_ang_checkBox.CheckedChanged += new System.EventHandler(this.zenable_ang_checkBox_CheckedChanged);
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(12, 203);
            this.label56.Text = "Z索引值";
            // 
            // zValue_Ang_textBox
            // 
            this.zValue_Ang_textBox.Location = new System.Drawing.Point(115, 200);
            this.zValue_Ang_textBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(12, 233);
            this.label47.Text = "Z索引相位";
            // 
            // zPhase_Ang_comboBox
            // 
            this.zPhase_Ang_comboBox.Items.AddRange(new object[] {
            "A高B高",
            "A高B低",
            "A低B高",
            "A低B低"});
            this.zPhase_Ang_comboBox.Location = new System.Drawing.Point(115, 230);
            this.zPhase_Ang_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // panel_pulsewid
            // 
            this.panel_pulsewid.Controls.Add(this.tabControl_plusewid);
            this.panel_pulsewid.Location = new System.Drawing.Point(235, 16);
            this.panel_pulsewid.Size = new System.Drawing.Size(335, 335);
            // 
            // tabControl_plusewid
            // 
            this.tabControl_plusewid.Controls.Add(this.tabPage_pulsewidset);
            this.tabControl_plusewid.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabPage_pulsewidset
            // 
            this.tabPage_pulsewidset.Controls.Add(this.label5);
            this.tabPage_pulsewidset.Controls.Add(this.groupBox6);
            this.tabPage_pulsewidset.Text = "脉冲宽度";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 4);
            this.label5.Text = "脉冲宽度测量";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.maxValue_pulseWidth_textBox);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.minValue_pulseWidth_textBox);
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.unit_pulseWidth_comboBox);
            this.groupBox6.Controls.Add(this.label31);
            this.groupBox6.Controls.Add(this.startEdge_pulseWidth_comboBox);
            this.groupBox6.Location = new System.Drawing.Point(6, 22);
            this.groupBox6.Size = new System.Drawing.Size(315, 280);
            this.groupBox6.Text = "测量参数";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(12, 23);
            this.label30.Text = "测量范围";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(12, 53);
            this.label27.Text = "最大值";
            // 
            // maxValue_pulseWidth_textBox
            // 
            this.maxValue_pulseWidth_textBox.Location = new System.Drawing.Point(115, 50);
            this.maxValue_pulseWidth_textBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(12, 83);
            this.label28.Text = "最小值";
            // 
            // minValue_pulseWidth_textBox
            // 
            this.minValue_pulseWidth_textBox.Location = new System.Drawing.Point(115, 80);
            this.minValue_pulseWidth_textBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(12, 113);
            this.label29.Text = "单位";
            // 
            // unit_pulseWidth_comboBox
            // 
            this.unit_pulseWidth_comboBox.Items.AddRange(new object[] {
            "秒"});
            this.unit_pulseWidth_comboBox.Location = new System.Drawing.Point(115, 110);
            this.unit_pulseWidth_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(12, 143);
            this.label31.Text = "起始边沿";
            // 
            // startEdge_pulseWidth_comboBox
            // 
            this.startEdge_pulseWidth_comboBox.Items.AddRange(new object[] {
            "上升沿",
            "下降沿"});
            this.startEdge_pulseWidth_comboBox.Location = new System.Drawing.Point(115, 140);
            this.startEdge_pulseWidth_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // panel_twoedge
            // 
            this.panel_twoedge.Controls.Add(this.tabControl3);
            this.panel_twoedge.Location = new System.Drawing.Point(235, 16);
            this.panel_twoedge.Size = new System.Drawing.Size(335, 335);
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage2);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Text = "两边沿间隔";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(6, 4);
            this.label26.Text = "两边沿间隔测量";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label53);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Controls.Add(this.maxValue_twoEdge_textBox);
            this.groupBox3.Controls.Add(this.label37);
            this.groupBox3.Controls.Add(this.minValue_twoEdge_textBox);
            this.groupBox3.Controls.Add(this.label39);
            this.groupBox3.Controls.Add(this.unit_twoEdge_comboBox);
            this.groupBox3.Controls.Add(this.label40);
            this.groupBox3.Controls.Add(this.Edge1_comboBox);
            this.groupBox3.Controls.Add(this.label41);
            this.groupBox3.Controls.Add(this.Edge2_comboBox);
            this.groupBox3.Location = new System.Drawing.Point(6, 22);
            this.groupBox3.Size = new System.Drawing.Size(315, 280);
            this.groupBox3.Text = "测量参数";
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(12, 23);
            this.label53.Text = "测量范围";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(12, 53);
            this.label32.Text = "最大值";
            // 
            // maxValue_twoEdge_textBox
            // 
            this.maxValue_twoEdge_textBox.Location = new System.Drawing.Point(115, 50);
            this.maxValue_twoEdge_textBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(12, 83);
            this.label37.Text = "最小值";
            // 
            // minValue_twoEdge_textBox
            // 
            this.minValue_twoEdge_textBox.Location = new System.Drawing.Point(115, 80);
            this.minValue_twoEdge_textBox.Size = new System.Drawing.Size(150, 21);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(12, 113);
            this.label39.Text = "单位";
            // 
            // unit_twoEdge_comboBox
            // 
            this.unit_twoEdge_comboBox.Items.AddRange(new object[] {
            "秒",
            "Ticks"});
            this.unit_twoEdge_comboBox.Location = new System.Drawing.Point(115, 110);
            this.unit_twoEdge_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(12, 143);
            this.label40.Text = "第一边沿";
            // 
            // Edge1_comboBox
            // 
            this.Edge1_comboBox.Items.AddRange(new object[] {
            "上升沿",
            "下降沿"});
            this.Edge1_comboBox.Location = new System.Drawing.Point(115, 140);
            this.Edge1_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(12, 173);
            this.label41.Text = "第二边沿";
            // 
            // Edge2_comboBox
            // 
            this.Edge2_comboBox.Items.AddRange(new object[] {
            "上升沿",
            "下降沿"});
            this.Edge2_comboBox.Location = new System.Drawing.Point(115, 170);
            this.Edge2_comboBox.Size = new System.Drawing.Size(150, 20);
            // 
            // tabPage_clock
            // 
            this.tabPage_clock.Controls.Add(this.sample_groupBox);
            this.tabPage_clock.Controls.Add(this.groupBox4);
            this.tabPage_clock.Controls.Add(this.groupBox5);
            this.tabPage_clock.Text = "采样时钟";
            // 
            // sample_groupBox
            // 
            this.sample_groupBox.Controls.Add(this.label1);
            this.sample_groupBox.Controls.Add(this.sampleMode_comboBox);
            this.sample_groupBox.Controls.Add(this.label6);
            this.sample_groupBox.Controls.Add(this.textBox_samplelen);
            this.sample_groupBox.Controls.Add(this.label44);
            this.sample_groupBox.Controls.Add(this.textBox_samplerate);
            this.sample_groupBox.Location = new System.Drawing.Point(6, 6);
            this.sample_groupBox.Size = new System.Drawing.Size(300, 115);
            this.sample_groupBox.Text = "采样设置";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Text = "采样模式";
            // 
            // sampleMode_comboBox
            // 
            this.sampleMode_comboBox.Location = new System.Drawing.Point(115, 20);
            this.sampleMode_comboBox.Size = new System.Drawing.Size(150, 20);
            this.sampleMode_comboBox.SelectedIndexChanged += new System.EventHandler(this.sampleMode_comboBox_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 53);
            this.label6.Text = "每通道采样数";
            // 
            // textBox_samplelen
            // 
            this.textBox_samplelen.Location = new System.Drawing.Point(115, 50);
            this.textBox_samplelen.Size = new System.Drawing.Size(150, 21);
            this.textBox_samplelen.Text = "100";
            this.textBox_samplelen.TextChanged += new System.EventHandler(this.samplePerChan_textBox_TextChanged);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(12, 83);
            this.label44.Text = "采样率";
            // 
            // textBox_samplerate
            // 
            this.textBox_samplerate.Location = new System.Drawing.Point(115, 80);
            this.textBox_samplerate.Size = new System.Drawing.Size(150, 21);
            this.textBox_samplerate.Text = "1000";
            this.textBox_samplerate.TextChanged += new System.EventHandler(this.sampleRate_textBox_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.clockType_label);
            this.groupBox4.Controls.Add(this.clockType_comboBox);
            this.groupBox4.Controls.Add(this.label50);
            this.groupBox4.Controls.Add(this.sampClk_comboBox);
            this.groupBox4.Controls.Add(this.label51);
            this.groupBox4.Controls.Add(this.sampEdge_comboBox);
            this.groupBox4.Location = new System.Drawing.Point(6, 127);
            this.groupBox4.Size = new System.Drawing.Size(300, 115);
            this.groupBox4.Text = "采样时钟";
            // 
            // clockType_label
            // 
            this.clockType_label.Location = new System.Drawing.Point(12, 23);
            this.clockType_label.Text = "时钟类型";
            // 
            // clockType_comboBox
            // 
            this.clockType_comboBox.Items.AddRange(new object[] {
            "隐含时钟",
            "采样时钟"});
            this.clockType_comboBox.Location = new System.Drawing.Point(115, 20);
            this.clockType_comboBox.Size = new System.Drawing.Size(150, 20);
            this.clockType_comboBox.SelectedIndexChanged += new System.EventHandler(this.clockType_comboBox_SelectedIndexChanged);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(12, 53);
            this.label50.Text = "采样时钟源";
            // 
            // sampClk_comboBox
            // 
            this.sampClk_comboBox.Location = new System.Drawing.Point(115, 50);
            this.sampClk_comboBox.Size = new System.Drawing.Size(150, 20);
            this.sampClk_comboBox.SelectedIndexChanged += new System.EventHandler(this.sampClk_comboBox_SelectedIndexChanged);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(12, 83);
            this.label51.Text = "有效边沿";
            // 
            // sampEdge_comboBox
            // 
            this.sampEdge_comboBox.Items.AddRange(new object[] {
            "上升沿",
            "下降沿"});
            this.sampEdge_comboBox.Location = new System.Drawing.Point(115, 80);
            this.sampEdge_comboBox.Size = new System.Drawing.Size(150, 20);
            this.sampEdge_comboBox.SelectedIndexChanged += new System.EventHandler(this.sampEdge_comboBox_SelectedIndexChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label55);
            this.groupBox5.Controls.Add(this.numericUpDown_timeout);
            this.groupBox5.Location = new System.Drawing.Point(6, 248);
            this.groupBox5.Size = new System.Drawing.Size(300, 55);
            this.groupBox5.Text = "超时";
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(12, 23);
            this.label55.Text = "超时(秒)";
            // 
            // numericUpDown_timeout
            // 
            this.numericUpDown_timeout.Location = new System.Drawing.Point(115, 20);
            this.numericUpDown_timeout.Size = new System.Drawing.Size(150, 21);
            this.numericUpDown_timeout.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_timeout.ValueChanged += new System.EventHandler(this.numericUpDown_timeout_ValueChanged);
            // 
            // help_splitContainer
            // 
            this.help_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.help_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.help_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.help_splitContainer.Size = new System.Drawing.Size(216, 575);
            this.help_splitContainer.SplitterDistance = 400;
            // 
            // taskType_contextMenuStrip
            // 
            this.taskType_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.边沿计数ToolStripMenuItem,
            this.频率ToolStripMenuItem,
            this.半周期ToolStripMenuItem,
            this.两边沿间隔ToolStripMenuItem,
            this.脉冲测量ToolStripMenuItem,
            this.角位置ToolStripMenuItem,
            this.线性位置ToolStripMenuItem});
            // 
            // 边沿计数ToolStripMenuItem
            // 
            this.边沿计数ToolStripMenuItem.Text = "边沿计数";
            this.边沿计数ToolStripMenuItem.Click += new System.EventHandler(this.边沿计数ToolStripMenuItem_Click);
            // 
            // 频率ToolStripMenuItem
            // 
            this.频率ToolStripMenuItem.Text = "频率";
            this.频率ToolStripMenuItem.Click += new System.EventHandler(this.频率ToolStripMenuItem_Click);
            // 
            // 半周期ToolStripMenuItem
            // 
            this.半周期ToolStripMenuItem.Text = "半周期";
            this.半周期ToolStripMenuItem.Click += new System.EventHandler(this.半周期ToolStripMenuItem_Click);
            // 
            // 两边沿间隔ToolStripMenuItem
            // 
            this.两边沿间隔ToolStripMenuItem.Text = "两边沿间隔";
            this.两边沿间隔ToolStripMenuItem.Click += new System.EventHandler(this.两边沿间隔ToolStripMenuItem_Click);
            // 
            // 脉冲测量ToolStripMenuItem
            // 
            this.脉冲测量ToolStripMenuItem.Text = "脉冲测量";
            this.脉冲测量ToolStripMenuItem.Click += new System.EventHandler(this.脉冲测量ToolStripMenuItem_Click);
            // 
            // 角位置ToolStripMenuItem
            // 
            this.角位置ToolStripMenuItem.Text = "角位置";
            this.角位置ToolStripMenuItem.Click += new System.EventHandler(this.角位置ToolStripMenuItem_Click);
            // 
            // 线性位置ToolStripMenuItem
            // 
            this.线性位置ToolStripMenuItem.Text = "线性位置";
            this.线性位置ToolStripMenuItem.Click += new System.EventHandler(this.线性位置ToolStripMenuItem_Click);
            // 
            // CI_Panel
            // 
            this.Controls.Add(this.splitContainer_1);
            this.Controls.Add(this.tool_toolStrip);
            this.Size = new System.Drawing.Size(800, 600);
            this.tool_toolStrip.ResumeLayout(false);
            this.tool_toolStrip.PerformLayout();
            this.splitContainer_1.Panel1.ResumeLayout(false);
            this.splitContainer_1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_1)).EndInit();
            this.splitContainer_1.ResumeLayout(false);
            this.ctr_splitContainer.Panel1.ResumeLayout(false);
            this.ctr_splitContainer.Panel1.PerformLayout();
            this.ctr_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_splitContainer)).EndInit();
            this.ctr_splitContainer.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_error)).EndInit();
            this.panel_chan.ResumeLayout(false);
            this.ao_tabControl.ResumeLayout(false);
            this.tabPage_config.ResumeLayout(false);
            this.tabPage_config.PerformLayout();
            this.panel_freq.ResumeLayout(false);
            this.tabControl_freq.ResumeLayout(false);
            this.tabPage_freqset.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.panel_line.ResumeLayout(false);
            this.tabControl_line.ResumeLayout(false);
            this.tabPage_lineset.ResumeLayout(false);
            this.tabPage_lineset.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel_semi.ResumeLayout(false);
            this.tabControl_semi.ResumeLayout(false);
            this.tabPage_semiset.ResumeLayout(false);
            this.tabPage_semiset.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel_edge.ResumeLayout(false);
            this.tabControl_edge.ResumeLayout(false);
            this.tabPage_edgeset.ResumeLayout(false);
            this.Edge_groupBox.ResumeLayout(false);
            this.Edge_groupBox.PerformLayout();
            this.panel_ang.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel_pulsewid.ResumeLayout(false);
            this.tabControl_plusewid.ResumeLayout(false);
            this.tabPage_pulsewidset.ResumeLayout(false);
            this.tabPage_pulsewidset.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.panel_twoedge.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage_clock.ResumeLayout(false);
            this.sample_groupBox.ResumeLayout(false);
            this.sample_groupBox.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_timeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.help_splitContainer)).EndInit();
            this.help_splitContainer.ResumeLayout(false);
            this.taskType_contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
