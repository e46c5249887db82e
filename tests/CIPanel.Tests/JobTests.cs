/*
 * One test a job of shared/JOBS.md, through the panel as the example host joins it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ArtTechnology.ArtDAQ;
using CommonUtility;
using Xunit;

namespace CIPanel.Tests
{
    /// <summary>
    /// End-to-end tests that drive the counter-input panel the way a user would and check what
    /// reaches the panel's settings, grids, channel list and help panes. Each test opens a
    /// PanelHost in a using block, changes controls by name, and then reads the config groups,
    /// CISampleParam and private fields back through the host. The static Kinds table feeds the
    /// per-kind theories through KindNames, and Shown turns a control's state into the value its
    /// config field should hold. Reading tests call Run, then use Pump to wait for cells or buttons
    /// to appear, and WaitIdle before checking that the run button shows 运行 again.
    /// </summary>
    public class JobTests
    {
        /// <summary>Each kind's sub-panel and settings: (control, config field, list items' enum names or null for a box).</summary>
        public static readonly Dictionary<string, object[]> Kinds = new Dictionary<string, object[]>
        {
            { "边沿计数", new object[] { "panel_edge", "countEdgeParam", new[] {
                new[] { "counterEdge_comboBox", "countEdge", "Rising", "Falling" }, new[] { "initValue_textBox", "initVal" },
                new[] { "counterDir_comboBox", "countDir", "Down", "Up", "ExternallyControlled" } } } },
            { "频率", new object[] { "panel_freq", "freqParam", new[] {
                new[] { "maxVal_freq_textBox", "maxVal" }, new[] { "minVal_freq_textBox", "minVal" },
                new[] { "unit_freq_comboBox", "units", "Hertz", "Ticks" }, new[] { "startEdge_freq_comboBox", "startEdge", "Rising", "Falling" },
                new[] { "measTime_freq_textBox", "measTime" }, new[] { "divisor_textBox", "divisor" },
                new[] { "measType_freq_comboBox", "measMethod", "Low_Frequency_1_Counter", "High_Frequency_2_Counters", "Large_Range_2_Counters" } } } },
            { "半周期", new object[] { "panel_semi", "semiperiodParam", new[] {
                new[] { "maxValue_semi_textBox", "maxVal" }, new[] { "minValue_semi_textBox", "minVal" },
                new[] { "unit_semi_comboBox", "unit", "Seconds", "Ticks" } } } },
            { "两边沿间隔", new object[] { "panel_twoedge", "twoEdgeSepParam", new[] {
                new[] { "maxValue_twoEdge_textBox", "maxVal" }, new[] { "minValue_twoEdge_textBox", "minVal" },
                new[] { "unit_twoEdge_comboBox", "unit", "Seconds", "Ticks" }, new[] { "Edge1_comboBox", "edge1", "Rising", "Falling" },
                new[] { "Edge2_comboBox", "edge2", "Rising", "Falling" } } } },
            { "脉冲宽度", new object[] { "panel_pulsewid", "pulseParam", new[] {
                new[] { "maxValue_pulseWidth_textBox", "maxVal" }, new[] { "minValue_pulseWidth_textBox", "minVal" },
                new[] { "unit_pulseWidth_comboBox", "unit", "Seconds" } } } },
            { "线位置", new object[] { "panel_line", "lineEncoderParam", new[] {
                new[] { "initPosition_line_textBox", "initialPos" }, new[] { "interval_line_textBox", "distPerPulse" },
                new[] { "unit_line_comboBox", "unit", "Meters", "Inches", "Ticks" }, new[] { "initValue_line_textBox", "ZidxVal" },
                new[] { "phase_line_comboBox", "ZiIndexPhase", "AHighBHigh", "AHighBLow", "ALowBHigh", "ALowBLow" },
                new[] { "encoderType_line_comboBox", "encodingType", "X1", "X2", "X4", "TwoPulse" }, new[] { "zEnable_line_checkBox", "ZiEnable" } } } },
            { "角度位置", new object[] { "panel_ang", "angEncoderParam", new[] {
                new[] { "pulsePerRev_Ang_textBox", "pulsePerRev" }, new[] { "initAngle_Ang_textBox", "initAngle" },
                new[] { "angUnit_Ang_comboBox", "unit", "Degrees", "Rad", "Ticks" }, new[] { "zValue_Ang_textBox", "ZidxVal" },
                new[] { "zPhase_Ang_comboBox", "ZiIndexPhase", "AHighBHigh", "AHighBLow", "ALowBHigh", "ALowBLow" },
                new[] { "decodingType_Ang_comboBox", "encodingType", "X1", "X2", "X4", "TwoPulse" }, new[] { "zenable_ang_checkBox", "ZiEnable" } } } },
        };

        /// <summary>
        /// Wraps each Kinds key in a one-element array, the row shape MemberData needs, so each
        /// theory that uses it runs once for each of the seven kinds.
        /// </summary>
        public static IEnumerable<object[]> KindNames { get { return Kinds.Keys.Select(kind => new object[] { kind }); } }

        /// <summary>The value a control stands for, as its config field holds it.</summary>
        static object Shown(PanelHost host, string[] setting, Type type)
        {
            // The first string of a setting row is the control's name; the second, the config
            // field's name, is used by the callers.
            Control control = host.Get<Control>(setting[0]);
            // Check boxes map to the int flags 1 and 0, not to bool, so the caller's Assert.Equal
            // compares ints.
            if (control is CheckBox) return ((CheckBox)control).Checked ? 1 : 0;
            // The enum names start at index 2 of the setting row, so the selected index is shifted
            // by two; for counterDir_comboBox, SelectedIndex 1 picks setting[3], "Up", which is
            // parsed into the field's enum type.
            if (control is ComboBox) return Enum.Parse(type, setting[2 + ((ComboBox)control).SelectedIndex]);
            // Text boxes are converted to the field's own type, so the text "10" compares equal to
            // a double field that holds 10.0.
            return Convert.ChangeType(control.Text, type);
        }

        [Theory, MemberData(nameof(KindNames))]
        public void Job01_OpenShowsTheKindWithItsDefaults(string kind)
        {
            using (PanelHost host = new PanelHost(kind))
            {
                // Index 1 of a Kinds entry is the config group's field name; index 0 is the
                // sub-panel and index 2 the setting rows.
                string group = (string)Kinds[kind][1];
                Assert.NotNull(host.Get<Panel>("picture_panel").BackgroundImage);
                // Exactly one sub-panel may be visible, and it must be the one for the kind the
                // host opened.
                Assert.Equal(new[] { host.Get<Panel>((string)Kinds[kind][0]) }, host.Panel.m_SubPanels.Where(p => p.Visible));
                Assert.True((bool)host.Config(group, "bEnable"));
                // The host opens on counter ctr0 of Dev1, the channel's alias is the kind's own
                // label, and the device type is SIM.
                Assert.Equal(new[] { "Dev1/ctr0", kind, "SIM" }, new[] { host.Panel.CIChannelConfig.channelName, host.Panel.CIChannelConfig.channelAnotherName, host.Panel.CIChannelConfig.devTypeChannel });
                foreach (string[] setting in (string[][])Kinds[kind][2])
                {
                    // The runtime type of the config value decides how Shown converts the control,
                    // so a double field gets a double and an enum field gets the enum.
                    object value = host.Config(group, setting[1]);
                    Assert.Equal(value, Shown(host, setting, value.GetType()));
                }
                // Expected sample modes, in order: one sample on demand, N samples, continuous.
                // Job03 and Job05 select them by these indices.
                Assert.Equal(new[] { "1采样(按要求)", "N采样", "连续采样" }, host.Get<ComboBox>("sampleMode_comboBox").Items.Cast<string>());
                // With the host's default device the clock-source list holds only PFI0 to PFI7.
                Assert.Equal(Enumerable.Range(0, 8).Select(i => "PFI" + i), host.Get<ComboBox>("sampClk_comboBox").Items.Cast<string>());
                // The channel list lives in a private field of the channel-operation form; column
                // 1 of its single row holds the physical channel.
                ListView list = (ListView)PanelHost.Field(host.Get<FormChannelOperation>("m_ChanOperationFrm"), "m_channelListView");
                Assert.Equal("Dev1/ctr0", list.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
            }
        }

        [Fact]
        public void Job01_SettersAndInitFormOpenThePanelForTheDevice()
        {
            // Unlike the other tests, this one builds the panel through its public setters and
            // InitForm, and only then wraps it in a host.
            CI_Panel panel = new CI_Panel();
            panel.CITaskName = "CI_Task";
            panel.CITaskType = "半周期";
            panel.CIDeviceNames = new[] { "Dev1(SIM)" };
            panel.CIChannelNames = new[] { "Dev1/ctr0" };
            // Bits 5 and 11 are the PFI and RTSI terminal bits of DeviceAttribute.nSupportTerm,
            // and the clock list checked below expects both families.
            panel.CIDeviceAttributes = new[] { PanelHost.Device(0x1, 0, (1u << 5) | (1u << 11)) };
            panel.InitForm();
            using (PanelHost host = new PanelHost(panel))
            {
                Assert.True(host.Get<Panel>("panel_semi").Visible);
                Assert.Equal(10.0, host.Config("semiperiodParam", "maxVal"));
                // The continuous entry is absent here, so the sample-mode list follows the device
                // passed in rather than a fixed set.
                Assert.Equal(new[] { "1采样(按要求)", "N采样" }, host.Get<ComboBox>("sampleMode_comboBox").Items.Cast<string>());
                // The PFI entries come first, then the RTSI entries, 16 in all.
                Assert.Equal(Enumerable.Range(0, 8).Select(i => "PFI" + i).Concat(Enumerable.Range(0, 8).Select(i => "RTSI" + i)),
                    host.Get<ComboBox>("sampClk_comboBox").Items.Cast<string>());
                // The first clock source is chosen at once and stored as a full terminal path with
                // the device prefix.
                Assert.Equal("/Dev1/PFI0", panel.CISampleParam.clkSource);
            }
        }

        [Theory, MemberData(nameof(KindNames))]
        public void Job02_EachEditOfTheSubPanelReachesTheConfig(string kind)
        {
            using (PanelHost host = new PanelHost(kind))
            {
                string group = (string)Kinds[kind][1];
                foreach (string[] setting in (string[][])Kinds[kind][2])
                {
                    Control control = host.Get<Control>(setting[0]);
                    Type type = host.Config(group, setting[1]).GetType();
                    // Each control type gets a different edit, and after each one the config field
                    // must already hold the new value.
                    if (control is CheckBox)
                    {
                        ((CheckBox)control).Checked = true;
                        Assert.Equal(1, host.Config(group, setting[1]));
                    }
                    else if (control is ComboBox)
                    {
                        // Steps from the last list item down to the first; for counterDir_comboBox
                        // (five strings) the indices 2, 1, 0 must yield ExternallyControlled, Up
                        // and Down in turn.
                        for (int index = setting.Length - 3; index >= 0; index--)
                        {
                            ((ComboBox)control).SelectedIndex = index;
                            Assert.Equal(Enum.Parse(type, setting[2 + index]), host.Config(group, setting[1]));
                        }
                    }
                    else
                    {
                        // Typing 7 has to show up as 7 in the field's own type, for example 7.0
                        // for a double field.
                        control.Text = "7";
                        Assert.Equal(Convert.ChangeType(7, type), host.Config(group, setting[1]));
                        // Clearing the box must leave the last good value, 7, in place rather than
                        // write zero or throw.
                        control.Text = "";
                        Assert.Equal(Convert.ChangeType(7, type), host.Config(group, setting[1]));
                    }
                }
            }
        }

        [Fact]
        public void Job03_SampleSettingsFollowTheControls()
        {
            using (PanelHost host = new PanelHost("频率"))
            {
                // The clock tab is brought up first, so the controls on it are edited while shown.
                host.Get<TabControl>("ao_tabControl").SelectedTab = host.Get<TabPage>("tabPage_clock");
                // Index 1 is the N-samples entry, which maps to FiniteSamples.
                host.Select("sampleMode_comboBox", 1);
                host.Text("textBox_samplelen", "50");
                host.Text("textBox_samplerate", "2000");
                host.Select("clockType_comboBox", 1);
                host.Select("sampClk_comboBox", 2);
                host.Select("sampEdge_comboBox", 1);
                host.Get<NumericUpDown>("numericUpDown_timeout").Value = 20;

                SampParam param = host.Panel.CISampleParam;
                Assert.Equal(SampleQuantityMode.FiniteSamples, param.sampleMode);
                Assert.Equal(50, param.samplePerChan);
                // The sample length also resizes both data grids, here to 50 cells each.
                Assert.Equal(new[] { 50, 50 }, new[] { host.Cells().Length, host.Cells("DataArray_textBoxArray1").Length });
                Assert.Equal(2000.0, param.sampleRate);
                Assert.Equal(1, param.clkType);
                // Clock type 1 turns on the clock-source list, and the source index 2 becomes
                // "/Dev1/PFI2".
                Assert.True(host.Get<ComboBox>("sampClk_comboBox").Enabled);
                Assert.Equal("/Dev1/PFI2", param.clkSource);
                Assert.Equal(SampleClockActiveEdge.Falling, param.edge);
                Assert.Equal(20.0, param.timeout);

                // Going back to clock type 0 must turn the source list off again and store 0.
                host.Select("clockType_comboBox", 0);
                Assert.Equal(0, param.clkType);
                Assert.False(host.Get<ComboBox>("sampClk_comboBox").Enabled);
            }
        }

        [Theory]
        [InlineData("边沿计数")]
        [InlineData("频率")]
        [InlineData("脉冲宽度")]
        public void Job04_FiniteReadShowsOneRead(string kind)
        {
            using (PanelHost host = new PanelHost(kind))
            {
                // Index 1 selects N samples, so the read ends by itself.
                host.Select("sampleMode_comboBox", 1);
                host.Run();
                // While a read runs, the run button shows 停止 (stop); it returns to 运行 (run) once
                // the read is done.
                Assert.Equal("停止", host.RunText);
                // Waits until every cell has been filled, since the read finishes apart from the
                // test's own calls.
                PanelHost.Pump(() => host.Cells().All(cell => cell != ""));
                host.WaitIdle();
                Assert.Equal("运行", host.RunText);
                // 100 is the default samples per channel, the value Job14 also expects.
                Assert.Equal(100, host.Cells().Length);
                if (kind == "频率")
                {
                    // Frequency values are shown with four decimals.
                    Assert.All(host.Cells(), cell => Assert.Equal("1000.0000", cell));
                }
                else if (kind == "脉冲宽度")
                {
                    // The first grid uses four-decimal formatting in the current culture, while
                    // the second grid is compared with the literal "0.00075".
                    Assert.All(host.Cells(), cell => Assert.Equal(0.00025.ToString("f4"), cell));
                    Assert.All(host.Cells("DataArray_textBoxArray1"), cell => Assert.Equal("0.00075", cell));
                }
                else
                {
                    // For edge counting, each reading must be exactly one below the one before,
                    // for example 500, 499, 498.
                    uint[] counts = host.Cells().Select(uint.Parse).ToArray();
                    Assert.All(Enumerable.Range(1, 99), i => Assert.Equal(counts[i - 1] - 1, counts[i]));
                }
            }
        }

        [Fact]
        public void Job05_ContinuousRefreshesRestartsOnAChangeAndStops()
        {
            using (PanelHost host = new PanelHost("频率"))
            {
                // Index 2 is continuous sampling, so the read keeps refreshing until it is
                // stopped.
                host.Select("sampleMode_comboBox", 2);
                host.Run();
                PanelHost.Pump(() => host.Cells().All(cell => cell == "1000.0000"));
                // Switching units to Ticks while running must restart the read with the new
                // setting; the cells then change from 1000.0000 to 100000.0000.
                host.Select("unit_freq_comboBox", 1);
                PanelHost.Pump(() => host.Cells().All(cell => cell == "100000.0000"));
                Assert.True(host.Sampling);
                Assert.Equal("停止", host.RunText);

                // A second Run press stops the continuous read.
                host.Run();
                host.WaitIdle();
                Assert.Equal("运行", host.RunText);
                Assert.False(host.Get<PictureBox>("pictureBox_error").Visible);
            }
        }

        [Fact]
        public void Job06_SinglePointShowsOneValueAtATimeInBothGrids()
        {
            using (PanelHost host = new PanelHost("脉冲宽度"))
            {
                // A pulse-width panel opens in single-sample mode, so each grid shows a single
                // cell.
                Assert.Equal("1采样(按要求)", host.Get<ComboBox>("sampleMode_comboBox").Text);
                host.Run();
                PanelHost.Pump(() => host.Cells("DataArray_textBoxArray1")[0] != "");
                Assert.Equal(new[] { "0.00025" }, host.Cells());
                Assert.Equal(new[] { "0.00075" }, host.Cells("DataArray_textBoxArray1"));
                host.Run();
                host.WaitIdle();
                Assert.Equal("运行", host.RunText);
            }
        }

        [Fact]
        public void Job07_AbortEndsTheRead()
        {
            using (PanelHost host = new PanelHost("频率"))
            {
                host.Select("sampleMode_comboBox", 2);
                host.Run();
                // Reads the private m_start flag, so abort is clicked only once the read has
                // really begun.
                PanelHost.Pump(() => host.Get<bool>("m_start"));
                host.Click("abort_ToolStripMenuItem");
                // The run button must be back to 运行 as soon as the abort click returns, before
                // WaitIdle.
                Assert.Equal("运行", host.RunText);
                host.WaitIdle();
                Assert.False(host.Get<PictureBox>("pictureBox_error").Visible);
            }
        }

        [Fact]
        public void Job08_DeviceErrorIsShownAndClearedByTheNextRun()
        {
            using (PanelHost host = new PanelHost("频率"))
            {
                // A minimum above the maximum makes the device report an error, which the panel
                // must catch and show.
                host.Text("minVal_freq_textBox", "10");
                host.Text("maxVal_freq_textBox", "5");
                host.Run();
                // The error button appears some time after the run, so the test pumps until it is
                // visible.
                PanelHost.Pump(() => host.Get<Button>("button_displayError").Visible);
                host.WaitIdle();
                Assert.True(host.Get<PictureBox>("pictureBox_error").Visible);
                Assert.Equal("运行", host.RunText);

                host.Click("button_displayError");
                // The error form is found among the open forms, and its private message box is
                // read.
                TextBox message = (TextBox)PanelHost.Field(PanelHost.OpenForm<FormErrorDisplay>(), "m_messageTextBox");
                Assert.Contains("ArtDAQ error -200077", message.Text);
                Assert.DoesNotContain("NullReference", message.Text);

                // A valid range lets the next run succeed.
                host.Text("maxVal_freq_textBox", "2000000");
                host.Run();
                // Both error indicators must be hidden right after Run returns, before the new
                // read has finished.
                Assert.False(host.Get<Button>("button_displayError").Visible);
                Assert.False(host.Get<PictureBox>("pictureBox_error").Visible);
            }
        }

        static ModifyChannelToTaskForm ChooseInPicker(string channel)
        {
            // Picks the channel picker from the open forms; the test then checks that it lists
            // ctr0 to ctr3 of Dev1, chooses one and confirms with OK.
            ModifyChannelToTaskForm picker = PanelHost.OpenForm<ModifyChannelToTaskForm>();
            ListBox channels = (ListBox)PanelHost.Field(picker, "m_channelListBox");
            Assert.Equal(Enumerable.Range(0, 4).Select(i => "Dev1/ctr" + i), channels.Items.Cast<string>());
            channels.SelectedItem = channel;
            ((Button)PanelHost.Field(picker, "m_okButton")).PerformClick();
            return picker;
        }

        static ListView ChannelList(PanelHost host)
        {
            return (ListView)PanelHost.Field(host.Get<FormChannelOperation>("m_ChanOperationFrm"), "m_channelListView");
        }

        /// <summary>
        /// Clicks a menu item of the channel-operation form, found by its private field name.
        /// </summary>
        static void ClickInChannelList(PanelHost host, string item)
        {
            ((ToolStripItem)PanelHost.Field(host.Get<FormChannelOperation>("m_ChanOperationFrm"), item)).PerformClick();
        }

        [Fact]
        public void Job09_AddChannelFromTheToolbarSwitchesToTheChosenKind()
        {
            using (PanelHost host = new PanelHost("频率"))
            {
                // The single channel is selected and deleted, so the added channel is the only one
                // in the list.
                ChannelList(host).Items[0].Selected = true;
                host.Click("deleteChan_toolStripButton");
                host.Click("addChan_toolStripButton");
                // The add button first opens a menu of task kinds; the picker comes up only after
                // a kind is chosen.
                Assert.True(host.Get<ContextMenuStrip>("taskType_contextMenuStrip").Visible);
                host.Click("半周期ToolStripMenuItem");
                ChooseInPicker("Dev1/ctr1");

                // The panel must switch to the semi-period sub-panel with that kind's defaults,
                // such as maxVal 10.0.
                Assert.Equal(new[] { host.Get<Panel>("panel_semi") }, host.Panel.m_SubPanels.Where(p => p.Visible));
                Assert.True((bool)host.Config("semiperiodParam", "bEnable"));
                Assert.Equal(10.0, host.Config("semiperiodParam", "maxVal"));
                Assert.Equal("Dev1/ctr1", host.Panel.CIChannelConfig.channelName);
                Assert.Equal(new[] { "Dev1/ctr1" }, host.Panel.CIChannelNames);
                Assert.Equal("半周期", ChannelList(host).Items[0].Text);
                // Eight entries (PFI only) shows the clock list rebuilt for the default device.
                Assert.Equal(8, host.Get<ComboBox>("sampClk_comboBox").Items.Count);
            }
        }

        [Fact]
        public void Job10_DeleteRemovesTheSelectedChannel()
        {
            using (PanelHost host = new PanelHost("频率"))
            {
                ChannelList(host).Items[0].Selected = true;
                ClickInChannelList(host, "m_deleteChannelMenuItem");
                Assert.Empty(ChannelList(host).Items);
                // Deleting must clear both the list view and the panel's CIChannelNames.
                Assert.Empty(host.Panel.CIChannelNames);
            }
        }

        [Fact]
        public void Job11_ModifyReplacesTheChannelOrSaysThereIsNone()
        {
            using (PanelHost host = new PanelHost("线位置"))
            {
                ChannelList(host).Items[0].Selected = true;
                ClickInChannelList(host, "m_modifyChannelMenuItem");
                // Modify keeps the kind and replaces only the physical channel, which here becomes
                // ctr3.
                ChooseInPicker("Dev1/ctr3");
                Assert.Equal("Dev1/ctr3", host.Panel.CIChannelConfig.channelName);
                Assert.Equal("Dev1/ctr3", ChannelList(host).Items[0].SubItems[1].Text);
                Assert.True(host.Get<Panel>("panel_line").Visible);

                // With nothing selected, modify shows a message box instead of the picker.
                ChannelList(host).SelectedItems.Clear();
                string shown = null;
                // The assert right after the click relies on the click not returning while the box
                // is open, so this timer polls every 100 ms for the box, records its text and
                // closes it.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        timer.Stop();
                        shown = (string)PanelHost.Field(box, "msgbox_text");
                        box.Close();
                    }
                };
                timer.Start();
                ClickInChannelList(host, "m_modifyChannelMenuItem");
                // 无可调整通道 is the no-channel-to-modify message.
                Assert.Equal("无可调整通道", shown);
            }
        }

        [Fact]
        public void Job12_FoldingHidesTheDetailsAndUnfoldingShowsTheKindsOwn()
        {
            using (PanelHost host = new PanelHost("半周期"))
            {
                // The first fold hides every sub-panel; the second unfold brings back only the
                // current kind's panel.
                ClickInChannelList(host, "m_foldMenuItem");
                Assert.DoesNotContain(host.Panel.m_SubPanels, p => p.Visible);
                ClickInChannelList(host, "m_foldMenuItem");
                Assert.Equal(new[] { host.Get<Panel>("panel_semi") }, host.Panel.m_SubPanels.Where(p => p.Visible));
            }
        }

        [Fact]
        public void Job13_HelpAreaShowsAndItsPanesFloatDockAndFold()
        {
            using (PanelHost host = new PanelHost("频率"))
            {
                SplitContainer area = host.Get<SplitContainer>("splitContainer_1");
                SplitContainer panes = host.Get<SplitContainer>("help_splitContainer");
                // The help area starts collapsed and the help toolbar button toggles it.
                Assert.True(area.Panel2Collapsed);
                host.Click("help_toolStripButton");
                Assert.False(area.Panel2Collapsed);

                FormHelp help = host.Get<FormHelp>("m_HelpUpFrm");
                Button helpFloat = (Button)PanelHost.Field(help, "m_floatButton");
                Button helpFold = (Button)PanelHost.Field(help, "m_foldButton");
                // Stores the splitter distance so that unfolding can be checked to restore it
                // exactly.
                int open = panes.SplitterDistance;
                helpFold.PerformClick();
                // A folded pane keeps a 25-pixel strip, matching the header height used in the
                // checks below.
                Assert.Equal(25, panes.Panel1.Height);
                helpFold.PerformClick();
                Assert.Equal(open, panes.SplitterDistance);

                TextBox text = (TextBox)PanelHost.Field(help, "m_textBox");
                helpFloat.PerformClick();
                // Floating makes the help form a visible top-level window and collapses its docked
                // pane.
                Assert.True(help.TopLevel && help.Visible);
                Assert.True(PanelHost.Viewable(help));
                // The text box fills the client area below the 25-pixel header, both when floating
                // and when docked.
                Assert.Equal(help.ClientSize.Height - 25, text.Height);
                Assert.True(panes.Panel1Collapsed);
                helpFold.PerformClick();
                // Folding a floating form shrinks its client area to the header alone.
                Assert.Equal(25, help.ClientSize.Height);
                helpFold.PerformClick();
                Assert.Equal(help.ClientSize.Height - 25, text.Height);
                helpFloat.PerformClick();
                Assert.False(help.TopLevel);
                // Floating again docks the form back into the first pane.
                Assert.Same(panes.Panel1, help.Parent);
                Assert.True(PanelHost.Viewable(help));
                Assert.Equal(panes.Panel1.Height - 25, text.Height);

                FormTip tip = host.Get<FormTip>("m_HelpTip");
                ((Button)PanelHost.Field(tip, "m_foldButton")).PerformClick();
                Assert.Equal(25, panes.Panel2.Height);

                host.Click("help_toolStripButton");
                Assert.True(area.Panel2Collapsed);
            }
        }

        [Fact]
        public void Job14_SaveFiresTheEventWithTheSettings()
        {
            using (PanelHost host = new PanelHost("频率"))
            {
                int fired = 0;
                double maxVal = 0;
                // Reads maxVal inside the handler, so the edit must reach the config before the
                // event is raised.
                host.Panel.m_SaveParasDelegate += delegate { fired++; maxVal = host.Panel.CIChannelConfig.freqParam.maxVal; };
                host.Text("maxVal_freq_textBox", "3000");
                host.Click("save_toolStripButton");
                Assert.Equal(1, fired);
                Assert.Equal(3000.0, maxVal);
                // Saving keeps the default of 100 samples per channel.
                Assert.Equal(100, host.Panel.CISampleParam.samplePerChan);
            }
        }

        [Fact]
        public void Job15_LoadShowsTheSavedSampleSettings()
        {
            using (PanelHost host = new PanelHost("频率"))
            {
                CI_ChannelConfig_Paras paras = new CI_ChannelConfig_Paras();
                paras.channelName = "Dev1/ctr2";
                paras.freqParam.maxVal = 5000;
                SampParam saved = new SampParam { sampleMode = SampleQuantityMode.ContinuousSamples, samplePerChan = 200, sampleRate = 500,
                    clkSource = "/Dev1/PFI3", edge = SampleClockActiveEdge.Falling, clkType = 1, timeout = 20 };
                // Loading must update both the controls and CISampleParam, and take the saved
                // channel config as a whole.
                host.Panel.InitFormFromFile(paras, saved, new TriggerParam());

                Assert.Equal("连续采样", host.Get<ComboBox>("sampleMode_comboBox").Text);
                Assert.Equal("200", host.Get<TextBox>("textBox_samplelen").Text);
                Assert.Equal("500", host.Get<TextBox>("textBox_samplerate").Text);
                Assert.Equal("/Dev1/PFI3", host.Get<ComboBox>("sampClk_comboBox").Text);
                Assert.Equal(1, host.Get<ComboBox>("sampEdge_comboBox").SelectedIndex);
                Assert.Equal(1, host.Get<ComboBox>("clockType_comboBox").SelectedIndex);
                // The timeout control holds a decimal, while the sample settings store it as the
                // double 20.0.
                Assert.Equal(20m, host.Get<NumericUpDown>("numericUpDown_timeout").Value);

                SampParam param = host.Panel.CISampleParam;
                Assert.Equal(new object[] { SampleQuantityMode.ContinuousSamples, 200, 500.0, "/Dev1/PFI3", SampleClockActiveEdge.Falling, 1, 20.0 },
                    new object[] { param.sampleMode, param.samplePerChan, param.sampleRate, param.clkSource, param.edge, param.clkType, param.timeout });
                Assert.Equal("Dev1/ctr2", host.Panel.CIChannelConfig.channelName);
                Assert.Equal(5000.0, host.Panel.CIChannelConfig.freqParam.maxVal);
            }
        }

        [Fact]
        public void Job16_CloseStopsARunningRead()
        {
            using (PanelHost host = new PanelHost("频率"))
            {
                host.Select("sampleMode_comboBox", 2);
                host.Run();
                // Waits until data has arrived, so the close happens during a running continuous
                // read.
                PanelHost.Pump(() => host.Cells()[0] != "");
                host.Panel.CIPanel_PanelClosing();
                Assert.False(host.Get<bool>("m_start"));    // the reader has ended its read and stopped its task
                // Closing must end the read before it returns, with no error shown afterward.
                Assert.False(host.Sampling);
                Assert.Equal("运行", host.RunText);
                host.WaitIdle();
                Assert.False(host.Get<PictureBox>("pictureBox_error").Visible);
            }
        }
    }
}
