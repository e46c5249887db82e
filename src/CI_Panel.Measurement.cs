/*
 * Runs counter measurements on an ArtDAQ device from a panel. The measurement menu opens a channel
 * form and records the measurement kind in m_str, the sample controls fill m_sampParam, and the
 * run button starts a background thread that builds a task, sets its timing, reads values and
 * shows them. The UI and the worker thread share flags: m_sampling keeps the read loops going,
 * m_paramChanged and m_channelChanged end a loop so the run handler can restart it, m_release
 * forces the task to be rebuilt, and m_start marks the span between Start and Stop for abort. The
 * worker sends display updates and button resets back to the UI thread with Invoke, which waits
 * until the UI thread has run them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CIPanel
{
    public partial class CI_Panel : UserControl
    {
        #region Events

        /// <summary>
        /// Opens the channel form for a frequency channel. The form is built with AI_VOLTAGE and
        /// then switched to COUNTER_FREQ through ChannelType. Its old name is set to the current
        /// channel name, and all of this happens before UpdateControl and Show. Show does not wait,
        /// so m_str is set at once. Its exact text "频率" must match the case labels in
        /// CreatePhysicalChannel, DiffReadData and SetClockType, or no channel is created and
        /// nothing is read.
        /// </summary>
        private void 频率ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            List<string> deviceList = new List<string>();
            List<ArtTechnology.ArtDAQ.DeviceAttribute> attributeList = new List<ArtTechnology.ArtDAQ.DeviceAttribute>();
            // Once channels exist, the list holds only the device of the first channel (see
            // GetProDeviceNameList), so the form offers only that device.
            GetProDeviceNameList(out deviceList, out attributeList);
            m_ModifyChanFrm = new CommonUtility.ModifyChannelToTaskForm(CommonUtility.TaskType.AI_VOLTAGE, deviceList, m_channelNames, attributeList);
            // Each click builds a new form and hooks ModifyChannelNamesToList to it, and
            // m_ModifyChanFrm then refers only to the newest form.
            m_ModifyChanFrm.ModifyChannelNamesDelegate += new CommonUtility.ModifyChannelToTaskForm.ModifyChannelNames(ModifyChannelNamesToList);
            m_ModifyChanFrm.ChannelType = CommonUtility.TaskType.COUNTER_FREQ;
            List<string> chanName = new List<string>();
            chanName.Add(m_ChannelConfig.channelName);
            m_ModifyChanFrm.SetOldChannelName(chanName);
            m_ModifyChanFrm.UpdateControl();
            m_ModifyChanFrm.Show();
            m_str = "频率";
        }

        /// <summary>
        /// Same steps as the frequency handler, with COUNTER_PERIOD and the text "半周期", which
        /// CreatePhysicalChannel maps to SemiPeriod.
        /// </summary>
        private void 半周期ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            List<string> deviceList = new List<string>();
            List<ArtTechnology.ArtDAQ.DeviceAttribute> attributeList = new List<ArtTechnology.ArtDAQ.DeviceAttribute>();
            GetProDeviceNameList(out deviceList, out attributeList);
            m_ModifyChanFrm = new CommonUtility.ModifyChannelToTaskForm(CommonUtility.TaskType.AI_VOLTAGE, deviceList, m_channelNames, attributeList);
            m_ModifyChanFrm.ModifyChannelNamesDelegate += new CommonUtility.ModifyChannelToTaskForm.ModifyChannelNames(ModifyChannelNamesToList);
            m_ModifyChanFrm.ChannelType = CommonUtility.TaskType.COUNTER_PERIOD;
            List<string> chanName = new List<string>();
            chanName.Add(m_ChannelConfig.channelName);
            m_ModifyChanFrm.SetOldChannelName(chanName);
            m_ModifyChanFrm.UpdateControl();
            m_ModifyChanFrm.Show();
            m_str = "半周期";
        }

        /// <summary>
        /// Same steps, with COUNTER_TWOEDGESEP and "两边沿间隔", which is mapped to TwoEdgeSepChan and
        /// is one of the three kinds for which SetClockType offers the clock-type choice.
        /// </summary>
        private void 两边沿间隔ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            List<string> deviceList = new List<string>();
            List<ArtTechnology.ArtDAQ.DeviceAttribute> attributeList = new List<ArtTechnology.ArtDAQ.DeviceAttribute>();
            GetProDeviceNameList(out deviceList, out attributeList);
            m_ModifyChanFrm = new CommonUtility.ModifyChannelToTaskForm(CommonUtility.TaskType.AI_VOLTAGE, deviceList, m_channelNames, attributeList);
            m_ModifyChanFrm.ModifyChannelNamesDelegate += new CommonUtility.ModifyChannelToTaskForm.ModifyChannelNames(ModifyChannelNamesToList);
            m_ModifyChanFrm.ChannelType = CommonUtility.TaskType.COUNTER_TWOEDGESEP;
            List<string> chanName = new List<string>();
            chanName.Add(m_ChannelConfig.channelName);
            m_ModifyChanFrm.SetOldChannelName(chanName);
            m_ModifyChanFrm.UpdateControl();
            m_ModifyChanFrm.Show();
            m_str = "两边沿间隔";
        }

        /// <summary>
        /// Same steps, with COUNTER_PULSE. m_str gets "脉冲宽度" rather than the menu's own text,
        /// because that is the label CreatePhysicalChannel (PulseTime) and DiffReadData (low/high
        /// arrays) test for.
        /// </summary>
        private void 脉冲测量ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            List<string> deviceList = new List<string>();
            List<ArtTechnology.ArtDAQ.DeviceAttribute> attributeList = new List<ArtTechnology.ArtDAQ.DeviceAttribute>();
            GetProDeviceNameList(out deviceList, out attributeList);
            m_ModifyChanFrm = new CommonUtility.ModifyChannelToTaskForm(CommonUtility.TaskType.AI_VOLTAGE, deviceList, m_channelNames, attributeList);
            m_ModifyChanFrm.ModifyChannelNamesDelegate += new CommonUtility.ModifyChannelToTaskForm.ModifyChannelNames(ModifyChannelNamesToList);
            m_ModifyChanFrm.ChannelType = CommonUtility.TaskType.COUNTER_PULSE;
            List<string> chanName = new List<string>();
            chanName.Add(m_ChannelConfig.channelName);
            m_ModifyChanFrm.SetOldChannelName(chanName);
            m_ModifyChanFrm.UpdateControl();
            m_ModifyChanFrm.Show();
            m_str = "脉冲宽度";
        }

        /// <summary>
        /// Unlike the other handlers, this one passes m_lastNames as the old names instead of a
        /// one-item list of m_ChannelConfig.channelName. It calls TaskTypeChangeConfig only after
        /// setting m_str, so that call already sees "角度位置".
        /// </summary>
        private void 角位置ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            List<string> deviceList = new List<string>();
            List<ArtTechnology.ArtDAQ.DeviceAttribute> attributeList = new List<ArtTechnology.ArtDAQ.DeviceAttribute>();
            GetProDeviceNameList(out deviceList, out attributeList);
            m_ModifyChanFrm = new CommonUtility.ModifyChannelToTaskForm(CommonUtility.TaskType.AI_VOLTAGE, deviceList, m_channelNames, attributeList);
            m_ModifyChanFrm.ModifyChannelNamesDelegate += new CommonUtility.ModifyChannelToTaskForm.ModifyChannelNames(ModifyChannelNamesToList);
            m_ModifyChanFrm.ChannelType = CommonUtility.TaskType.COUNTER_ANGENCODER;
            m_ModifyChanFrm.SetOldChannelName(m_lastNames);
            m_ModifyChanFrm.UpdateControl();
            m_ModifyChanFrm.Show();
            m_str = "角度位置";
            TaskTypeChangeConfig();
        }

        /// <summary>
        /// Same steps as the frequency handler, with COUNTER_LINENCODER and "线位置", which
        /// CreatePhysicalChannel maps to LinEncoder.
        /// </summary>
        private void 线性位置ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            List<string> deviceList = new List<string>();
            List<ArtTechnology.ArtDAQ.DeviceAttribute> attributeList = new List<ArtTechnology.ArtDAQ.DeviceAttribute>();
            GetProDeviceNameList(out deviceList, out attributeList);
            m_ModifyChanFrm = new CommonUtility.ModifyChannelToTaskForm(CommonUtility.TaskType.AI_VOLTAGE, deviceList, m_channelNames, attributeList);
            m_ModifyChanFrm.ModifyChannelNamesDelegate += new CommonUtility.ModifyChannelToTaskForm.ModifyChannelNames(ModifyChannelNamesToList);
            m_ModifyChanFrm.ChannelType = CommonUtility.TaskType.COUNTER_LINENCODER;
            List<string> chanName = new List<string>();
            chanName.Add(m_ChannelConfig.channelName);
            m_ModifyChanFrm.SetOldChannelName(chanName);
            m_ModifyChanFrm.UpdateControl();
            m_ModifyChanFrm.Show();
            m_str = "线位置";
        }

        /// <summary>
        /// Handles user clicks and is also invoked from the worker thread with a null sender, both
        /// after a finite read and when a loop ends because of a pending change.
        /// </summary>
        private void run_toolStripButton_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                ResetMessageInfo();     // 复位报错信息

                // 判断是否需要更改运行按钮状态
                if (m_sampling && (m_paramChanged || m_channelChanged))
                {
                    // Sampling with a pending change keeps m_sampling true, so the block below
                    // starts a fresh reader thread. Example: during continuous reading the rate is
                    // edited and m_paramChanged turns true; the loop exits, the worker invokes
                    // this handler, and the new thread reuses the task with a new clock.
                    // m_channelChanged is left set here, and ThreadReadData clears it when it
                    // rebuilds the task.
                    m_paramChanged = false;      // 复位参数更改标志位
                }
                else
                {
                    // Plain toggle. Example: after a finite read with no pending change, the
                    // worker's call turns m_sampling from true to false, so the stop branch below
                    // runs.
                    m_sampling = !m_sampling;
                    m_paramChanged = false;      // 复位参数更改标志位
                }

                // 更改运行按钮状态
                if (m_sampling)
                {
                    run_toolStripButton.Image = new Bitmap(Properties.Resources.stop);
                    run_toolStripButton.Text = "停止";
                    abort_ToolStripMenuItem.Enabled = true;
                    // Every start makes a new thread. It ends by itself when its single read or
                    // loop finishes; only CIPanel_PanelClosing waits for it.
                    m_readThread = new System.Threading.Thread(ThreadReadData);
                    m_readThread.Start(); 
                }
                else
                {
                    // m_release makes the worker Clear the task after Stop, and makes the next
                    // start create a new DAQTask.
                    m_release = true;
                    run_toolStripButton.Image = new Bitmap(Properties.Resources.run);
                    run_toolStripButton.Text = "运行";
                    abort_ToolStripMenuItem.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                // Errors raised here only light the error indicator and put the button back to its
                // run state.
                ShowErrorInfo(exception.ToString());
                ResetButtonStatus(run_toolStripButton);
            }
        }

        // 复位按钮状态
        private void ResetButtonStatus(ToolStripSplitButton button) 
        {
            // Reached on the UI thread directly or through Invoke from the worker.
            button.Image = new Bitmap(Properties.Resources.run);
            button.Text = "运行";
            // Because m_release is set, ThreadReadData creates a new task on the next run even
            // when daqTask is still set.
            m_release = true;     // 需要重新创建任务

            // 关闭读取线程
            if (m_sampling)
            {
                // Clearing m_sampling ends the worker's read loops at their next check, after the
                // read in progress returns.
                m_sampling = false;
            }
        }

        // 复位报错信息
        private void ResetMessageInfo()
        {
            // 复位报错指示灯和报错按钮
            pictureBox_error.Visible = false;
            // Called at the start of every run click, so an error from an earlier run does not
            // stay visible; m_errorMessage is emptied as well.
            button_displayError.Visible = false;

            // 清除报错信息
            m_errorMessage = string.Empty;
        }
        
        // 采集数据
        private void ThreadReadData()
        {
            // Body of the reader thread: it builds or reuses the task, sets timing, starts the
            // task, reads until the loop ends, then stops and possibly clears the task.
            try
            {
                #region 创建CI任务
                // A new task is needed on the first run, or after a stop, abort or error has set
                // m_release.
                if (daqTask == null||m_release)
                {
                    m_release = false;

                    if (daqTask != null)
                    {
                        // The old task is cleared before its reference is replaced, so it is not
                        // left running on the device.
                        daqTask.TaskAction.Clear();  // 清除上一个任务
                    }

                    // Flags are cleared before the build rather than after, so a change made while
                    // the task is being built still ends the coming read loop.
                    m_channelChanged = false; 
                    m_paramChanged = false;

                    daqTask = new ArtTechnology.ArtDAQ.DAQTask(m_taskName);  // 创建计数器通道任务

                    // 创建计数器通道
                    CreatePhysicalChannel(daqTask);
                }
                else
                {
                    // Only a channel change (mode, clock source, clock type) rebuilds the task. A
                    // parameter-only change reuses it, and ConfigSampleClock below applies the new
                    // values.
                    if (m_channelChanged)
                    {
                        m_paramChanged = false; 
                        m_channelChanged = false;

                        daqTask.TaskAction.Clear();  // 清除上一个任务

                        daqTask = new ArtTechnology.ArtDAQ.DAQTask(m_taskName);  // 创建计数器通道任务

                        // 创建计数器通道
                        CreatePhysicalChannel(daqTask);
                    }
                }
                #endregion
                // 配置采样时钟
                if (m_sampParam.sampleMode !=ArtTechnology.ArtDAQ.SampleQuantityMode.HWTimedSinglePoint)
                {
                    // Skipped in hardware-timed single-point mode, where the task is started
                    // without calling Implicit or SampleClock.
                    ConfigSampleClock(daqTask);
                }
                daqTask.TaskAction.Start(); // 任务开始
                // m_start is true only between Start and Stop, so abort calls Abort only on a task
                // that was started.
                m_start = true;
                #region 读取数据
                // Blocks this thread until the single read ends or a loop ends.
                DiffReadData(daqTask);
                daqTask.TaskAction.Stop();  // 停止任务
                m_start=false;
                // The task is cleared only when a stop was requested. After a change it is kept,
                // so the restarted thread can reuse it.
                if (m_release)
                {
                daqTask.TaskAction.Clear(); // 清除任务
                }
                #endregion
                // 重置运行按钮状态
                if (m_sampling)
                {
                    // m_sampling is still true only when the loop ended on a pending change, and
                    // the handler then restarts reading. After a finite read the handler has
                    // already set m_sampling to false, so it is not toggled twice.
                    tool_toolStrip.Invoke(new Action<object, System.EventArgs>(run_toolStripButton_ButtonClick), new object[] { null, EventArgs.Empty });
                }
            }
            catch (Exception ex)
            {
                // 重置按钮状态
                tool_toolStrip.Invoke(new Action<ToolStripSplitButton>(ResetButtonStatus), new object[] { run_toolStripButton });
                // Errors whose text contains "-88709" are not shown. The button is still reset and
                // the task is still stopped and cleared.
                if (!ex.ToString().Contains("-88709"))
                {
                this.Invoke(m_ShowErrorDelegate, new object[] { ex.ToString() });
                }
                // daqTask is stopped and cleared but keeps its reference. The m_release flag set
                // by ResetButtonStatus makes the next run build a new task.
                if (daqTask != null)
                {
                    // 停止任务
                    daqTask.TaskAction.Stop();

                    // 清除任务
                    daqTask.TaskAction.Clear();
                }
            }
        }

        // 配置物理通道
        private void CreatePhysicalChannel(ArtTechnology.ArtDAQ.DAQTask taskHandle)
        {
            // 根据m_str记录的测量类型创建不同的CI物理通道任务
            try
            {
                // m_str picks the channel kind, and text that matches no case creates no channel.
                // The "边沿计数" branch reads countEdgeParam; the edge-count menu handler sets that text.
                switch (m_str)
                {
                    case "边沿计数":
                        taskHandle.CIChannel.CountEdges(m_ChannelConfig.channelName, "", m_ChannelConfig.countEdgeParam.countEdge, m_ChannelConfig.countEdgeParam.initVal, m_ChannelConfig.countEdgeParam.countDir);
                        break;
                    case "两边沿间隔":
                        taskHandle.CIChannel.TwoEdgeSepChan(m_ChannelConfig.channelName, "", m_ChannelConfig.twoEdgeSepParam.minVal, m_ChannelConfig.twoEdgeSepParam.maxVal, m_ChannelConfig.twoEdgeSepParam.unit, m_ChannelConfig.twoEdgeSepParam.edge1, m_ChannelConfig.twoEdgeSepParam.edge2,"");
                        break;
                    case "角度位置":
                        taskHandle.CIChannel.AngEncoder(m_ChannelConfig.channelName, "", m_ChannelConfig.angEncoderParam.encodingType, m_ChannelConfig.angEncoderParam.ZiEnable, m_ChannelConfig.angEncoderParam.ZidxVal, m_ChannelConfig.angEncoderParam.ZiIndexPhase, m_ChannelConfig.angEncoderParam.unit, m_ChannelConfig.angEncoderParam.pulsePerRev, m_ChannelConfig.angEncoderParam.initAngle,"");
                        break;
                    case "线位置":
                        taskHandle.CIChannel.LinEncoder(m_ChannelConfig.channelName, "", m_ChannelConfig.lineEncoderParam.encodingType, m_ChannelConfig.lineEncoderParam.ZiEnable, m_ChannelConfig.lineEncoderParam.ZidxVal, m_ChannelConfig.lineEncoderParam.ZiIndexPhase, m_ChannelConfig.lineEncoderParam.unit, m_ChannelConfig.lineEncoderParam.distPerPulse, m_ChannelConfig.lineEncoderParam.initialPos, "" );
                        break;
                    case "脉冲宽度":
                        taskHandle.CIChannel.PulseTime(m_ChannelConfig.channelName,"",m_ChannelConfig.pulseParam.minVal, m_ChannelConfig.pulseParam.maxVal,m_ChannelConfig.pulseParam.unit);
                        break;
                    case "频率":
                        taskHandle.CIChannel.Freq(m_ChannelConfig.channelName,"",m_ChannelConfig.freqParam.minVal, m_ChannelConfig.freqParam.maxVal, m_ChannelConfig.freqParam.units, m_ChannelConfig.freqParam.startEdge, m_ChannelConfig.freqParam.measMethod, m_ChannelConfig.freqParam.measTime, m_ChannelConfig.freqParam.divisor, "");
                        break;
                    case "半周期":
                        taskHandle.CIChannel.SemiPeriod(m_ChannelConfig.channelName,"",m_ChannelConfig.semiperiodParam.minVal, m_ChannelConfig.semiperiodParam.maxVal, m_ChannelConfig.semiperiodParam.unit,"");
                        break;
                 }
            }
            catch (Exception ex)
            {
                // The exception is rethrown, so ThreadReadData stops before timing and Start and
                // shows the device's message. The half-built task is cleared, and setting daqTask
                // to null makes the next ThreadReadData build a new task through its null check.
                this.Invoke(m_ShowErrorDelegate, new object[] { ex.ToString() });

                // 重置按钮状态
                tool_toolStrip.Invoke(new Action<ToolStripSplitButton>(ResetButtonStatus), new object[] { run_toolStripButton });

                taskHandle.TaskAction.Clear();  // 清除未建成的任务
                daqTask = null;
                throw;
            }
        }

        // 配置样本时钟
        private void ConfigSampleClock(ArtTechnology.ArtDAQ.DAQTask taskHandle)
        {
            // clkType 0 uses Implicit, with only the mode and samples per channel. Any other
            // value, such as 1, or -1 when no clock type is selected, uses SampleClock with
            // clkSource, sampleRate and edge.
            if (m_sampParam.clkType == 0)  // 隐含时钟配置
            {
                taskHandle.Timing.Implicit(m_sampParam.sampleMode, m_sampParam.samplePerChan);
            }
            else
            {
                taskHandle.Timing.SampleClock(m_sampParam.clkSource, m_sampParam.sampleRate, m_sampParam.edge, m_sampParam.sampleMode, m_sampParam.samplePerChan);
            }
        }

        // 读取数据
        private void DiffReadData(ArtTechnology.ArtDAQ.DAQTask taskHandle)
        {
            // Buffers are sized once per call from samplePerChan. A length change during
            // continuous reading sets m_paramChanged, which ends the loop, so the restarted call
            // gets the new size.
            UInt32[] dataArray = new UInt32[m_sampParam.samplePerChan];
            double[] Data = new double[m_sampParam.samplePerChan];
            int read;

            switch (m_str)
            {
                case "边沿计数":
                    switch (m_sampParam.sampleMode)                      // 根据采集类型成对作业
                    {
                        case ArtTechnology.ArtDAQ.SampleQuantityMode.FiniteSamples:     // 有限点采集

                            // One read of up to samplePerChan values, waiting at most timeout. The
                            // read count is not used, so the whole array is shown.
                            taskHandle.CounterReader.ReadMultiSampleU32(m_sampParam.timeout, ref dataArray, out read);
                            DataArray_textBoxArray.Invoke(new Action<UInt32[]>(DisplayUintData), new Object[] { dataArray });
                            // With no pending change, the run handler turns m_sampling to false
                            // and puts the button back, which ends the finite run.
                            tool_toolStrip.Invoke(new Action<object, System.EventArgs>(run_toolStripButton_ButtonClick), new object[] { null,EventArgs.Empty  }); // 触发运行按钮使状态复位
                           
                            break;
                        case ArtTechnology.ArtDAQ.SampleQuantityMode.ContinuousSamples: // 连续采集

                            // Conditions are checked only between reads, so a stop takes effect
                            // after the current read returns or times out.
                            while (m_sampling && !m_paramChanged && !m_channelChanged)
                            {
                                taskHandle.CounterReader.ReadMultiSampleU32(m_sampParam.timeout, ref dataArray, out read);
                                DataArray_textBoxArray.Invoke(new Action<UInt32[]>(DisplayUintData), new Object[] { dataArray });
                            }

                            break;
                        case ArtTechnology.ArtDAQ.SampleQuantityMode.HWTimedSinglePoint:// 实时单点采集

                            while (m_sampling && !m_paramChanged&&!m_channelChanged)
                            {
                                // Only element 0 is used, which needs samplePerChan of at least 1.
                                taskHandle.CounterReader.ReadSingleSampleU32(m_sampParam.timeout, ref dataArray[0]);
                                DataArray_textBoxArray.Invoke(new Action<string>(DisplayOneSample), new Object[] { dataArray[0].ToString() });
                            }

                            break;
                        default:

                            break;
                    }
                    break;
                case "频率":
                case "线位置":
                case "半周期":
                case "两边沿间隔":
                case "角度位置":
                    switch (m_sampParam.sampleMode)
                    {
                        case ArtTechnology.ArtDAQ.SampleQuantityMode.FiniteSamples:     // 有限点采集

                            // Here the button is reset before the values are shown. Both Invoke
                            // calls wait for the UI thread, so only the order the user sees
                            // changes.
                            taskHandle.CounterReader.ReadMultiSampleDouble(m_sampParam.timeout, ref Data, out read);
                            tool_toolStrip.Invoke(new Action<object, System.EventArgs>(run_toolStripButton_ButtonClick), new object[] { null, EventArgs.Empty }); // 触发运行按钮使状态复位
                            DataArray_textBoxArray.Invoke(new Action<double[]>(DisplayDblData), new Object[] { Data });

                            break;
                        case ArtTechnology.ArtDAQ.SampleQuantityMode.ContinuousSamples: // 连续采集

                            while (m_sampling && !m_paramChanged && !m_channelChanged)
                            {
                                taskHandle.CounterReader.ReadMultiSampleDouble(m_sampParam.timeout, ref Data, out read);
                                DataArray_textBoxArray.Invoke(new Action<double[]>(DisplayDblData), new Object[] { Data });
                            }

                            break;
                        case ArtTechnology.ArtDAQ.SampleQuantityMode.HWTimedSinglePoint:// 实时单点采集

                            while (m_sampling && !m_paramChanged && !m_channelChanged)
                            {
                                taskHandle.CounterReader.ReadSingleSampleDouble(m_sampParam.timeout, ref Data[0]);
                                // "f4" keeps four decimals, e.g. 3.14159265 is shown as "3.1416".
                                DataArray_textBoxArray.Invoke(new Action<string>(DisplayOneSample), new Object[] { Data[0].ToString("f4") });
                            }

                            break;
                        default:

                            break;
                    }
                    break;
                case "脉冲宽度":
                    // Pulse readings come in pairs; low feeds the first grid and high the second.
                    double[] low = new double[m_sampParam.samplePerChan];
                    double[] high = new double[m_sampParam.samplePerChan];
                    switch (m_sampParam.sampleMode)
                    {
                        case ArtTechnology.ArtDAQ.SampleQuantityMode.FiniteSamples:     // 有限点采集

                            // One finite read fills both arrays, then the button is reset and both
                            // grids are filled.
                            taskHandle.CounterReader.ReadMultiSamplePulseTime(m_sampParam.timeout, ref low, ref high, out read);
                            tool_toolStrip.Invoke(new Action<object, System.EventArgs>(run_toolStripButton_ButtonClick), new object[] { null, EventArgs.Empty }); // 触发运行按钮使状态复位
                            DataArray_textBoxArray.Invoke(new Action<double[]>(DisplayDblData), new Object[] { low }); 
                            DataArray_textBoxArray1.Invoke(new Action<double[]>(DisplayDblData1), new Object[] { high });
                            break;
                        case ArtTechnology.ArtDAQ.SampleQuantityMode.ContinuousSamples: // 连续采集

                            while (m_sampling && !m_paramChanged && !m_channelChanged)
                            {
                                taskHandle.CounterReader.ReadMultiSamplePulseTime(m_sampParam.timeout, ref low, ref high, out read);
                                DataArray_textBoxArray.Invoke(new Action<double[]>(DisplayDblData), new Object[] { low }); 
                                DataArray_textBoxArray1.Invoke(new Action<double[]>(DisplayDblData1), new Object[] { high });
                            }

                            break ;
                        case ArtTechnology.ArtDAQ.SampleQuantityMode.HWTimedSinglePoint:// 实时单点采集

                            while (m_sampling && !m_paramChanged && !m_channelChanged)
                            {
                                // Data[0] and Data[1] receive the low and high time, which needs
                                // samplePerChan of at least 2.
                                taskHandle.CounterReader.ReadSingleSamplePulseTime(m_sampParam.timeout, ref Data[0], ref Data[1]);
                                DataArray_textBoxArray.Invoke(new Action<string>(DisplayOneSample), new Object[] { Data[0].ToString() });
                                DataArray_textBoxArray1.Invoke(new Action<string>(DisplayOneSample1), new Object[] { Data[1].ToString() });
                            }

                            break;
                        default:

                            break;
                    }
                    break;
                
                default:
                    break;
            }
        }

        // 显示整型数据
        private void DisplayUintData(UInt32[] dataArray)
        {
            // Each count becomes a decimal string, one per grid cell.
            DataArray_textBoxArray.SetValues(Array.ConvertAll(dataArray, value => Convert.ToString(value)));
        }

        // 显示十进制数据
        private void DisplayDblData(double[] dataArray)
        {
            // Every value gets four decimals, e.g. 0.5 becomes "0.5000".
            DataArray_textBoxArray.SetValues(Array.ConvertAll(dataArray, value => value.ToString("f4")));
        }

        // 显示单词采样数据
        private void DisplayOneSample(string text)
        {
            // Writes only cell 0; in single-point mode the grid has one cell.
            DataArray_textBoxArray.SetSingleValue(0, text);
        }
        private void DisplayOneSample1(string text)
        {
            DataArray_textBoxArray1.SetSingleValue(0, text);
        }


        //显示高电平
        private void DisplayDblData1(double[] dataArray)
        {
            // Convert.ToString gives no fixed decimals, unlike DisplayDblData, so 0.5 is shown as
            // "0.5".
            DataArray_textBoxArray1.SetValues(Array.ConvertAll(dataArray, value => Convert.ToString(value)));
        }

        // 根据任务类型设置采样类型
        private void SetClockType()
        {
            // The bit test holds only when every bit of Change is set in nTimingSupt[4]. If that
            // bit is clear, clkType becomes 1 and ConfigSampleClock always uses SampleClock.
            if ((m_deviceAttribute[m_deviceID].nTimingSupt[4] & (uint)ArtTechnology.ArtDAQ.SampleClockTimingType.Change) ==
                (uint)ArtTechnology.ArtDAQ.SampleClockTimingType.Change)
            {
                // Only these three kinds offer the clock-type choice. They default to clkType 0
                // (Implicit), with the source and edge controls disabled.
                if (m_str == "频率" || m_str == "半周期" || m_str == "两边沿间隔") // 有无外同步采集源同步设置
                {
                    clockType_comboBox.Visible=true;
                    sampClk_comboBox.Enabled = false;  // 采样时钟输入
                    sampEdge_comboBox.Enabled = false;

                    m_sampParam.clkType = 0;              // 立即同步
                    clockType_label.Visible= true;

                }
                else
                {
                    clockType_comboBox.Visible = false;
                    // Other kinds hide the choice and are fixed to SampleClock timing.
                    m_sampParam.clkType = 1;              // 外部同步
                    clockType_label.Visible = false;
                }
            }
            else
            {
                clockType_comboBox.Visible = false;
                m_sampParam.clkType = 1;    // 外部同步
                clockType_label.Visible = false;
            }
        }
        #endregion

        #region Events : SampleParam

        private void sampleMode_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 判断当前采集状态，如果采集则通道改变标志位为有效
            if (m_sampling)
            {
                // A mode change while sampling sets m_channelChanged, so the read loop ends and
                // the task is rebuilt with the new mode.
                m_channelChanged = true;
            }

            // 配置默认采样方式
            textBox_samplelen.Enabled = true;
            textBox_samplerate.Enabled = true;
            sampClk_comboBox.Enabled = true;
            clockType_comboBox.Visible = true;
            sampEdge_comboBox.Enabled = true;
            numericUpDown_timeout.Enabled = true;
            SetClockType();

            // DisplayDataArrayGrid设置单行多列模式
            DataArray_textBoxArray.Dimension = Convert.ToUInt32(m_sampParam.samplePerChan);
            DataArray_textBoxArray1.Dimension = Convert.ToUInt32(m_sampParam.samplePerChan);
            // The default branch takes any text other than "N采样" and "连续采样", including empty text,
            // as hardware-timed single point.
            switch (sampleMode_comboBox.Text)
            {
                case "N采样":   // 有限样本点采样
                    m_sampParam.sampleMode = ArtTechnology.ArtDAQ.SampleQuantityMode.FiniteSamples;
                    break;
                case "连续采样": // 连续样本点采样
                    m_sampParam.sampleMode = ArtTechnology.ArtDAQ.SampleQuantityMode.ContinuousSamples;
                    break;
                default:        // 实时采样
                    m_sampParam.sampleMode = ArtTechnology.ArtDAQ.SampleQuantityMode.HWTimedSinglePoint;
                    // Length, rate, clock, edge and timeout are disabled here because single-point
                    // reads take one value at a time.
                    textBox_samplelen.Enabled = false;

                    textBox_samplerate.Enabled = false;
                    sampClk_comboBox.Enabled = false;
                    clockType_comboBox.Visible = false;
                    sampEdge_comboBox.Enabled = false;
                    numericUpDown_timeout.Enabled = false;

                    // Grids shrink to one cell, matching the index 0 (and 1) writes in
                    // DiffReadData.
                    DataArray_textBoxArray.Dimension = 1;
                    DataArray_textBoxArray1.Dimension = 1;
                    break;
            }
        }

        // 样本长度改变
        private void samplePerChan_textBox_TextChanged(object sender, EventArgs e)
        {
            // The flag is set even when parsing fails. Unparsable text, or a negative number such
            // as "-5", leaves the previous length in place.
            m_paramChanged = true;
            int samplePerChan;
            if (!int.TryParse(textBox_samplelen.Text, out samplePerChan) || samplePerChan < 0)
            {
                return;
            }
            // A length of 0 gives empty read buffers.
            m_sampParam.samplePerChan = samplePerChan;
            DataArray_textBoxArray.Dimension = Convert.ToUInt32(m_sampParam.samplePerChan);
            DataArray_textBoxArray1.Dimension = Convert.ToUInt32(m_sampParam.samplePerChan);
        }

        // 采样率改变
        private void sampleRate_textBox_TextChanged(object sender, EventArgs e)
        {
            // Text that fails to parse leaves the previous rate unchanged.
            m_paramChanged = true;
            double sampleRate;
            if (double.TryParse(textBox_samplerate.Text, out sampleRate))
            {
                m_sampParam.sampleRate = sampleRate;
            }
        }

        // 时钟源改变
        private void sampClk_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 判断当前采集状态，如果采集则通道改变标志位为有效
            if (m_sampling)
            {
                m_channelChanged = true;
            }

            // Source is "/" + device name up to "(" + "/" + selection; e.g. "Dev1(x)" and "PFI0"
            // give "/Dev1/PFI0". A device name without "(" makes Substring throw.
            m_sampParam.clkSource = "/" + m_deviceNames[m_deviceID].Substring(0, m_deviceNames[m_deviceID].IndexOf("(")) + "/" + sampClk_comboBox.Text;
        }

        // 选择同步方式
        private void clockType_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 判断当前采集状态，如果采集则样本时钟改变标志位为有效
            if (m_sampling)
            {
                m_channelChanged = true;
            }

            // SelectedIndex is stored as is, so -1 (no selection) goes to the else branch and to
            // SampleClock timing.
            m_sampParam.clkType = clockType_comboBox.SelectedIndex;

            // Implicit timing uses neither a source nor an edge, so both controls are disabled.
            if (m_sampParam.clkType == 0)
            {
                sampClk_comboBox.Enabled = false;
                sampEdge_comboBox.Enabled = false;
            }
            else
            {
                sampClk_comboBox.Enabled = true;
                sampEdge_comboBox.Enabled = true;
            }
        }

        private void sampEdge_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_paramChanged = true;
            // Index 0 means Rising; any other index, including -1, means Falling.
            m_sampParam.edge = sampEdge_comboBox.SelectedIndex == 0 ? ArtTechnology.ArtDAQ.SampleClockActiveEdge.Rising : ArtTechnology.ArtDAQ.SampleClockActiveEdge.Falling;
        }

        // 报错信息显示按钮
        private void button_displayError_Click(object sender, EventArgs e)
        {
            Point panelLocation = this.PointToScreen(new Point(panel_chan.Left, panel_chan.Top));
            CommonUtility.FormErrorDisplay frmDisplayError = new CommonUtility.FormErrorDisplay(m_errorMessage);
            // Centres the error form over panel_chan in screen coordinates; e.g. a panel 400 wide
            // and a form 300 wide give an offset of 50.
            frmDisplayError.Location = new Point(panelLocation.X + (panel_chan.Width-frmDisplayError.Width)/2, panelLocation.Y + (panel_chan.Height - frmDisplayError.Height) / 2);
            frmDisplayError.Show();
        }

        // 报错信息显示
        private void ShowErrorInfo(string errorInfo)
        {
            pictureBox_error.Visible = true;
            button_displayError.Visible = true;
            // Only the latest message is kept; a new error replaces the previous one.
            m_errorMessage = errorInfo;
        }

        private void numericUpDown_timeout_ValueChanged(object sender, EventArgs e)
        {
            m_paramChanged = true;
            // Reads Value, since the control's text still holds the old value while ValueChanged
            // runs; the timeout, in seconds, is passed unchanged to every read.
            m_sampParam.timeout = Convert.ToDouble(numericUpDown_timeout.Value);
        }

        #endregion Events : SampleParam

        #region Events : Save

        // 保存通道配置参数
        private void save_toolStripButton_Click(object sender, EventArgs e)
        {
            // With no handler on m_SaveParasDelegate, the save button does nothing.
            if (m_SaveParasDelegate != null)
            {
                m_SaveParasDelegate();
            }
        }

        #endregion Events : Save

        public void CIPanel_PanelClosing()
        {
            if (m_sampling)
            {
                // Clears m_sampling and sets m_release, as abort does, so the reader's loop ends
                // after its current read and the reader stops and clears its task itself.
                ResetButtonStatus(run_toolStripButton);
            }
            // 等待读取线程结束；其间处理它发回界面线程的Invoke
            while (m_readThread != null && !m_readThread.Join(10))
            {
                Application.DoEvents();
            }
            if (daqTask!=null)
            {
                daqTask.TaskAction.Clear(); // 清除任务
            }
        }

        private void abort_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_start)
            {
                // Abort is called only while the task is between Start and Stop. m_start is reset
                // so a second abort does not repeat it.
                daqTask.TaskAction.Abort();
                m_start = false;
            }
            // Also clears m_sampling and sets m_release, so the worker's loop ends and the next
            // run builds a new task.
            ResetButtonStatus(run_toolStripButton);
        }

        /// <summary>
        /// 读取设备 
        /// </summary>
        // 读取主机模块名
        private void GetProDeviceNameList(out  List<string> newDeviceList, out List<ArtTechnology.ArtDAQ.DeviceAttribute> attribute)
        { 
            newDeviceList = new List<string>();
            attribute=new List<ArtTechnology.ArtDAQ.DeviceAttribute>();
            // With no channels, the full device and attribute lists are returned as the same list
            // objects, not copies.
            if (m_channelNames.Count == 0)
            {
                newDeviceList = m_deviceNames;
                attribute = m_deviceAttribute;
            }
            else
            {
                int i=0;
                for(int j=0;j<m_deviceNames.Count;j++)
                {
                    // Matches a device by its name before "(" against the first channel's text
                    // before "/", e.g. "Dev1/ctr0" matches "Dev1(x)". If no device matches, i
                    // stays 0 and the first device is used.
                    if (m_deviceNames[j].Substring(0, m_deviceNames[j].IndexOf("(")) == m_channelNames[0].Substring(0, m_channelNames[0].IndexOf("/")))
                    {
                        i = j;
                        break;
                    }
                }
                newDeviceList.Add(m_deviceNames[i]);
                attribute.Add(m_deviceAttribute[i]);
            }
        }

        #region Disposal of resources

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created parts; it is disposed only on an explicit Dispose,
            // not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Disposal of resources
    }
}
