/*
 * The tip pane that a panel docks below its help pane or floats. It shows a line or two of tips
 * under a small title bar whose buttons ask the host to float or dock it (ShowUpdate) and fold
 * or open it (ShowPart).
 */
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtility
{
    /// <summary>
    /// 提示窗体
    /// </summary>
    public class FormTip : Form
    {
        /// <summary>
        /// 悬浮/停靠按钮：true 悬浮，false 停靠
        /// </summary>
        public event ShowUpdateEventHandler ShowUpdate;

        /// <summary>
        /// 折叠/展开按钮：折叠时为标题栏高度，展开时为窗体高度
        /// </summary>
        public event ShowPartEventHandler ShowPart;

        private PaneTitleBar m_titleBar;
        private TextBox m_tipTextBox;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormTip()
        {
            InitializeComponent();
            m_tipTextBox.Text = "提示：在通道列表中右键可添加、删除、修改、重命名通道，或折叠通道详细信息。\r\n" +
                "采集过程中修改参数后，采集将按新参数自动重新开始。";
        }

        private void InitializeComponent()
        {
            m_tipTextBox = new TextBox();
            this.SuspendLayout();

            m_tipTextBox.Multiline = true;
            m_tipTextBox.ReadOnly = true;
            m_tipTextBox.WordWrap = true;
            m_tipTextBox.ScrollBars = ScrollBars.Vertical;
            m_tipTextBox.BorderStyle = BorderStyle.None;
            m_tipTextBox.BackColor = SystemColors.Info;
            m_tipTextBox.ForeColor = SystemColors.InfoText;
            m_tipTextBox.TabStop = false;
            m_tipTextBox.Dock = DockStyle.Fill;

            m_titleBar = new PaneTitleBar(this, m_tipTextBox, "提示");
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
            this.Controls.Add(m_tipTextBox);
            this.Controls.Add(m_titleBar);
            this.ClientSize = new Size(260, 100);
            this.BackColor = SystemColors.Info;
            this.Text = "提示";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
    }
}
