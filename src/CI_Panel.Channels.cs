/*
 * Holds the channel-side logic of the counter-input panel: `m_str` names the measurement kind,
 * `TaskTypeChangeConfig` replaces `m_ChannelConfig` with that kind's defaults and writes the same
 * defaults into the controls, and `InitSampleParam` derives the sample-mode and clock-source
 * choices from the chosen device's attribute bit masks. When a control changes, a per-kind handler
 * copies its new value into the matching parameter group of `m_ChannelConfig`. Channel edits go
 * through a `ModifyChannelToTaskForm`, whose callback returns to `ModifyChannelNamesToList`. The
 * lists `m_channelNames`, `m_channelAnotherNames` and `m_DevType` are rebuilt from the config with
 * one entry each. Device names have the form "Name(Type)" and channel names the form "Name/…", and
 * devices and channels are matched on the part before "(" or "/". While `m_sampling` is set, most
 * edits also raise `m_channelChanged`.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ArtTechnology.ArtDAQ;
using CommonUtility;


namespace CIPanel
{
    public partial class CI_Panel : UserControl
    {
        /// <summary>
        /// 修改通道操作
        /// </summary>
        /// <param name="oldChannelNames"></param>
        public void ModifyChannel_Delegate(List<string> oldChannelNames)
        {
            // An empty list ends here with a message box, so no modify form is created or shown.
            if (oldChannelNames.Count == 0)
            {
                MessageBox.Show("无可调整通道");
                return;
            }
            // These starting lists are replaced, because `GetProDeviceNameList` fills both through
            // out parameters.
            List<string> deviceList = new List<string>();
            List<DeviceAttribute> deviceAttributesList = new List<DeviceAttribute>();
            GetProDeviceNameList(out deviceList, out deviceAttributesList);
            // Each call builds a new form and gives it the panel's own `m_channelNames` list
            // together with the device names and attributes gathered above.
            m_ModifyChanFrm = new ModifyChannelToTaskForm(TaskType.COUNTER_COUNTEDGES, deviceList,m_channelNames,deviceAttributesList);
            // When the user confirms, the form reports the old and new names back through this
            // callback, and `ModifyChannelNamesToList` applies them to the config.
            m_ModifyChanFrm.ModifyChannelNamesDelegate += ModifyChannelNamesToList;
            // `ChannelType` and the old names are set before `UpdateControl`, so the form
            // refreshes against the current measurement kind rather than the counter-edge type
            // given to the constructor.
            m_ModifyChanFrm.ChannelType = m_channelType;
            m_ModifyChanFrm.SetOldChannelName(oldChannelNames);
            m_ModifyChanFrm.UpdateControl();
            // The form opens without blocking, so this method returns before the user makes any
            // change.
            m_ModifyChanFrm.Show();
        }
        /// <summary>
        /// 选中通道操作
        /// </summary>
        /// <param name="channelName"></param>
        public void SelectChannel_Delegate(List<string> channelName)
        {
        }
        /// <summary>
        /// 添加新通道操作
        /// </summary>
        /// <param name="newNames"></param>
        public void AddNewChannelNamesToList(List<string> newNames)
        {
           // This marks a channel change only while sampling is running; otherwise the add is
           // simply stored.
           if(m_sampling)
            {
                m_channelChanged = true;
            }
            // The panel holds a single channel, so only the first new name is kept and any further
            // names are dropped.
            m_channelNames.Clear();
            m_channelNames.Add(newNames[0]);

            // The order matters: `TaskTypeChangeConfig` replaces `m_ChannelConfig` and so clears
            // the channel name, then `InitSampleParam` writes the name, alias and device type back
            // from `m_channelNames[0]`. `GetChannelNamesList` must come last because it clears
            // `m_channelNames` and rebuilds it from that config.
            TaskTypeChangeConfig();
            InitSampleParam();
            GetChannelNamesList();
            // The operation form is refreshed from the three lists just rebuilt, with index 0
            // referring to the single channel.
            m_ChanOperationFrm.AddNewChannel(m_channelAnotherNames, m_channelNames, m_DevType, m_channelNames, 0);
        }
        private void ReNameChannel_Delegate(string newName)
        { 
        }
        public void ModifyChannelNamesToList(List<string> oldNames, List<string> newNames)
        {
            // When the add flag is set, the callback from the modify form is treated as an add.
            // The flag is cleared, so the next callback is handled as a rename again.
            if (AddChannelFlag)
            {
                AddNewChannelNamesToList(newNames);
                AddChannelFlag = false;
                return;
            }
            if (null != oldNames && null != newNames)
            {
                // Old and new lists of different lengths leave the config, the lists and the
                // operation form unchanged.
                if (oldNames.Count != newNames.Count)
                {
                    return;
                }
                // The alias is the current measurement kind (`m_str`), not a name chosen by the
                // user.
                m_ChannelConfig.channelName = newNames[0];
                m_ChannelConfig.channelAnotherName = m_str;
                // Finds the device whose name matches the channel's device part and takes the text
                // between the parentheses as its type. For example, "Dev1/ctr0" yields "Dev1",
                // which matches "Dev1(SIM)". With "(" at 4 and ")" at 8, `Substring(5, 3)` gives
                // "SIM". If several devices match, the last one wins; if none matches, the
                // previous type stays.
                for (int i = 0; i < m_deviceNames.Count; i++)
                {
                    if (m_deviceNames[i].Substring(0, m_deviceNames[i].IndexOf("(")) == newNames[0].Substring(0, newNames[0].IndexOf("/")))
                    {
                        m_ChannelConfig.devTypeChannel = m_deviceNames[i].Substring(m_deviceNames[i].IndexOf("(") + 1, m_deviceNames[i].IndexOf(")") - m_deviceNames[i].IndexOf("(") - 1);
                    }
                }
            }
            // Rebuilds the one-entry lists from the updated config before the operation form is
            // refreshed from them.
            GetChannelNamesList();

            m_ChanOperationFrm.AddNewChannel(m_channelAnotherNames, m_channelNames, m_DevType, m_channelNames, 0);

            // When the new name is on a different device than the old one, `m_channelNames` is
            // replaced by the caller's list itself. From then on, the panel and the caller share
            // that list object.
            if (oldNames[0].Substring(0, oldNames[0].IndexOf("/")) != newNames[0].Substring(0, newNames[0].IndexOf("/")))
            {
                m_channelNames = newNames;
                m_ChannelConfig.channelName = newNames[0];
            }

            // This is the same sampling-time flag that the add path sets.
            if (m_sampling)
            {
                m_channelChanged = true;
            }
        }
        private void GetChannelNamesList()
        { 
            // The three lists run in parallel and each ends with exactly one entry taken from
            // `m_ChannelConfig`. Callers depend on index 0 of each list describing the same
            // channel.
            m_channelAnotherNames.Clear();
            m_channelNames.Clear();
            m_DevType.Clear();

            m_channelAnotherNames.Add(m_ChannelConfig.channelAnotherName);
            m_channelNames.Add(m_ChannelConfig.channelName);
            m_DevType.Add(m_ChannelConfig.devTypeChannel);
        }
        private void DeleteChannels(List<string> channelNames)
        {
            // Only the name list and index are reset; `m_ChannelConfig` keeps the parameters of
            // the removed channel.
            if (m_sampling)
            {
                m_channelChanged = true;
            }
            m_channelNames.Clear();
            m_channelNameIndex = 0;
        }
        private void TaskTypeChangeConfig()
        {
            // A fresh config replaces every parameter group, so only the group enabled by the case
            // below carries `bEnable = true`.
            m_ChannelConfig = new CI_ChannelConfig_Paras();
            // Clears the displayed results by passing an array of nulls sized to the control's
            // dimension.
            DataArray_textBoxArray.SetValues(new string[DataArray_textBoxArray.Dimension]);
          
            // Each case sets the picture, the task type, the result labels and the visible
            // parameter sub-panel, then writes the same defaults into both the controls and the
            // config so the two agree. An unknown kind leaves the UI as it was, with only the
            // empty config from above.
            switch (m_str)
            {
                           
                // Edge counting: counts rising edges downward from 0, with a single result box.
                case "边沿计数":
                    picture_panel.BackgroundImage = new System.Drawing.Bitmap(CIPanel.Properties.Resources.边沿计数);
                  
                    
                    m_channelType = TaskType.COUNTER_COUNTEDGES;
                   
                    text0_label.Text = "计数值";
                    DataArray_textBoxArray1.Visible = false;
                    text1_label.Visible = false;
                    ShowSubPanels(3);

                    counterEdge_comboBox.SelectedIndex = 0;
                    initValue_textBox.Text = "0";
                    counterDir_comboBox.SelectedIndex = 0;
                    m_ChannelConfig.countEdgeParam.bEnable = true;
                    m_ChannelConfig.countEdgeParam.initVal = 0;
                    m_ChannelConfig.countEdgeParam.countEdge = CICountEdgesActiveEdge.Rising;
                    m_ChannelConfig.countEdgeParam.countDir = CICountEdgesCountDirection.Down;
                 
                    break;
                // Frequency: 0.1 Hz to 2 MHz, rising start edge, one-counter low-frequency method,
                // 0.001 s measurement time. The divisor is set to 4 in the config, but this branch
                // sets no text box for it.
                case "频率":
                    picture_panel.BackgroundImage = new System.Drawing.Bitmap(CIPanel.Properties.Resources.频率测量);
                   
                    m_channelType = TaskType.COUNTER_FREQ;
                    
                    text0_label.Text = "频率";
                    DataArray_textBoxArray1.Visible = false;
                    text1_label.Visible = false;
                    ShowSubPanels(0);


                    maxVal_freq_textBox.Text = "2000000";
                    minVal_freq_textBox.Text = "0.1";
                    unit_freq_comboBox.SelectedIndex = 0;
                    startEdge_freq_comboBox.SelectedIndex = 0;
                    measTime_freq_textBox.Text = "0.001";
                    measType_freq_comboBox.SelectedIndex = 0;

                    m_ChannelConfig.freqParam.bEnable = true;
                    m_ChannelConfig.freqParam.maxVal = 2000000.0;
                    m_ChannelConfig.freqParam.units = CIFrequencyUnits.Hertz;
                    m_ChannelConfig.freqParam.minVal = 0.1;
                    m_ChannelConfig.freqParam.startEdge = CIFrequencyStartingEdge.Rising;
                    m_ChannelConfig.freqParam.measTime = 0.001;
                    m_ChannelConfig.freqParam.measMethod = CIFrequencyMeasurementMethod.Low_Frequency_1_Counter;
                    m_ChannelConfig.freqParam.divisor = 4;
                   
                    break;
                // Pulse width is the only kind that shows the second result box, because it
                // reports both a high time and a low time.
                case "脉冲宽度":
                    picture_panel.BackgroundImage = new System.Drawing.Bitmap(CIPanel.Properties.Resources.脉冲宽度测量);
                    
                    m_channelType = TaskType.COUNTER_PULSE;
                    
                    text0_label.Text = "高电平时间";
                    DataArray_textBoxArray1.Visible = true;
                    text1_label.Visible = true;
                    text1_label.Text = "低电平时间";
                    ShowSubPanels(5);

                    maxValue_pulseWidth_textBox.Text = "10";
                    minValue_pulseWidth_textBox.Text = "0.000001";
                    unit_pulseWidth_comboBox.SelectedIndex = 0;

                    m_ChannelConfig.pulseParam.bEnable = true;
                    m_ChannelConfig.pulseParam.maxVal = 10.0;
                    m_ChannelConfig.pulseParam.minVal = 0.000001;
                    m_ChannelConfig.pulseParam.unit = CIPulseTimeUnits.Seconds;
                   
                    break;
                // Linear encoder: starts at position 0, 0.001 m per pulse, X1 decoding, with the Z
                // index off at value 0 and phase A-high B-high.
                case "线位置":
                    picture_panel.BackgroundImage = new System.Drawing.Bitmap(CIPanel.Properties.Resources.线位置测量);
                  
                    m_channelType = TaskType.COUNTER_LINENCODER;
                 
                    text0_label.Text = "线位置";
                    DataArray_textBoxArray1.Visible = false;
                    text1_label.Visible = false;
                    ShowSubPanels(1);

                    initPosition_line_textBox.Text = "0";

                    interval_line_textBox.Text = "0.001";
                    unit_line_comboBox.SelectedIndex = 0;

                    zEnable_line_checkBox.Checked = false;
                    initValue_line_textBox.Text = "0";
                    phase_line_comboBox.SelectedIndex = 0;
                    encoderType_line_comboBox.SelectedIndex = 0;
                    
                    m_ChannelConfig.lineEncoderParam.bEnable = true;
                    m_ChannelConfig.lineEncoderParam.initialPos = 0;
                    m_ChannelConfig.lineEncoderParam.distPerPulse = 0.001;
                    m_ChannelConfig.lineEncoderParam.unit = CILinearEncoderUnits.Meters;
                    m_ChannelConfig.lineEncoderParam.ZiEnable = 0;
                    m_ChannelConfig.lineEncoderParam.ZidxVal = 0;
                    m_ChannelConfig.lineEncoderParam.ZiIndexPhase = CIEncoderZIndexPhase.AHighBHigh;
                    m_ChannelConfig.lineEncoderParam.encodingType = CIEncoderDecodingType.X1;
                    break;
                // Angular encoder: 24 pulses per revolution, starting at 0 degrees, X1 decoding,
                // with the Z index off.
                case "角度位置":
                    m_channelType = TaskType.COUNTER_ANGENCODER;
                    picture_panel.BackgroundImage = new System.Drawing.Bitmap(CIPanel.Properties.Resources.角度测量);
                    
                   
                    text0_label.Text = "角位置";
                    DataArray_textBoxArray1.Visible = false;
                    text1_label.Visible = false;
                    ShowSubPanels(4);

                    pulsePerRev_Ang_textBox.Text = "24";
                    initAngle_Ang_textBox.Text = "0";
                    angUnit_Ang_comboBox.SelectedIndex = 0;
                    zenable_ang_checkBox.Checked = false;
                    zValue_Ang_textBox.Text = "0";
                    zPhase_Ang_comboBox.SelectedIndex = 0;
                    decodingType_Ang_comboBox.SelectedIndex = 0;

                    m_ChannelConfig.angEncoderParam.bEnable = true;
                    m_ChannelConfig.angEncoderParam.encodingType = CIEncoderDecodingType.X1;
                    m_ChannelConfig.angEncoderParam.initAngle = 0;
                    m_ChannelConfig.angEncoderParam.pulsePerRev = 24;
                    m_ChannelConfig.angEncoderParam.unit = CIAngularEncoderUnits.Degrees;
                    m_ChannelConfig.angEncoderParam.ZiEnable = 0;
                    m_ChannelConfig.angEncoderParam.ZidxVal = 0;
                    m_ChannelConfig.angEncoderParam.ZiIndexPhase = CIEncoderZIndexPhase.AHighBHigh;

                    break;
                // Two-edge separation: 1 µs to 10 s, in seconds, rising edge for both the first
                // and second edge.
                case "两边沿间隔":
                    picture_panel.BackgroundImage = new System.Drawing.Bitmap(CIPanel.Properties.Resources.两边沿间隔测量);
                   
                    m_channelType = TaskType.COUNTER_TWOEDGESEP;
                    
                    text0_label.Text = "间隔时间";
                    DataArray_textBoxArray1.Visible = false;
                    text1_label.Visible = false;
                    ShowSubPanels(6);


                    maxValue_twoEdge_textBox.Text = "10";
                    minValue_twoEdge_textBox.Text = "0.000001";
                    unit_twoEdge_comboBox.SelectedIndex = 0;
                    Edge1_comboBox.SelectedIndex = 0;
                    Edge2_comboBox.SelectedIndex = 0;

                    m_ChannelConfig.twoEdgeSepParam.bEnable = true;
                    m_ChannelConfig.twoEdgeSepParam.maxVal = 10;
                    m_ChannelConfig.twoEdgeSepParam.minVal = 0.000001;
                    m_ChannelConfig.twoEdgeSepParam.unit = CITwoEdgeSeparationUnits.Seconds;
                    m_ChannelConfig.twoEdgeSepParam.edge1 = CITwoEdgeSeparationFirstEdge.Rising;
                    m_ChannelConfig.twoEdgeSepParam.edge2 = CITwoEdgeSeparationSecondEdge.Rising;

                    break;
                // Semi-period: 1 µs to 10 s, in seconds.
                case "半周期":
                    picture_panel.BackgroundImage = new System.Drawing.Bitmap(CIPanel.Properties.Resources.半周期测量);
                    
                    m_channelType = TaskType.COUNTER_PERIOD;
                  
                    text0_label.Text = "半周期";
                    DataArray_textBoxArray1.Visible = false;
                    text1_label.Visible = false;
                    ShowSubPanels(2);

                    maxValue_semi_textBox.Text = "10";
                    minValue_semi_textBox.Text = "0.000001";
                    unit_semi_comboBox.SelectedIndex = 0;
                    
                    m_ChannelConfig.semiperiodParam.bEnable = true;
                    m_ChannelConfig.semiperiodParam.maxVal = 10;
                    m_ChannelConfig.semiperiodParam.minVal = 0.000001;
                    m_ChannelConfig.semiperiodParam.unit = CISemiPeriodUnits.Seconds;
                    break;
            }
        }
        private void InitSampleParam()
        {
            // The device is found by comparing the first channel's device part with each device
            // name up to "(". The last match sets `m_deviceID`; with no match, `m_deviceID` keeps
            // its earlier value. `m_channelNames` must hold at least one entry that contains "/".
            int i = 0;
            //找到相应设备的在所有设备中的序号

            for (i = 0; i < m_deviceNames.Count; i++)
            {
                if (m_channelNames[0].Substring(0, m_channelNames[0].IndexOf("/")) == m_deviceNames[i].Substring(0, m_deviceNames[i].IndexOf("(")))
                {
                    m_deviceID = i;
                }
            }
            m_ChannelConfig.channelName = m_channelNames[0];
            m_ChannelConfig.channelAnotherName = m_str;
            // Worked example: for "Dev1(SIM)", "(" is at 4 and ")" at 8, so `Substring(5, 8-4-1)`
            // yields "SIM".
            m_ChannelConfig.devTypeChannel =m_deviceNames[m_deviceID].Substring(m_deviceNames[m_deviceID].IndexOf("(") + 1, m_deviceNames[m_deviceID].IndexOf(")") - m_deviceNames[m_deviceID].IndexOf("(") - 1);
           
            // "1采样(按要求)" is always offered. Bit 0 of the fifth `nSampleMode` entry adds N采样 and
            // bit 1 adds 连续采样, so with 0x3 the list has three items and with 0x1 it has two.
            sampleMode_comboBox.Items.Clear();
            sampleMode_comboBox.Items.Add("1采样(按要求)");
            string[] sampleModes = new string[2] { "N采样", "连续采样" };
            for (i = 0; i < sampleModes.Length; i++)
            {
                if ((m_deviceAttribute[m_deviceID].nSampleMode[4] & (1 << i)) == (1 << i))
                {
                    sampleMode_comboBox.Items.Add(sampleModes[i]);
                }
            }
            sampleMode_comboBox.SelectedIndex = 0;

            // Index 0 is single-sample mode, so the length, rate, clock, edge and timeout inputs
            // are disabled and the clock-type box is hidden until another mode is chosen.
            m_sampParam.sampleMode = SampleQuantityMode.OneSample;
            textBox_samplelen.Enabled =false;
            textBox_samplerate.Enabled = false;
            sampClk_comboBox.Enabled = false;
            clockType_comboBox.Visible = false;
            sampEdge_comboBox.Enabled =false;
            numericUpDown_timeout.Enabled = false;
            


            m_sampParam.sampleRate = Convert.ToDouble(textBox_samplerate.Text);
            m_sampParam.samplePerChan = Convert.ToInt32(textBox_samplelen.Text);         
            // The clock list must be filled before index 0 is selected below.
            RefreshClockSource();

            sampClk_comboBox.SelectedIndex = 0;
            // The clock source is built as "/" + device name + "/" + terminal. For example, device
            // "Dev1(SIM)" with "PFI0" selected gives "/Dev1/PFI0".
            m_sampParam.clkSource = "/" + m_deviceNames[m_deviceID].Substring(0, m_deviceNames[m_deviceID].IndexOf("(")) + "/" + sampClk_comboBox.Text;

            // The edge, timeout and clock type are reset to fixed defaults rather than read from
            // the controls.
            m_sampParam.edge = SampleClockActiveEdge.Rising;
            m_sampParam.timeout = 10.0;
            m_sampParam.clkType = 0;

        }
        private void RefreshClockSource()
        {
            // Bits 5, 7 and 11 of `nSupportTerm` select the terminal families, in that order: PFI,
            // then PXI trigger, then RTSI. The list is rebuilt from scratch on each call.
            int[] valuesIndex = new int[] { 5, 7, 11 };
            sampClk_comboBox.Items.Clear();
            for (int i = 0; i < 3; i++)
            {
                // Example: `nSupportTerm = 1 << 5` (32) passes only the first test, so only PFI
                // entries are added.
                if ((m_deviceAttribute[m_deviceID].nSupportTerm & (1 << valuesIndex[i])) == (1 << valuesIndex[i]))
                {
                    switch (i)
                    {
                        case 0:
                            // One entry per PFI line, so `iPFINum = 8` gives PFI0 to PFI7, and
                            // zero gives none.
                            for (int terminal = 0; terminal < m_deviceAttribute[m_deviceID].iPFINum; terminal++)
                            {
                                sampClk_comboBox.Items.Add("PFI" + terminal.ToString());
                            }
                            break;
                        case 1:
                            // The PXI trigger family adds one entry with no line number.
                            sampClk_comboBox.Items.Add("PXITrig");
                            break;                    
                        case 2:
                            // The RTSI family always adds eight lines, RTSI0 to RTSI7, whatever
                            // the device's counts.
                            for (int terminal = 0; terminal < 8; terminal++)
                            {
                                sampClk_comboBox.Items.Add("RTSI" + terminal.ToString());
                            }
                            break;                    
                    }
                }
            }
        }
        // 文本不是有效数字时（如清空或未输完）保留原值
        private static double ParseOr(string text, double previous)
        {
            // For example, "1e-6" parses to 0.000001, while "" or "0." followed by a letter keeps
            // the previous value.
            double value;
            return double.TryParse(text, out value) ? value : previous;
        }
        private static uint ParseOr(string text, uint previous)
        {
            // Negative or fractional text such as "-1" or "2.5" fails `uint.TryParse`, so the
            // previous value is kept. The type of the field passed as `previous` decides which
            // overload runs.
            uint value;
            return uint.TryParse(text, out value) ? value : previous;
        }
        private void AngEncoderCtrl_TextChanged(object sender, EventArgs e)
        {
            // Unlike most handlers here, this one marks the channel changed whether or not
            // sampling is running.
            m_channelChanged = true;
            for (int i = 0; i < m_angEncoderCtr.Length; i++)
            {
                // The position of the sender in `m_angEncoderCtr` selects the field. Each case
                // then reads its own control by name, so the array order must match the case
                // order: pulses per revolution, initial angle, unit, Z value, Z phase, decoding
                // type.
                if (sender.Equals(m_angEncoderCtr[i]))
                {
                    switch (i)
                    {
                        case 0:
                            m_ChannelConfig.angEncoderParam.pulsePerRev = ParseOr(pulsePerRev_Ang_textBox.Text, m_ChannelConfig.angEncoderParam.pulsePerRev);
                            break;
                        case 1:
                            m_ChannelConfig.angEncoderParam.initAngle = ParseOr(initAngle_Ang_textBox.Text, m_ChannelConfig.angEncoderParam.initAngle);

                            break;
                        case 2:
                            // A `SelectedIndex` of -1 or any index above 2 matches no case, so the
                            // unit keeps its previous value. The same holds for the other
                            // multi-case combo switches.
                            switch (angUnit_Ang_comboBox.SelectedIndex)
                            {

                                case 0:
                                    m_ChannelConfig.angEncoderParam.unit = CIAngularEncoderUnits.Degrees;
                                    break;
                                case 1:
                                    m_ChannelConfig.angEncoderParam.unit = CIAngularEncoderUnits.Rad;
                                    break;
                                case 2:
                                    m_ChannelConfig.angEncoderParam.unit = CIAngularEncoderUnits.Ticks;
                                    break;
                            }
                            break;
                        case 3:
                            // A Z index value that does not parse keeps the previous one; the Z
                            // enable flag itself is set by `zenable_ang_checkBox_CheckedChanged`.
                            m_ChannelConfig.angEncoderParam.ZidxVal = ParseOr(zValue_Ang_textBox.Text, m_ChannelConfig.angEncoderParam.ZidxVal);
                            break;
                        case 4:
                            switch (zPhase_Ang_comboBox.SelectedIndex)
                            {
                                case 0:
                                    m_ChannelConfig.angEncoderParam.ZiIndexPhase = CIEncoderZIndexPhase.AHighBHigh;
                                    break;
                                case 1:
                                    m_ChannelConfig.angEncoderParam.ZiIndexPhase = CIEncoderZIndexPhase.AHighBLow;
                                    break;
                                case 2:
                                    m_ChannelConfig.angEncoderParam.ZiIndexPhase = CIEncoderZIndexPhase.ALowBHigh;
                                    break;
                                case 3:
                                    m_ChannelConfig.angEncoderParam.ZiIndexPhase = CIEncoderZIndexPhase.ALowBLow;
                                    break;
                            }
                            break;
                        case 5:
                            switch (decodingType_Ang_comboBox.SelectedIndex)
                            {
                                case 0:
                                    m_ChannelConfig.angEncoderParam.encodingType = CIEncoderDecodingType.X1;
                                    break;
                                case 1:
                                    m_ChannelConfig.angEncoderParam.encodingType = CIEncoderDecodingType.X2;
                                    break;
                                case 2:
                                    m_ChannelConfig.angEncoderParam.encodingType = CIEncoderDecodingType.X4;
                                    break;
                                case 3:
                                    m_ChannelConfig.angEncoderParam.encodingType = CIEncoderDecodingType.TwoPulse;
                                    break;

                            }
                            break;
                    }
                    break;
                }
            }
        }
        private void LineEncoderCtrl_TextChanged(object sender, EventArgs e)
        {
            // The channel is marked changed only while sampling; the new value is always stored in
            // the config.
            if (m_sampling)
            {
                m_channelChanged = true;
            }
            // The array order must match the cases: initial position, distance per pulse, unit, Z
            // value, Z phase, encoder type.
            for (int i = 0; i < m_lineEncoderCtr.Length; i++)
            {
                if (sender.Equals(m_lineEncoderCtr[i]))
                {
                    switch (i)
                    {
                        case 0:
                            m_ChannelConfig.lineEncoderParam.initialPos = ParseOr(initPosition_line_textBox.Text, m_ChannelConfig.lineEncoderParam.initialPos);
                            break;
                        case 1:
                            m_ChannelConfig.lineEncoderParam.distPerPulse = ParseOr(interval_line_textBox.Text, m_ChannelConfig.lineEncoderParam.distPerPulse);
                            break;
                        case 2:
                            switch (unit_line_comboBox.SelectedIndex)
                            {
                                case 0:
                                    m_ChannelConfig.lineEncoderParam.unit = CILinearEncoderUnits.Meters;
                                    break;
                                case 1:
                                    m_ChannelConfig.lineEncoderParam.unit = CILinearEncoderUnits.Inches;
                                    break;
                                case 2:
                                    m_ChannelConfig.lineEncoderParam.unit = CILinearEncoderUnits.Ticks;
                                    break;
                            }
                            break;
                        case 3:
                            m_ChannelConfig.lineEncoderParam.ZidxVal = ParseOr(initValue_line_textBox.Text, m_ChannelConfig.lineEncoderParam.ZidxVal);
                            break;
                        case 4:
                            switch (phase_line_comboBox.SelectedIndex)
                            {
                                case 0:
                                    m_ChannelConfig.lineEncoderParam.ZiIndexPhase = CIEncoderZIndexPhase.AHighBHigh;
                                    break;
                                case 1:
                                    m_ChannelConfig.lineEncoderParam.ZiIndexPhase = CIEncoderZIndexPhase.AHighBLow;
                                    break;
                                case 2:
                                    m_ChannelConfig.lineEncoderParam.ZiIndexPhase = CIEncoderZIndexPhase.ALowBHigh;
                                    break;
                                case 3:
                                    m_ChannelConfig.lineEncoderParam.ZiIndexPhase = CIEncoderZIndexPhase.ALowBLow;
                                    break;
                            }
                            break;
                        case 5:
                            switch (encoderType_line_comboBox.SelectedIndex)
                            {
                                case 0:
                                    m_ChannelConfig.lineEncoderParam.encodingType = CIEncoderDecodingType.X1;
                                    break;
                                case 1:
                                    m_ChannelConfig.lineEncoderParam.encodingType = CIEncoderDecodingType.X2;
                                    break;
                                case 2:
                                    m_ChannelConfig.lineEncoderParam.encodingType = CIEncoderDecodingType.X4;
                                    break;
                                case 3:
                                    m_ChannelConfig.lineEncoderParam.encodingType = CIEncoderDecodingType.TwoPulse;
                                    break;
                            }
                            break;
                    }
                    break;
                }
            }
        }
        private void TwoEdgeCtrl_TextChanged(object sender, EventArgs e)
        {
            // Cases follow the order of `m_twoEdgeCtr`: maximum, minimum, unit, first edge, second
            // edge.
            if(m_sampling)
            {
                m_channelChanged = true;
            }

            for (int i = 0; i < m_twoEdgeCtr.Length; i++)
            {
                if (sender.Equals(m_twoEdgeCtr[i]))
                {
                    switch (i)
                    {
                        case 0:
                            m_ChannelConfig.twoEdgeSepParam.maxVal = ParseOr(maxValue_twoEdge_textBox.Text, m_ChannelConfig.twoEdgeSepParam.maxVal);
                            break;
                        case 1:
                            m_ChannelConfig.twoEdgeSepParam.minVal = ParseOr(minValue_twoEdge_textBox.Text, m_ChannelConfig.twoEdgeSepParam.minVal);
                            break;
                        case 2:
                            // Any index other than 0, including -1, selects the second value
                            // (Ticks here, Falling for the edges).
                            m_ChannelConfig.twoEdgeSepParam.unit = unit_twoEdge_comboBox.SelectedIndex == 0 ? CITwoEdgeSeparationUnits.Seconds : CITwoEdgeSeparationUnits.Ticks;
                            break;
                        case 3:
                            m_ChannelConfig.twoEdgeSepParam.edge1 = Edge1_comboBox.SelectedIndex == 0 ? CITwoEdgeSeparationFirstEdge.Rising : CITwoEdgeSeparationFirstEdge.Falling;
                            break;
                        case 4:
                            m_ChannelConfig.twoEdgeSepParam.edge2 = Edge2_comboBox.SelectedIndex == 0 ? CITwoEdgeSeparationSecondEdge.Rising : CITwoEdgeSeparationSecondEdge.Falling;
                            break;
                    }
                    break;
                }
            }
        }
        private void SemiPeriodCtrl_TextChanged(object sender, EventArgs e)
        {
            // Cases follow the order of `m_semiPeriodCtr`: maximum, minimum, unit. A unit index
            // other than 0 gives Ticks.
            if (m_sampling)
            {
                m_channelChanged = true;
            }

            for (int i = 0; i < m_semiPeriodCtr.Length; i++)
            {
                if (sender.Equals(m_semiPeriodCtr[i]))
                {
                    switch (i)
                    {
                        case 0:
                            m_ChannelConfig.semiperiodParam.maxVal = ParseOr(maxValue_semi_textBox.Text, m_ChannelConfig.semiperiodParam.maxVal);
                            break;
                        case 1:
                            m_ChannelConfig.semiperiodParam.minVal = ParseOr(minValue_semi_textBox.Text, m_ChannelConfig.semiperiodParam.minVal);
                            break;
                        case 2:
                            m_ChannelConfig.semiperiodParam.unit = unit_semi_comboBox.SelectedIndex == 0 ? CISemiPeriodUnits.Seconds : CISemiPeriodUnits.Ticks;
                            break;
                    }
                    break;
                }
            }
        }
        private void CountEdgeCtrl_TextChanged(object sender, EventArgs e)
        {
            // Cases follow the order of `m_countEdgeCtr`: active edge, initial count, direction.
            if (m_sampling)
            {
                m_channelChanged = true;
            }

            for (int i = 0; i < m_countEdgeCtr.Length; i++)
            {
                if (sender.Equals(m_countEdgeCtr[i]))
                {
                    switch (i)
                    {
                        case 0:
                            m_ChannelConfig.countEdgeParam.countEdge = counterEdge_comboBox.SelectedIndex == 0 ? CICountEdgesActiveEdge.Rising : CICountEdgesActiveEdge.Falling;
                            break;
                        case 1:
                            m_ChannelConfig.countEdgeParam.initVal = ParseOr(initValue_textBox.Text, m_ChannelConfig.countEdgeParam.initVal);
                            break;
                        case 2:
                            // Index 0 is Down, which matches the default the edge-count setup
                            // gives the direction box.
                            switch (counterDir_comboBox.SelectedIndex)
                            {
                                case 0:
                                    m_ChannelConfig.countEdgeParam.countDir = CICountEdgesCountDirection.Down;
                                    break;
                                case 1:
                                    m_ChannelConfig.countEdgeParam.countDir = CICountEdgesCountDirection.Up;
                                    break;
                                case 2:
                                    m_ChannelConfig.countEdgeParam.countDir = CICountEdgesCountDirection.ExternallyControlled;
                                    break;
                            }
                            break;
                      
                    }
                    break;
                }
            }
        }
        private void FreqCtrl_TextChanged(object sender, EventArgs e)
        {
            // Cases follow the order of `m_freqCtr`: maximum, minimum, unit, start edge,
            // measurement time, method, divisor.
            if (m_sampling)
            {
                m_channelChanged = true;
            }
            
            for (int i = 0; i < m_freqCtr.Length; i++)
            {
                if (sender.Equals(m_freqCtr[i]))
                {
                    switch (i)
                    {
                        case 0:
                            m_ChannelConfig.freqParam.maxVal = ParseOr(maxVal_freq_textBox.Text, m_ChannelConfig.freqParam.maxVal);
                            break;
                        case 1:
                            m_ChannelConfig.freqParam.minVal = ParseOr(minVal_freq_textBox.Text, m_ChannelConfig.freqParam.minVal);
                            break;
                        case 2:
                            m_ChannelConfig.freqParam.units = unit_freq_comboBox.SelectedIndex == 0 ? CIFrequencyUnits.Hertz : CIFrequencyUnits.Ticks;
                            break;
                        case 3:
                            m_ChannelConfig.freqParam.startEdge = startEdge_freq_comboBox.SelectedIndex == 0 ? CIFrequencyStartingEdge.Rising : CIFrequencyStartingEdge.Falling;
                            break;
                        case 4:
                            m_ChannelConfig.freqParam.measTime = ParseOr(measTime_freq_textBox.Text, m_ChannelConfig.freqParam.measTime);
                            break;
                        case 5:
                            // The chosen method also decides which extra input is editable. The
                            // measurement time is editable only for the two-counter high-frequency
                            // method, and the divisor only for the large-range method.
                            switch (measType_freq_comboBox.SelectedIndex)
                            {
                                case 0:
                                    m_ChannelConfig.freqParam.measMethod = CIFrequencyMeasurementMethod.Low_Frequency_1_Counter;
                                    divisor_textBox.Enabled = false;
                                    measTime_freq_textBox.Enabled = false;
                                    break;
                                case 1:
                                    m_ChannelConfig.freqParam.measMethod = CIFrequencyMeasurementMethod.High_Frequency_2_Counters;
                                    measTime_freq_textBox.Enabled = true;
                                    divisor_textBox.Enabled = false;
                                    break;
                                case 2:
                                    m_ChannelConfig.freqParam.measMethod = CIFrequencyMeasurementMethod.Large_Range_2_Counters;
                                    measTime_freq_textBox.Enabled = false;
                                    // The divisor box is enabled only if the panel itself is
                                    // enabled.
                                    divisor_textBox.Enabled = this.Enabled;
                                    break;
                            }
                            break;
                        case 6:
                            // The divisor is stored even while its box is disabled; text that does
                            // not parse keeps the previous value.
                            m_ChannelConfig.freqParam.divisor = ParseOr(divisor_textBox.Text, m_ChannelConfig.freqParam.divisor);
                            break;
                    }
                    break;
                }
            }
        }
        private void PulseWidthCtrl_TextChanged(object sender, EventArgs e)
        {
            // Like the angular handler, this one marks the channel changed even when not sampling.
            m_channelChanged = true;
            for (int i = 0; i < m_pulseWidthCtr.Length; i++)
            {
                if (sender.Equals(m_pulseWidthCtr[i]))
                {
                    switch (i)
                    {
                        case 0:
                            m_ChannelConfig.pulseParam.maxVal = ParseOr(maxValue_pulseWidth_textBox.Text, m_ChannelConfig.pulseParam.maxVal);
                            break;
                        case 1:
                            m_ChannelConfig.pulseParam.minVal = ParseOr(minValue_pulseWidth_textBox.Text, m_ChannelConfig.pulseParam.minVal);
                            break;
                        case 2:
                            // The unit is stored as Seconds whichever index the unit box shows.
                            m_ChannelConfig.pulseParam.unit = CIPulseTimeUnits.Seconds;
                            break;
                    }
                    break;
                }
            }
        }

        private void zEnable_line_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_sampling)
            {
                m_channelChanged = true;
            }
            // The Z index enable flag is stored as an integer: 1 when checked, 0 when not.
            m_ChannelConfig.lineEncoderParam.ZiEnable = zEnable_line_checkBox.Checked == true ? 1 : 0;
        }

        private void zenable_ang_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            m_channelChanged = true;
            // This handler sets the changed flag regardless of sampling and stores 1 or 0 for the
            // Z enable flag.
            m_ChannelConfig.angEncoderParam.ZiEnable = zenable_ang_checkBox.Checked == true ? 1 : 0;
        }

        private void 边沿计数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // These starting lists are replaced by the out parameters of `GetProDeviceNameList`.
            List<string> deviceList = new List<string>();
            List<DeviceAttribute> deviceAttributesList = new List<DeviceAttribute>();
            GetProDeviceNameList(out deviceList, out deviceAttributesList);


          
            // Both the constructor and `ChannelType` are given the counter-edge type, so the form
            // opens for edge counting whatever kind is current.
            m_ModifyChanFrm = new ModifyChannelToTaskForm(TaskType.COUNTER_COUNTEDGES,deviceList,m_channelNames,deviceAttributesList);
            m_ModifyChanFrm.ModifyChannelNamesDelegate += ModifyChannelNamesToList;
            m_ModifyChanFrm.ChannelType = TaskType.COUNTER_COUNTEDGES;
            List<string> chanName = new List<string>();
            // The old name comes from the config rather than from `m_channelNames`.
            chanName.Add(m_ChannelConfig.channelName);
            m_ModifyChanFrm.SetOldChannelName(chanName);
            m_ModifyChanFrm.UpdateControl();
            m_ModifyChanFrm.Show();
            // `m_str` is set after the non-blocking `Show`. It still takes effect before the user
            // confirms, so `ModifyChannelNamesToList` stores "边沿计数" as the channel alias.
            m_str = "边沿计数";
        }

        

       

      
        
     
    }
}
