/*
 * A Windows Forms user control that edits a counter-input task. It keeps the device, channel and
 * sample settings, shows one of seven measurement sub-panels at a time, and hosts helper forms for
 * help text, tips and channel operations. The five-argument constructor calls InitForm, which
 * registers the sub-panels, hooks TextChanged handlers on each group of parameter controls, and
 * docks the help and tip forms into help_splitContainer. InitForm also embeds the
 * channel-operation form in chanConfi_groupBox, with its add, delete, modify, select, rename and
 * detail callbacks routed back here. The parameterless constructor only builds the designer
 * controls, so InitForm must run before sub-panels or channel operations are used.
 * InitFormFromFile later copies saved channel and sample settings into the panel and selects the
 * matching combo-box entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArtTechnology.ArtDAQ;
using CommonUtility;


using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CIPanel
{
    /// <summary>
    /// 计数器输入设置面板
    /// </summary>
    public partial class CI_Panel : System.Windows.Forms.UserControl
    {
        //定义帮助窗体
        private CommonUtility.FormHelp m_HelpUpFrm;           //上方帮助窗体
        private CommonUtility.FormTip m_HelpTip;              //下方提示窗体
        private CommonUtility.ModifyChannelToTaskForm m_ModifyChanFrm;  //修改通道
        private CommonUtility.FormChannelOperation m_ChanOperationFrm;  //通道操作窗体               

        /// <summary>
        /// These six sizes are captured once in InitForm and used only to centre a floating help or
        /// tip form over the panel, so they keep the values from the moment InitForm ran even if
        /// the panel is resized later.
        /// </summary>
        private int m_FrmWidth;              //计数器输入面板窗口宽
        private int m_FrmHeight;             //计数器输入面板窗口高
        private int m_FrmHelpWidth;          //计数器输入帮助窗口宽
        private int m_FrmHelpHeight;         //计数器输入帮助窗口高
        private int m_FrmTipWidth;           //计数器输入提示窗口宽
        private int m_FrmTipHeight;          //计数器输入提示窗口高 


        //测量类型（如"频率"），决定创建的通道、读取方式和显示的子面板
        public string m_str;

        /////////定义一些常用的控件数组
        Control[] m_angEncoderCtr;
        /// <summary>
        /// Each array groups one measurement type's input controls. InitForm fills them and hooks
        /// every member's TextChanged to that type's own handler, so a control added to a group's
        /// UI must also be added to its array there to raise that handler.
        /// </summary>
        Control[] m_lineEncoderCtr;
        Control[] m_semiPeriodCtr;
        Control[] m_freqCtr;
        Control[] m_twoEdgeCtr;
        Control[] m_pulseWidthCtr;
        Control[] m_countEdgeCtr;

        public GetParameters m_PipeGetParameters;
        /// <summary>
        /// Assigned in InitForm to a ShowError delegate bound to ShowErrorInfo; it is public so
        /// other code can report errors through this panel.
        /// </summary>
        public ShowError m_ShowErrorDelegate;

        /// <summary>
        /// The controls from here on are created and laid out by InitializeComponent. The seven
        /// panels panel_freq through panel_twoedge among them are switched through m_SubPanels
        /// rather than by name.
        /// </summary>
        private System.Windows.Forms.ToolStrip tool_toolStrip;
        private System.Windows.Forms.ToolStripButton save_toolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton addChan_toolStripButton;
        private System.Windows.Forms.ToolStripButton deleteChan_toolStripButton;
        private System.Windows.Forms.ToolStripButton help_toolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.SplitContainer splitContainer_1;
        private System.Windows.Forms.SplitContainer ctr_splitContainer;
        private System.Windows.Forms.Label text1_label;
        private System.Windows.Forms.Label text0_label;
        private System.Windows.Forms.Panel picture_panel;
        private ArtDAQ.GUI.TextBoxArray DataArray_textBoxArray1;
        private ArtDAQ.GUI.TextBoxArray DataArray_textBoxArray;
        private System.Windows.Forms.Panel panel_chan;
        private System.Windows.Forms.TabControl ao_tabControl;
        private System.Windows.Forms.TabPage tabPage_config;
        private System.Windows.Forms.GroupBox sample_groupBox;
        private System.Windows.Forms.TextBox textBox_samplerate;
        private System.Windows.Forms.TextBox textBox_samplelen;
        private System.Windows.Forms.ComboBox sampleMode_comboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.GroupBox chanConfi_groupBox;
        private System.Windows.Forms.Label taskType_label;
        private System.Windows.Forms.TextBox divisor_textBox;

        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.ComboBox unit_freq_comboBox;
        private System.Windows.Forms.TextBox minVal_freq_textBox;
        private System.Windows.Forms.TextBox maxVal_freq_textBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox measTime_freq_textBox;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.ComboBox startEdge_freq_comboBox;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox measType_freq_comboBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox encoderType_line_comboBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox initPosition_line_textBox;
        private System.Windows.Forms.TextBox interval_line_textBox;
        private System.Windows.Forms.ComboBox unit_line_comboBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox initValue_line_textBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox phase_line_comboBox;
        private System.Windows.Forms.CheckBox zEnable_line_checkBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;


        private System.Windows.Forms.GroupBox groupBox7;

        private System.Windows.Forms.ComboBox unit_semi_comboBox;
        private System.Windows.Forms.TextBox minValue_semi_textBox;
        private System.Windows.Forms.TextBox maxValue_semi_textBox;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox counterDir_comboBox;
        private System.Windows.Forms.ComboBox counterEdge_comboBox;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox initValue_textBox;
        private System.Windows.Forms.Label label59;

        private System.Windows.Forms.ComboBox decodingType_Ang_comboBox;
        private System.Windows.Forms.TextBox pulsePerRev_Ang_textBox;
        private System.Windows.Forms.TextBox initAngle_Ang_textBox;
        private System.Windows.Forms.ComboBox angUnit_Ang_comboBox;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox zValue_Ang_textBox;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.ComboBox zPhase_Ang_comboBox;
        private System.Windows.Forms.CheckBox zenable_ang_checkBox;
        private System.Windows.Forms.Label label48;

        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox startEdge_pulseWidth_comboBox;
        private System.Windows.Forms.ComboBox unit_pulseWidth_comboBox;
        private System.Windows.Forms.TextBox minValue_pulseWidth_textBox;
        private System.Windows.Forms.TextBox maxValue_pulseWidth_textBox;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;

        private System.Windows.Forms.GroupBox Edge_groupBox;
        private System.Windows.Forms.ComboBox Edge2_comboBox;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox Edge1_comboBox;
        private System.Windows.Forms.ComboBox unit_twoEdge_comboBox;
        private System.Windows.Forms.TextBox minValue_twoEdge_textBox;
        private System.Windows.Forms.TextBox maxValue_twoEdge_textBox;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label39;

        private System.Windows.Forms.TabPage tabPage_clock;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox sampClk_comboBox;
        private System.Windows.Forms.Label clockType_label;
        private System.Windows.Forms.ComboBox clockType_comboBox;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.ComboBox sampEdge_comboBox;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.SplitContainer help_splitContainer;
        /// <summary>
        /// Holds one menu item per measurement type; AddChannel_Delegate and the add button pop it
        /// up at the mouse only while no channel exists.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip taskType_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 边沿计数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 频率ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 半周期ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 两边沿间隔ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 脉冲测量ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 角位置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 线性位置ToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Button button_displayError;
        private System.Windows.Forms.PictureBox pictureBox_error;
        private System.Windows.Forms.Panel panel_freq;
        private System.Windows.Forms.TabControl tabControl_freq;
        private System.Windows.Forms.TabPage tabPage_freqset;
        private System.Windows.Forms.ImageList imageList_ci;

        private System.Windows.Forms.Panel panel_line;

        private System.Windows.Forms.TabControl tabControl_line;
        private System.Windows.Forms.TabPage tabPage_lineset;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_semi;
        private System.Windows.Forms.TabControl tabControl_semi;
        private System.Windows.Forms.TabPage tabPage_semiset;
        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.Panel panel_edge;
        private System.Windows.Forms.TabControl tabControl_edge;
        private System.Windows.Forms.TabPage tabPage_edgeset;

        private System.Windows.Forms.Panel panel_ang;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;

        private System.Windows.Forms.Panel panel_pulsewid;
        private System.Windows.Forms.TabControl tabControl_plusewid;
        private System.Windows.Forms.TabPage tabPage_pulsewidset;
        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Panel panel_twoedge;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label53;
        /// <summary>
        /// Receives the saved timeout in InitFormFromFile through Convert.ToDecimal.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_timeout;
        private System.Windows.Forms.ToolStripSplitButton run_toolStripButton;
        private System.Windows.Forms.ToolStripMenuItem abort_ToolStripMenuItem;




        /// <summary>
        /// 设置CI控件的任务名
        /// </summary>
        public string CITaskName
        {
            // Reads the same m_taskName that is also a public field, so both routes always see one
            // value.
            get
            {
                return m_taskName;
            }
            set
            {
                m_taskName = value;
            }
        }

        /// <summary>
        /// 设置CI控件的通道类型
        /// </summary>
        public string CITaskType
        {
            // Wraps m_str, the measurement type string, with no checking on set.
            get
            {
                return m_str;
            }
            set
            {
                m_str = value;
            }
        }

        /// <summary>
        /// 设置/获得计数器输入设备名(List格式)
        /// </summary>
        public string[] CIDeviceNames
        {
            // ToArray returns a new array, so changes to the returned array do not reach
            // m_deviceNames. The setter builds a fresh list with ToList, which throws
            // ArgumentNullException when given null.
            get { return m_deviceNames.ToArray(); }
            set
            {
                m_deviceNames = value.ToList();
            }
        }

        /// <summary>
        /// 设置/获得计数器输入通道名(List格式)
        /// </summary>
        public string[] CIChannelNames
        {
            // Same copy semantics as CIDeviceNames: the getter hands out a new array and the
            // setter detaches from the caller's array by building a new list.
            get { return m_channelNames.ToArray(); }
            set
            {
                m_channelNames = value.ToList();
            }
        }

        /// <summary>
        /// 设置/获得计数器输入设备属性(List格式)
        /// </summary>
        public DeviceAttribute[] CIDeviceAttributes
        {
            // Same copy semantics as the other list properties, applied to the device attribute
            // list.
            get { return m_deviceAttribute.ToArray(); }
            set
            {
                m_deviceAttribute = value.ToList();
            }
        }

        /// <summary>
        /// 通道参数及任务类型代码
        /// </summary>
        public CI_ChannelConfig_Paras CIChannelConfig
        {
            // Returns the live m_ChannelConfig object. InitFormFromFile writes its fields in place
            // and never replaces it, so code holding this reference sees loaded values.
            get { return m_ChannelConfig; }
        }



        /// <summary>
        /// 获得样本信息
        /// </summary>
        public SampParam CISampleParam
        {
            // Returns whatever m_sampParam currently holds. InitFormFromFile assigns that field,
            // so read this after loading to get the loaded settings.
            get { return m_sampParam; }
        }

        public event SaveParasEventHandler m_SaveParasDelegate;


        //箭头隐藏属性窗体时防止闪烁
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters so the styles the control already needs are
                // kept, then ORs in extra extended-style bits rather than overwriting ExStyle.
                CreateParams parms = base.CreateParams;
                parms.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED

                //xp和2003下改为
                if (IsXpOr2003)
                {
                    // On those systems a further extended-style bit is added on top of the
                    // composited bit, and the returned parameters carry both.
                    parms.ExStyle |= 0x00080000;
                }

                return parms;
            }
        }

        private bool IsXpOr2003
        {
            get
            {
                // Matches Win32NT with major version 5 and any minor version except 0. Version 5.1
                // and 5.2 return true; 5.0 and every 6.x or later return false.
                OperatingSystem os = Environment.OSVersion;
                Version vs = os.Version;
                if (os.Platform == PlatformID.Win32NT && vs.Major == 5 && vs.Minor != 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 判断帮助是否显示（默认不显示）
        /// </summary>
        private bool m_bShowHelp = false;

        /// <summary>
        /// US控件类
        /// </summary>
        ArtTechnology.ArtDAQ.DAQTask daqTask = null;

        //计数器输入相关参数

        //计数器输入任务名（创建任务时赋值）
        public string m_taskName = string.Empty;

        /// <summary>
        /// 当前设备
        /// </summary>
        private int m_channelNameIndex = 0;

        /// <summary>
        /// 存储设备名
        /// </summary>
        public List<string> m_deviceNames = new List<string>();

        /// <summary>
        /// 存储通道的全局名
        /// </summary>
        List<string> m_channelAnotherNames = new List<string>();

        /// <summary>
        /// 存储通道名
        /// </summary>
        List<string> m_channelNames = new List<string>();

        /// <summary>
        /// 修改通道时用于暂存设备类型
        /// </summary>
        List<string> m_DevType = new List<string>();

        /// <summary>
        /// 存储设备属性
        /// </summary>
        public List<DeviceAttribute> m_deviceAttribute = new List<DeviceAttribute>();

        //折叠修改通道时用于判断以前修改过的通道，当修改时可直接赋值参数
        List<string> m_lastNames = new List<string>();

        int m_deviceID = 0;


        int m_channelType = 0;
        bool m_start = false;
        bool m_release = false;
        bool m_sampling = false;
        bool m_channelChanged = false;
        bool m_paramChanged = false;
        System.Threading.Thread m_readThread;      //读取线程


        /// <summary>
        /// 计数器通道参数
        /// </summary>
        //发送到FrameXXX窗口
        public CI_ChannelConfig_Paras m_ChannelConfig = new CI_ChannelConfig_Paras();

        /// <summary>
        /// 采样参数
        /// </summary>
        //发送到FrameXXX窗口
        public SampParam m_sampParam = new SampParam();

        /// <summary>
        /// PIPE接收的名字
        /// </summary>
        public List<string> m_PipeChannelRecv = new List<string>();



        /// <summary>
        /// Set to true each time the type menu is popped up to configure the first channel.
        /// </summary>
        bool AddChannelFlag = false;//添加通道完成标志


        /// <summary>
        /// 错误信息
        /// </summary>
        string m_errorMessage = string.Empty;



        /// <summary>
        /// 管理多个下属面板
        /// </summary>
        public System.Windows.Forms.Panel[] m_SubPanels = new Panel[7];

        /// <summary>
        /// 当前活跃的子面板索引
        /// </summary>
        int m_CurrentSubPanelIndex = 0;

        /// <summary>
        /// Designer container that owns non-visual components created by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 主窗体构造函数
        /// </summary>
        /// <param name="taskName">任务名(如CI_Task)</param>
        /// <param name="taskStr">任务类型</param>
        /// <param name="deviceNames">设备名(List格式)</param>
        /// <param name="channelNames">通道名(List格式)</param>
        /// <param name="deviceAttributes">设备属性(List格式)</param>
        public CI_Panel(string taskName, string taskStr, List<string> deviceNames, List<string> channelNames, List<DeviceAttribute> deviceAttributes)
        {
            // Must run first, because InitForm reads the control fields that InitializeComponent
            // creates.
            InitializeComponent();

            m_taskName = taskName;
            m_str = taskStr;
            // The three lists are stored by reference. Later changes the caller makes to these
            // lists are visible here, unlike the CIDeviceNames, CIChannelNames and
            // CIDeviceAttributes setters, which copy.
            m_deviceNames = deviceNames;
            m_channelNames = channelNames;
            m_deviceAttribute = deviceAttributes;


            // Performs all wiring; without this call the sub-panel slots and helper forms stay
            // unset.
            InitForm();
        }

        public CI_Panel()
        {
            // Builds only the designer controls. m_SubPanels slots stay null and the helper forms
            // are not created until InitForm is called.
            InitializeComponent();
        }



        public void InitForm()
        {
            // Slot order: 0 frequency, 1 linear position, 2 semi-period, 3 edge count, 4 angular
            // position, 5 pulse width, 6 two-edge separation. ShowSubPanels dereferences every
            // slot, so all seven must be filled before it is first called.
            m_SubPanels[0] = panel_freq;
            m_SubPanels[1] = panel_line;
            m_SubPanels[2] = panel_semi;
            m_SubPanels[3] = panel_edge;
            m_SubPanels[4] = panel_ang;
            m_SubPanels[5] = panel_pulsewid;
            m_SubPanels[6] = panel_twoedge;

            // TaskTypeChangeConfig and InitSampleParam run before the TextChanged handlers are
            // attached below. Any text changes they cause therefore reach none of the per-type
            // handlers.
            TaskTypeChangeConfig();

            InitSampleParam();

            //初始化控件数组
            m_angEncoderCtr = new Control[] { pulsePerRev_Ang_textBox, initAngle_Ang_textBox, angUnit_Ang_comboBox, zValue_Ang_textBox, zPhase_Ang_comboBox, decodingType_Ang_comboBox };
            // Combo boxes are included in these arrays because their TextChanged also fires when
            // the selected item changes, so selection changes reach the same handler as typed
            // text.
            foreach (Control ctr in m_angEncoderCtr)
            {
                ctr.TextChanged += new EventHandler(AngEncoderCtrl_TextChanged);
            }

            m_lineEncoderCtr = new Control[] { initPosition_line_textBox, interval_line_textBox, unit_line_comboBox, initValue_line_textBox, phase_line_comboBox, encoderType_line_comboBox };
            foreach (Control ctr in m_lineEncoderCtr)
            {
                ctr.TextChanged += new EventHandler(LineEncoderCtrl_TextChanged);
            }

            m_twoEdgeCtr = new Control[] { maxValue_twoEdge_textBox, minValue_twoEdge_textBox, unit_twoEdge_comboBox, Edge1_comboBox, Edge2_comboBox };
            foreach (Control ctr in m_twoEdgeCtr)
            {
                ctr.TextChanged += new EventHandler(TwoEdgeCtrl_TextChanged);
            }

            m_semiPeriodCtr = new Control[] { maxValue_semi_textBox, minValue_semi_textBox, unit_semi_comboBox };
            foreach (Control ctr in m_semiPeriodCtr)
            {
                ctr.TextChanged += new EventHandler(SemiPeriodCtrl_TextChanged);
            }

            m_countEdgeCtr = new Control[] { counterEdge_comboBox, initValue_textBox, counterDir_comboBox };
            foreach (Control ctr in m_countEdgeCtr)
            {
                ctr.TextChanged += new EventHandler(CountEdgeCtrl_TextChanged);
            }

            m_freqCtr = new Control[] { maxVal_freq_textBox, minVal_freq_textBox, unit_freq_comboBox, startEdge_freq_comboBox, measTime_freq_textBox, measType_freq_comboBox, divisor_textBox };
            foreach (Control ctr in m_freqCtr)
            {
                ctr.TextChanged += new EventHandler(FreqCtrl_TextChanged);
            }

            m_pulseWidthCtr = new Control[] { maxValue_pulseWidth_textBox, minValue_pulseWidth_textBox, unit_pulseWidth_comboBox };
            foreach (Control ctr in m_pulseWidthCtr)
            {
                ctr.TextChanged += new EventHandler(PulseWidthCtrl_TextChanged);
            }


            //初始化面板
            m_HelpUpFrm = new CommonUtility.FormHelp(0);

            // Panel and help sizes are read now, after InitializeComponent, and are used later as
            // the centring base in HelpFormFloat and TipFormFloat.
            m_FrmWidth = this.Width;
            m_FrmHeight = this.Height;

            m_FrmHelpWidth = m_HelpUpFrm.Width;
            m_FrmHelpHeight = m_HelpUpFrm.Height;

            // ShowUpdate carries the float/dock choice to ChangeHelpFormShowType, and ShowPart
            // carries a pixel height to HelpFormCollapseType.
            m_HelpUpFrm.ShowUpdate +=  ChangeHelpFormShowType;
            m_HelpUpFrm.ShowPart +=  HelpFormCollapseType;

            // The help form starts docked in the upper part of help_splitContainer.
            HelpFormDock();


            m_HelpTip = new CommonUtility.FormTip();

            m_FrmTipWidth = m_HelpTip.Width;
            m_FrmTipHeight = m_HelpTip.Height;

            // Same pairing for the tip form: ShowUpdate toggles floating and ShowPart sets the
            // lower pane height.
            m_HelpTip.ShowUpdate += ChangeTipFormShowType;
            m_HelpTip.ShowPart +=  TipFormCollapseType;

            // The tip form starts docked in the lower part of help_splitContainer.
            TipFormDock();

            m_ShowErrorDelegate = new ShowError(ShowErrorInfo);

            //切换通道信号时更新计数器输入控制面板相应控件信息          
            m_ChanOperationFrm = new CommonUtility.FormChannelOperation();

            // These six callbacks are how the embedded channel list drives this panel: detail
            // toggling, add, delete, modify, select and rename.
            m_ChanOperationFrm.ShowDetailDelegate += ShowChannelDetail;
            m_ChanOperationFrm.AddChannelDelegate += AddChannel_Delegate;
            m_ChanOperationFrm.DeleteChannelDelegate += DeleteChannel_Delegate;
            m_ChanOperationFrm.ModifyChannelDelegate += ModifyChannel_Delegate;
            m_ChanOperationFrm.SelectChannelDelegate += SelectChannel_Delegate;
            m_ChanOperationFrm.ReNameChannelDelegate += ReNameChannel_Delegate;


            // The embedded form is placed from the group box's own Location, offset 2 pixels right
            // and 12 down, and this point is then interpreted inside the group box once it becomes
            // the parent.
            Point loc = new Point(chanConfi_groupBox.Location.X + 2, chanConfi_groupBox.Location.Y + 12);
            m_ChanOperationFrm.Location = loc;
            // TopLevel must be false before Parent is set, because Windows Forms refuses to add a
            // top-level form as a child control.
            m_ChanOperationFrm.TopLevel = false;
            m_ChanOperationFrm.Parent = chanConfi_groupBox;


            // AddNewChannel receives m_channelAnotherNames and m_DevType as GetChannelNamesList
            // leaves them. m_channelNames is passed in both the third and fourth argument
            // positions.
            GetChannelNamesList();
            m_ChanOperationFrm.AddNewChannel(m_channelAnotherNames, m_channelNames, m_DevType, m_channelNames, 0);

            m_ChanOperationFrm.Show();


            // m_bShowHelp starts false, so this collapses Panel2 of splitContainer_1 and the help
            // area begins hidden.
            HelpFormShowOrNot();

            // The modify-channel form is always created with TaskType.COUNTER_COUNTEDGES and the
            // current device, channel and attribute lists, whatever m_str holds.
            m_ModifyChanFrm = new ModifyChannelToTaskForm(TaskType.COUNTER_COUNTEDGES, m_deviceNames, m_channelNames, m_deviceAttribute);
            m_ModifyChanFrm.ModifyChannelNamesDelegate += ModifyChannelNamesToList;


        }


        public void InitFormFromFile(
            CI_ChannelConfig_Paras paras,
            SampParam samplePara, TriggerParam trigPara)
        {
            // Fields are copied one by one into the existing m_ChannelConfig instead of replacing
            // the object, so CIChannelConfig keeps returning the same instance.
            m_ChannelConfig.channelName = paras.channelName;
            m_ChannelConfig.channelAnotherName = paras.channelAnotherName;
            m_ChannelConfig.devTypeChannel = paras.devTypeChannel;
            m_ChannelConfig.angEncoderParam = paras.angEncoderParam;
            m_ChannelConfig.countEdgeParam = paras.countEdgeParam;
            m_ChannelConfig.freqParam = paras.freqParam;
            m_ChannelConfig.semiperiodParam = paras.semiperiodParam;
            m_ChannelConfig.lineEncoderParam = paras.lineEncoderParam;
            m_ChannelConfig.pulseParam = paras.pulseParam;
            m_ChannelConfig.twoEdgeSepParam = paras.twoEdgeSepParam;



            // Unlike the channel config, the sample settings field is assigned the passed object
            // as a whole.
            m_sampParam = samplePara;
            int clkType = samplePara.clkType;   // 采样模式改变时SetClockType会重设时钟类型

            // Maps the mode to a combo index: FiniteSamples gives 1, ContinuousSamples gives 2,
            // and any other value gives 0.
            switch (m_sampParam.sampleMode)
            {
                case SampleQuantityMode.FiniteSamples:
                    sampleMode_comboBox.SelectedIndex = 1;
                    break;
                case SampleQuantityMode.ContinuousSamples:
                    sampleMode_comboBox.SelectedIndex = 2;
                    break;
                default:
                    sampleMode_comboBox.SelectedIndex = 0;
                    break;
            }

            // Sample length and rate are written as text, using ToString's default formatting.
            textBox_samplelen.Text = m_sampParam.samplePerChan.ToString();
            textBox_samplerate.Text = m_sampParam.sampleRate.ToString();


            // An empty clock source selects the first list entry. Any other source string is
            // written as combo text, so a value not in the list still shows as typed.
            if (m_sampParam.clkSource == "")
            {
                sampClk_comboBox.SelectedIndex = 0;
            }
            else
            {
                sampClk_comboBox.Text = m_sampParam.clkSource;
            }
            // Only Falling selects index 1; every other edge value selects index 0.
            if (m_sampParam.edge == SampleClockActiveEdge.Falling)
                sampEdge_comboBox.SelectedIndex = 1;
            else sampEdge_comboBox.SelectedIndex = 0;
            // The clock type saved before the combo changes is applied last. Value 0 selects index
            // 0 and any other value selects index 1.
            if (clkType == 0)
                clockType_comboBox.SelectedIndex = 0;
            else clockType_comboBox.SelectedIndex = 1;
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the converted timeout
            // lies outside the control's Minimum and Maximum.
            numericUpDown_timeout.Value = Convert.ToDecimal(m_sampParam.timeout);
        }


        /// <summary>
        /// 显示子面板
        /// </summary>
        /// <param name="index">显示第几个</param>
        public void ShowSubPanels(int index)
        {
            // Every slot is visited, so each panel except the chosen one is hidden. With index 3,
            // panel_edge becomes visible and the other six hide. With -1 no slot matches, so all
            // seven hide.
            for (int i = 0; i < m_SubPanels.Length; i++)
            {
                if (i == index)
                {
                    m_SubPanels[i].Visible = true;
                    // Every shown sub-panel is placed at the same fixed point inside its parent.
                    m_SubPanels[i].Location = new Point(235, 16);
                    // Updated only when a slot matches. Calling with -1 keeps the previous index,
                    // which lets ShowChannelDetail restore the same panel later.
                    m_CurrentSubPanelIndex = index;
                }
                else
                    m_SubPanels[i].Visible = false;
            }
        }

        /// <summary>
        /// 帮助窗体悬浮/停靠改变
        /// </summary>
        /// <param name="bFloat">是否悬浮</param>
        public void ChangeHelpFormShowType(bool bFloat)
        {
            // Hidden first so the form is not visible while it moves between docked and top-level
            // hosting.
            m_HelpUpFrm.Hide();

            if (bFloat)
            {
                HelpFormFloat();
            }
            else
            {
                HelpFormDock();
            }
        }

        /// <summary>
        /// 提示窗体悬浮/停靠改变
        /// </summary>
        /// <param name="bFloat">是否悬浮</param>
        public void ChangeTipFormShowType(bool bFloat)
        {
            m_HelpTip.Hide();

            if (bFloat)
            {
                TipFormFloat();
            }
            else
            {
                TipFormDock();
            }
        }

        /// <summary>
        /// 帮助窗体折叠/展开
        /// </summary>
        public void HelpFormCollapseType(int height)
        {
            // Height becomes the upper (help) pane's size. For example, 120 sets SplitterDistance
            // to 120.
            help_splitContainer.SplitterDistance = height;
        }

        /// <summary>
        /// 提示窗体折叠/展开
        /// </summary>
        public void TipFormCollapseType(int height)
        {
            // Height is measured from the bottom for the tip pane. With a 400-pixel container and
            // height 100, SplitterDistance becomes 300, leaving 100 pixels for the tip.
            help_splitContainer.SplitterDistance = help_splitContainer.Height - height;
        }

        #region 辅助函数
        /// <summary>
        /// 通过改变切割条的折叠状态来是否切割框2显示帮助控件（切割框1显示设置控件）
        /// </summary>
        private void HelpFormShowOrNot()
        {
            // Panel2 of splitContainer_1 holds the help area. Collapsing it when m_bShowHelp is
            // false gives the settings area the full width.
            splitContainer_1.Panel2Collapsed = !m_bShowHelp;
        }

        //帮助窗体的设置

        /// <summary>
        /// 帮助窗体悬浮
        /// </summary>
        private void HelpFormFloat()
        {
            //将帮助窗体从切割框中删除并显示在计数器输入窗体
            help_splitContainer.Panel1Collapsed = true;
            // The form must leave the split panel's control collection before it becomes top-level
            // again a few lines below.
            help_splitContainer.Panel1.Controls.Remove(m_HelpUpFrm);

            m_HelpUpFrm.FormBorderStyle = FormBorderStyle.Sizable;
            m_HelpUpFrm.Dock = DockStyle.None;
            Point origin = this.PointToScreen(Point.Empty);
            // Centres the form over the panel's screen origin. For a panel 800 wide and a help
            // form 300 wide, X is origin.X + 400 - 150 = origin.X + 250; Y is worked out the same
            // way from the heights.
            m_HelpUpFrm.Location = new Point(origin.X + m_FrmWidth / 2 - m_FrmHelpWidth / 2, origin.Y + m_FrmHeight / 2 - m_FrmHelpHeight / 2);

            // Set only after the removal above, since a form still inside a control collection
            // cannot be top-level.
            m_HelpUpFrm.TopLevel = true;
            m_HelpUpFrm.Show();
        }

        /// <summary>
        /// 帮助窗体停靠
        /// </summary>
        private void HelpFormDock()
        {
            //将帮助窗体固定到切割框中
            m_HelpUpFrm.TopLevel = false;
            // The border is removed so the docked form blends into the split panel. TopLevel has
            // already been cleared so the Add below is accepted.
            m_HelpUpFrm.FormBorderStyle = FormBorderStyle.None;
            help_splitContainer.Panel1Collapsed = false;
            // Panel1 is uncollapsed before the Add so the docked form has space to fill.
            help_splitContainer.Panel1.Controls.Add(m_HelpUpFrm);


            // Fill makes the form follow the pane size whenever HelpFormCollapseType moves the
            // splitter.
            m_HelpUpFrm.Dock = DockStyle.Fill;
            m_HelpUpFrm.Show();
        }

        //提示窗体的设置

        /// <summary>
        /// 提示窗体悬浮
        /// </summary>
        private void TipFormFloat()
        {
            //将提示窗体从切割框中删除并显示在计数器输入窗体
            help_splitContainer.Panel2Collapsed = true;
            // Same order as HelpFormFloat: remove from the lower pane before the form is made
            // top-level.
            help_splitContainer.Panel2.Controls.Remove(m_HelpTip);

            m_HelpTip.FormBorderStyle = FormBorderStyle.Sizable;
            m_HelpTip.Dock = DockStyle.None;
            Point origin = this.PointToScreen(Point.Empty);
            // Centred the same way as the help form, but using the tip form's own captured size.
            m_HelpTip.Location = new Point(origin.X + m_FrmWidth / 2 - m_FrmTipWidth / 2, origin.Y + m_FrmHeight / 2 - m_FrmTipHeight / 2);

            m_HelpTip.TopLevel = true;
            m_HelpTip.Show();
        }

        /// <summary>
        /// 提示窗体停靠
        /// </summary>
        private void TipFormDock()
        {
            //将提示窗体固定到切割框中
            m_HelpTip.TopLevel = false;
            // Mirrors HelpFormDock, but uses Panel2, the lower pane, of help_splitContainer.
            m_HelpTip.FormBorderStyle = FormBorderStyle.None;
            help_splitContainer.Panel2Collapsed = false;
            help_splitContainer.Panel2.Controls.Add(m_HelpTip);

            // Fill lets the tip follow TipFormCollapseType's splitter changes.
            m_HelpTip.Dock = DockStyle.Fill;
            m_HelpTip.Show();
        }


        /// <summary>
        /// 展开或者折叠通道详细信息
        /// </summary>
        /// <param name="bFlag"></param>
        public void ShowChannelDetail(bool bFlag)
        {
            // True hides every sub-panel through index -1. False re-shows the last active one,
            // because the -1 call left m_CurrentSubPanelIndex untouched.
            if (bFlag)
            {
                ShowSubPanels(-1);
            }
            else
            {
                ShowSubPanels(m_CurrentSubPanelIndex);
            }
        }
        #endregion

        /// <summary>
        /// 帮助按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void help_toolStripButton_Click(object sender, EventArgs e)
        {
            //显示/隐藏帮助界面
            m_bShowHelp = !m_bShowHelp;
            //改变状态
            HelpFormShowOrNot();
        }

        /// <summary>
        /// 右键添加任务
        /// </summary>
        public void AddChannel_Delegate()
        {
            //无通道时使用右键菜单配置通道
            if (m_channelNames.Count == 0)
            {
                // Acts only while no channel exists; with one or more channels the request is
                // ignored. ContextMenuStrip.Show returns without waiting for a pick, so the flag
                // is set while the menu is still open.
                taskType_contextMenuStrip.Show(Control.MousePosition);
                AddChannelFlag = true;
            }
        }

        private void addChan_toolStripButton_Click(object sender, EventArgs e)
        {
            //无通道时使用右键菜单配置通道
            if (m_channelNames.Count == 0)
            {
                // Same behaviour as AddChannel_Delegate, reached from the toolbar instead of the
                // channel form.
                taskType_contextMenuStrip.Show(Control.MousePosition);
                AddChannelFlag = true;
            }
        }

        /// <summary>
        /// 右键删除任务
        /// </summary>
        public void DeleteChannel_Delegate(List<string> channelNames)
        {
            // A null list is ignored entirely, and m_lastNames keeps its previous value.
            if (channelNames != null)
            {
                ///不同的通道类型其所对应的控件也不同所以需要删除
                DeleteChannels(channelNames);

                // Stores the caller's list by reference, not a copy.
                m_lastNames = channelNames;
            }
        }


        /// <summary>
        /// 删除通道事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void deleteChan_toolStripButton_Click(object sender, EventArgs e)
        {
            List<string> selectedNames;
            // The embedded channel form reports which channels were selected for deletion through
            // the out parameter.
            m_ChanOperationFrm.DeleteSelectedChannels(out selectedNames);

            // The names go to DeleteChannels exactly as DeleteSelectedChannels set them.
            DeleteChannels(selectedNames);

            // The same list instance becomes m_lastNames, just as on the delegate path.
            m_lastNames = selectedNames;
        }


    }

}
