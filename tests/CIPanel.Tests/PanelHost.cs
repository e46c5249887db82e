/*
 * The panel as the example host joins it: one simulated device "Dev1(SIM)" with channel
 * "Dev1/ctr0", on a shown Form. Tests drive it through its controls (private fields, reached by
 * name) and public members, pumping the message loop while the reader thread runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ArtTechnology.ArtDAQ;
using CIPanel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CIPanel.Tests
{
    sealed class PanelHost : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly CI_Panel Panel;
        readonly Form m_form = new Form();

        public PanelHost(string kind) : this(new CI_Panel("CI_Task", kind, new List<string> { "Dev1(SIM)" },
            new List<string> { "Dev1/ctr0" }, new List<DeviceAttribute> { Device(0x3, (uint)SampleClockTimingType.Change, 1u << 5) }))
        {
        }

        public PanelHost(CI_Panel panel)
        {
            Panel = panel;
            m_form.ClientSize = Panel.Size;
            m_form.Controls.Add(Panel);
            m_form.Show();
            Application.DoEvents();
        }

        public static DeviceAttribute Device(uint sampleModes, uint timing, uint terminals)
        {
            DeviceAttribute device = new DeviceAttribute();
            device.nSampleMode[4] = sampleModes;
            device.nTimingSupt[4] = timing;
            device.nSupportTerm = terminals;
            device.iPFINum = 8;
            device.iCounterNum = 4;
            return device;
        }

        public static object Field(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, Any) == null)
            {
                type = type.BaseType;
            }
            return type.GetField(name, Any).GetValue(owner);
        }

        public T Get<T>(string name)
        {
            return (T)Field(Panel, name);
        }

        public void Text(string control, string text)
        {
            Get<Control>(control).Text = text;
        }

        public void Select(string comboBox, int index)
        {
            Get<ComboBox>(comboBox).SelectedIndex = index;
        }

        public void Click(string item)
        {
            object control = Field(Panel, item);
            if (control is ToolStripItem) ((ToolStripItem)control).PerformClick();
            else ((Button)control).PerformClick();
        }

        /// <summary>Reads a config group's field, e.g. Config("freqParam", "maxVal").</summary>
        public object Config(string group, string field)
        {
            return Field(Field(Panel.CIChannelConfig, group), field);
        }

        public string[] Cells(string grid = "DataArray_textBoxArray")
        {
            return (string[])Field(Field(Panel, grid), "m_values");
        }

        public string RunText { get { return Get<ToolStripSplitButton>("run_toolStripButton").Text; } }

        public bool Sampling { get { return Get<bool>("m_sampling"); } }

        /// <summary>Clicks the run button (运行/停止).</summary>
        public void Run()
        {
            Get<ToolStripSplitButton>("run_toolStripButton").PerformButtonClick();
        }

        /// <summary>Pumps the message loop until the condition holds; fails after the time given.</summary>
        public static void Pump(Func<bool> until, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until())
            {
                Assert.True(DateTime.Now < end, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>Waits until the reader thread has left its last read and cleared its task.</summary>
        public void WaitIdle()
        {
            Pump(() => !Sampling);
            DateTime end = DateTime.Now.AddMilliseconds(500);
            Pump(() => DateTime.Now > end);
        }

        [DllImport("libX11.so.6")]
        static extern int XGetWindowAttributes(IntPtr display, IntPtr window, IntPtr attributes);

        /// <summary>Whether the control's X window is shown on the screen: its XWindowAttributes.map_state
        /// (offset 92 on x86_64) is IsViewable (2), the window and all its ancestors mapped.</summary>
        public static bool Viewable(Control control)
        {
            IntPtr display = (IntPtr)Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms")
                .GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            IntPtr attributes = Marshal.AllocHGlobal(256);
            try
            {
                XGetWindowAttributes(display, control.Handle, attributes);
                return Marshal.ReadInt32(attributes, 92) == 2;
            }
            finally
            {
                Marshal.FreeHGlobal(attributes);
            }
        }

        public static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        public void Dispose()
        {
            Panel.CIPanel_PanelClosing();
            WaitIdle();
            foreach (Form form in Application.OpenForms.OfType<Form>().ToList())
            {
                form.Close();
                form.Dispose();
            }
        }
    }
}
