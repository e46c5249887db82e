/*
 * The channel picker of the application's panels: lists the counter channels "<device>/ctr<i>"
 * of the given devices and hands the chosen one back through ModifyChannelNamesDelegate, with
 * the old names that the caller set. A device's name is the text before "(" in "Dev1(SIM)", and
 * its counters are ctr0 to ctr(iCounterNum-1) of its DeviceAttribute.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ArtTechnology.ArtDAQ;

namespace CommonUtility
{
    /// <summary>
    /// 修改（选择）任务通道窗体
    /// </summary>
    public class ModifyChannelToTaskForm : Form
    {
        /// <summary>
        /// 通道修改完成
        /// </summary>
        /// <param name="oldNames">修改前的通道名</param>
        /// <param name="newNames">选中的通道名</param>
        public delegate void ModifyChannelNames(List<string> oldNames, List<string> newNames);

        /// <summary>
        /// 点击确定时发出：原通道名及选中的通道
        /// </summary>
        public event ModifyChannelNames ModifyChannelNamesDelegate;

        /// <summary>
        /// Only sets the window title through GetTaskTypeText; UpdateControl lists the counters of
        /// every device whatever this code is.
        /// </summary>
        private int m_channelType;                      // 任务类型代码
        private List<string> m_deviceNames;             // 设备名，如"Dev1(SIM)"
        /// <summary>
        /// Used by UpdateControl as the second choice for preselection, after m_oldChannelNames.
        /// </summary>
        private List<string> m_channelNames;            // 任务中已有的通道名
        /// <summary>
        /// Matched to m_deviceNames by index; a missing or null entry gives that device no counters
        /// in the list.
        /// </summary>
        private List<DeviceAttribute> m_deviceAttributes;   // 与设备名一一对应的设备属性
        /// <summary>
        /// Starts empty so that ok_button_Click hands an empty list, not null, to the handler when
        /// SetOldChannelName was never called.
        /// </summary>
        private List<string> m_oldChannelNames = new List<string>();   // 修改前的通道名

        private Label m_tipLabel;
        private ListBox m_channelListBox;
        private Button m_okButton;
        private Button m_cancelButton;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="taskType">任务类型代码(TaskType)</param>
        /// <param name="deviceNames">设备名(如"Dev1(SIM)")</param>
        /// <param name="channelNames">任务中已有的通道名</param>
        /// <param name="attributes">设备属性，与设备名顺序相同</param>
        public ModifyChannelToTaskForm(int taskType, List<string> deviceNames, List<string> channelNames, List<DeviceAttribute> attributes)
        {
            m_channelType = taskType;
            // 复制列表：调用者之后会清空或重填自己的列表
            m_deviceNames = deviceNames == null ? new List<string>() : new List<string>(deviceNames);
            // Null lists become empty ones, so UpdateControl and ok_button_Click need no null
            // checks.
            m_channelNames = channelNames == null ? new List<string>() : new List<string>(channelNames);
            m_deviceAttributes = attributes == null ? new List<DeviceAttribute>() : new List<DeviceAttribute>(attributes);

            InitializeComponent();
            // The list stays empty here; the caller must call UpdateControl, after
            // SetOldChannelName if old names matter, before showing the form, or OK stays
            // disabled.
            UpdateTitle();
        }

        /// <summary>
        /// 任务类型代码(TaskType)
        /// </summary>
        public int ChannelType
        {
            get { return m_channelType; }
            set
            {
                m_channelType = value;
                // Only the title follows the new code; the list is not rebuilt.
                UpdateTitle();
            }
        }

        /// <summary>
        /// 设置修改前的通道名
        /// </summary>
        /// <param name="oldNames">修改前的通道名</param>
        public void SetOldChannelName(List<string> oldNames)
        {
            // Takes a copy, so the caller's later changes to its list alter neither the
            // preselection nor what the handler receives.
            m_oldChannelNames = oldNames == null ? new List<string>() : new List<string>(oldNames);
        }

        /// <summary>
        /// 按设备列出计数器通道，并选中原通道
        /// </summary>
        public void UpdateControl()
        {
            m_channelListBox.BeginUpdate();
            m_channelListBox.Items.Clear();
            for (int i = 0; i < m_deviceNames.Count; i++)
            {
                string device = GetDeviceName(m_deviceNames[i]);
                int counterNum = i < m_deviceAttributes.Count && m_deviceAttributes[i] != null ? m_deviceAttributes[i].iCounterNum : 0;
                for (int ctr = 0; ctr < counterNum; ctr++)
                {
                    // For example, "Dev1(SIM)" with iCounterNum 2 adds "Dev1/ctr0" and
                    // "Dev1/ctr1".
                    m_channelListBox.Items.Add(device + "/ctr" + ctr);
                }
            }
            m_channelListBox.EndUpdate();

            // 优先选中原通道，其次任务中已有的通道，否则选第一个
            int index = -1;
            List<string> candidates = new List<string>(m_oldChannelNames);
            candidates.AddRange(m_channelNames);
            foreach (string name in candidates)
            {
                // The match is exact and case-sensitive. A failed match leaves index at -1 and the
                // loop goes on. Example: old names ["Dev2/ctr1"] not listed and task names
                // ["Dev1/ctr0"] at item 0 give index 0.
                if (name != null && (index = m_channelListBox.Items.IndexOf(name)) >= 0)
                {
                    break;
                }
            }
            // With an empty list, index stays -1, so nothing is selected and OK is disabled.
            if (index < 0 && m_channelListBox.Items.Count > 0)
            {
                index = 0;
            }
            m_channelListBox.SelectedIndex = index;
            // Set here as well because setting SelectedIndex to the value it already has, such as
            // -1 after Clear, need not raise SelectedIndexChanged.
            m_okButton.Enabled = index >= 0;
        }

        /// <summary>
        /// 取设备名中"("之前的部分，如"Dev1(SIM)"得"Dev1"
        /// </summary>
        private static string GetDeviceName(string deviceName)
        {
            // A null device name gives an empty prefix, so its counters are listed as "/ctr0",
            // "/ctr1" and so on.
            if (deviceName == null)
            {
                return string.Empty;
            }
            int pos = deviceName.IndexOf("(");
            // A name without "(" is kept whole; "(SIM)" gives an empty string.
            return pos >= 0 ? deviceName.Substring(0, pos) : deviceName;
        }

        /// <summary>
        /// 任务类型的中文名
        /// </summary>
        private static string GetTaskTypeText(int taskType)
        {
            switch (taskType)
            {
                case TaskType.AI_VOLTAGE: return "电压";
                case TaskType.COUNTER_COUNTEDGES: return "边沿计数";
                case TaskType.COUNTER_FREQ: return "频率";
                case TaskType.COUNTER_PERIOD: return "半周期";
                case TaskType.COUNTER_TWOEDGESEP: return "两边沿间隔";
                case TaskType.COUNTER_PULSE: return "脉冲宽度";
                case TaskType.COUNTER_LINENCODER: return "线位置";
                case TaskType.COUNTER_ANGENCODER: return "角度位置";
                // Codes not listed give an empty string, which UpdateTitle turns into the plain
                // title.
                default: return string.Empty;
            }
        }

        private void UpdateTitle()
        {
            string typeText = GetTaskTypeText(m_channelType);
            this.Text = typeText == string.Empty ? "选择通道" : "选择通道 - " + typeText;
        }

        private void channel_listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps OK enabled only while an item is selected.
            m_okButton.Enabled = m_channelListBox.SelectedIndex >= 0;
        }

        /// <summary>
        /// 确定：发出原通道名和选中的通道，然后关闭
        /// </summary>
        private void ok_button_Click(object sender, EventArgs e)
        {
            // Returns without raising the event or closing when nothing is selected.
            if (m_channelListBox.SelectedIndex < 0)
            {
                return;
            }
            List<string> newNames = new List<string>();
            // The new list always holds exactly one name, because the list box allows a single
            // selection.
            newNames.Add((string)m_channelListBox.SelectedItem);

            if (ModifyChannelNamesDelegate != null)
            {
                // The handler receives the m_oldChannelNames list itself and runs before the form
                // closes.
                ModifyChannelNamesDelegate(m_oldChannelNames, newNames);
            }
            // With no subscriber, OK only closes the form.
            this.Close();
        }

        /// <summary>
        /// 取消：直接关闭
        /// </summary>
        private void cancel_button_Click(object sender, EventArgs e)
        {
            // No event is raised, so the caller sees no change.
            this.Close();
        }

        /// <summary>
        /// AcceptButton and CancelButton map Enter and Esc to OK and Cancel. OK starts disabled
        /// until UpdateControl selects an item.
        /// </summary>
        private void InitializeComponent()
        {
            m_tipLabel = new Label();
            m_channelListBox = new ListBox();
            m_okButton = new Button();
            m_cancelButton = new Button();
            this.SuspendLayout();

            m_tipLabel.AutoSize = true;
            m_tipLabel.Location = new Point(12, 10);
            m_tipLabel.Text = "请选择计数器通道：";

            m_channelListBox.Location = new Point(12, 30);
            m_channelListBox.Size = new Size(216, 160);
            m_channelListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_channelListBox.IntegralHeight = false;
            m_channelListBox.SelectionMode = SelectionMode.One;
            m_channelListBox.SelectedIndexChanged += new EventHandler(channel_listBox_SelectedIndexChanged);

            m_okButton.Text = "确定";
            m_okButton.Location = new Point(72, 200);
            m_okButton.Size = new Size(75, 25);
            m_okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_okButton.Enabled = false;
            m_okButton.Click += new EventHandler(ok_button_Click);

            m_cancelButton.Text = "取消";
            m_cancelButton.Location = new Point(153, 200);
            m_cancelButton.Size = new Size(75, 25);
            m_cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_cancelButton.Click += new EventHandler(cancel_button_Click);

            this.ClientSize = new Size(240, 235);
            this.Controls.Add(m_tipLabel);
            this.Controls.Add(m_channelListBox);
            this.Controls.Add(m_okButton);
            this.Controls.Add(m_cancelButton);
            this.AcceptButton = m_okButton;
            this.CancelButton = m_cancelButton;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
