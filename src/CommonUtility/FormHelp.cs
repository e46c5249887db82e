/*
 * The help pane that a panel docks above its tip pane or floats. It shows the help of one topic
 * (0: the counter-input panel) under a small title bar whose buttons ask the host to float or
 * dock it (ShowUpdate) and fold or open it (ShowPart).
 */
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtility
{
    /// <summary>
    /// 帮助窗体
    /// </summary>
    public class FormHelp : Form
    {
        /// <summary>
        /// 悬浮/停靠按钮：true 悬浮，false 停靠
        /// </summary>
        public event ShowUpdateEventHandler ShowUpdate;

        /// <summary>
        /// 折叠/展开按钮：折叠时为标题栏高度，展开时为窗体高度
        /// </summary>
        public event ShowPartEventHandler ShowPart;

        private int m_topic;                // 帮助主题
        private PaneTitleBar m_titleBar;
        private TextBox m_helpTextBox;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="topic">帮助主题：0 计数器输入</param>
        public FormHelp(int topic)
        {
            m_topic = topic;
            InitializeComponent();
            m_helpTextBox.Text = GetHelpText(m_topic);
        }

        /// <summary>
        /// 取帮助主题的内容
        /// </summary>
        private static string GetHelpText(int topic)
        {
            switch (topic)
            {
                case 0:
                    return "计数器输入\r\n" +
                        "1、选择测量：点击“添加通道”（已有通道时先删除），在弹出的菜单中选择测量类型，如边沿计数、频率、半周期、两边沿间隔、脉冲宽度、线位置或角度位置，再选择计数器通道。\r\n" +
                        "2、设置通道：在通道设置中填写所选测量的参数；在通道列表中右键可修改、重命名或删除通道。\r\n" +
                        "3、设置采样：选择采样模式，填写样本数和采样率，在时钟设置中选择时钟类型、时钟源、有效边沿和超时。\r\n" +
                        "4、运行：点击“运行”开始采集，结果显示在数据区；点击“停止”结束采集，或在下拉菜单中选择中止。";
                default:
                    return "暂无该主题的帮助。";
            }
        }

        private void InitializeComponent()
        {
            m_helpTextBox = new TextBox();
            this.SuspendLayout();

            m_helpTextBox.Multiline = true;
            m_helpTextBox.ReadOnly = true;
            m_helpTextBox.WordWrap = true;
            m_helpTextBox.ScrollBars = ScrollBars.Vertical;
            m_helpTextBox.BorderStyle = BorderStyle.None;
            m_helpTextBox.BackColor = SystemColors.Window;
            m_helpTextBox.TabStop = false;
            m_helpTextBox.Dock = DockStyle.Fill;

            m_titleBar = new PaneTitleBar(this, m_helpTextBox, "帮助");
            m_titleBar.FloatChanged += delegate (bool bFloat)
            {
                if (ShowUpdate != null)
                {
                    ShowUpdate(bFloat);
                }
            };
            m_titleBar.FoldChanged += delegate (int height)
            {
                if (ShowPart != null)
                {
                    ShowPart(height);
                }
            };

            // 先加入填充控件，标题栏后加入，停靠时标题栏先占顶部
            this.Controls.Add(m_helpTextBox);
            this.Controls.Add(m_titleBar);
            this.ClientSize = new Size(260, 300);
            this.BackColor = SystemColors.Window;
            this.Text = "帮助";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
    }
}
