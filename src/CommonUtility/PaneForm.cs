/*
 * The help and tip panes (FormHelp, FormTip) that a panel docks or floats: a read-only text
 * under a small title bar with a float/dock button and a fold button. The float button asks the
 * host to float the pane (true) or dock it again (false); the fold button folds the pane to the
 * bar's height and opens it again to the height it had, and tells the host that height. A
 * floating pane that the user closes is docked again instead, so the host keeps a usable form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtility
{
    /// <summary>
    /// 窗体悬浮/停靠改变
    /// </summary>
    /// <param name="bFloat">true 悬浮，false 停靠</param>
    public delegate void ShowUpdateEventHandler(bool bFloat);

    /// <summary>
    /// 窗体折叠/展开
    /// </summary>
    /// <param name="height">折叠时为标题栏高度，展开时为窗体高度</param>
    public delegate void ShowPartEventHandler(int height);

    /// <summary>
    /// 帮助/提示窗体：标题栏和只读文本
    /// </summary>
    public class PaneForm : Form
    {
        /// <summary>
        /// 悬浮/停靠按钮：true 悬浮，false 停靠
        /// </summary>
        public event ShowUpdateEventHandler ShowUpdate;

        /// <summary>
        /// 折叠/展开按钮：折叠时为标题栏高度，展开时为窗体高度
        /// </summary>
        public event ShowPartEventHandler ShowPart;

        /// <summary>
        /// 标题栏高度（不小于分割框的默认最小面板尺寸25）
        /// </summary>
        private const int BarHeight = 25;

        private Panel m_titleBar;
        private Label m_titleLabel;
        private Button m_floatButton;
        private Button m_foldButton;
        private TextBox m_textBox;
        private bool m_bFloat = false;      // 是否悬浮
        private bool m_bFolded = false;     // 是否折叠
        private int m_openHeight;           // 折叠前窗体高度
        private bool m_handleTopLevel;      // 句柄创建时是否为顶层窗体

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="text">显示的文本</param>
        /// <param name="height">窗体高度</param>
        protected PaneForm(string title, string text, int height)
        {
            InitializeComponent();
            m_titleLabel.Text = title;
            m_textBox.Text = text;
            this.Text = title;
            this.ClientSize = new Size(260, height);
        }

        /// <summary>
        /// 悬浮/停靠：折叠时先展开，再请求改变
        /// </summary>
        private void float_button_Click(object sender, EventArgs e)
        {
            if (m_bFolded)
            {
                fold_button_Click(sender, e);
            }
            m_bFloat = !m_bFloat;
            m_floatButton.Text = m_bFloat ? "停靠" : "浮动";
            if (ShowUpdate != null)
            {
                ShowUpdate(m_bFloat);
            }
        }

        /// <summary>
        /// 折叠/展开；独立显示（顶层）时同时改变自身高度
        /// </summary>
        private void fold_button_Click(object sender, EventArgs e)
        {
            m_bFolded = !m_bFolded;
            if (m_bFolded)
            {
                m_openHeight = this.Height;
            }
            m_textBox.Visible = !m_bFolded;
            if (this.TopLevel)
            {
                this.Height = m_bFolded ? this.Height - this.ClientSize.Height + BarHeight : m_openHeight;
            }
            m_foldButton.Text = m_bFolded ? "展开" : "折叠";
            if (ShowPart != null)
            {
                ShowPart(m_bFolded ? BarHeight : m_openHeight);
            }
        }

        /// <summary>
        /// 用户关闭悬浮窗体时不关闭，改为停靠
        /// </summary>
        private void PaneForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_bFloat && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                // 关闭过程中不改变窗体的顶层属性，待关闭消息处理完再停靠
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    if (m_bFloat)
                    {
                        float_button_Click(m_floatButton, EventArgs.Empty);
                    }
                }));
            }
        }

        /// <summary>
        /// 记录句柄创建时是否为顶层窗体
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            m_handleTopLevel = this.TopLevel;
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// 悬浮/停靠后显示。Mono设为顶层时先显示窗体后才成为顶层，此时既无父控件又非顶层，不显示，待Show()再显示；
        /// Mono改变TopLevel时不重建句柄，悬浮的窗体仍是原来的子窗口，屏幕上看不到，故显示后按新的TopLevel重建句柄，位置不变；
        /// 句柄重建后文本框不随窗体布局，故显示后重新布局
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (value && this.IsHandleCreated && this.Parent == null && !this.TopLevel)
            {
                return;
            }
            Point location = this.Location;
            base.SetVisibleCore(value);
            if (value && this.TopLevel != m_handleTopLevel)
            {
                RecreateHandle();
                this.Location = location;
            }
            if (value)
            {
                PerformLayout();
            }
        }

        // 按钮靠右排列：悬浮/停靠在左，折叠/展开在右
        private void titleBar_Resize(object sender, EventArgs e)
        {
            m_foldButton.Location = new Point(m_titleBar.Width - m_foldButton.Width - 1, 1);
            m_floatButton.Location = new Point(m_foldButton.Left - m_floatButton.Width - 1, 1);
        }

        private void InitializeComponent()
        {
            m_titleBar = new Panel();
            m_titleLabel = new Label();
            m_floatButton = new Button();
            m_foldButton = new Button();
            m_textBox = new TextBox();
            this.SuspendLayout();

            m_titleLabel.Location = new Point(4, 0);
            m_titleLabel.Size = new Size(100, BarHeight);
            m_titleLabel.TextAlign = ContentAlignment.MiddleLeft;

            // 中文按钮文字高于按钮时Mono不绘制文字，按钮取44x23
            m_floatButton.Text = "浮动";
            m_floatButton.Size = new Size(44, BarHeight - 2);
            m_floatButton.Click += new EventHandler(float_button_Click);
            m_foldButton.Text = "折叠";
            m_foldButton.Size = new Size(44, BarHeight - 2);
            m_foldButton.Click += new EventHandler(fold_button_Click);

            m_titleBar.Dock = DockStyle.Top;
            m_titleBar.Height = BarHeight;
            m_titleBar.BackColor = SystemColors.GradientInactiveCaption;
            m_titleBar.Controls.Add(m_titleLabel);
            m_titleBar.Controls.Add(m_floatButton);
            m_titleBar.Controls.Add(m_foldButton);
            m_titleBar.Resize += new EventHandler(titleBar_Resize);

            m_textBox.Multiline = true;
            m_textBox.ReadOnly = true;
            m_textBox.ScrollBars = ScrollBars.Vertical;
            m_textBox.BorderStyle = BorderStyle.None;
            m_textBox.Dock = DockStyle.Fill;

            // 先加入填充控件，标题栏后加入，停靠时标题栏先占顶部
            this.Controls.Add(m_textBox);
            this.Controls.Add(m_titleBar);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.FormClosing += new FormClosingEventHandler(PaneForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
