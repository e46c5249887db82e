/*
 * The small title bar shared by the help and tip panes (FormHelp, FormTip). It holds the pane's
 * title, a float/dock button and a fold button. The float button asks the host to float the
 * pane (true) or dock it again (false); the fold button folds the pane to the bar's height and
 * opens it again to the height it had, and tells the host that height. A floating pane that the
 * user closes is docked again instead, so the host keeps a usable form.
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
    /// 帮助/提示窗体的标题栏
    /// </summary>
    internal class PaneTitleBar : Panel
    {
        /// <summary>
        /// 标题栏高度（不小于分割框的默认最小面板尺寸25）
        /// </summary>
        internal const int BarHeight = 25;

        /// <summary>悬浮/停靠按钮被点击</summary>
        internal event ShowUpdateEventHandler FloatChanged;
        /// <summary>折叠/展开按钮被点击</summary>
        internal event ShowPartEventHandler FoldChanged;

        private Form m_owner;               // 所在窗体
        private Control m_content;          // 窗体的内容控件，折叠时隐藏
        private Label m_titleLabel;
        private Button m_floatButton;
        private Button m_foldButton;
        private bool m_bFloat = false;      // 是否悬浮
        private bool m_bFolded = false;     // 是否折叠
        private int m_openHeight;           // 折叠前窗体高度

        internal PaneTitleBar(Form owner, Control content, string title)
        {
            m_owner = owner;
            m_content = content;

            m_titleLabel = new Label();
            m_titleLabel.Text = title;
            m_titleLabel.AutoSize = false;
            m_titleLabel.Location = new Point(4, 0);
            m_titleLabel.Size = new Size(100, BarHeight);
            m_titleLabel.TextAlign = ContentAlignment.MiddleLeft;

            m_floatButton = CreateButton("浮动");
            m_floatButton.Click += new EventHandler(float_button_Click);
            m_foldButton = CreateButton("折叠");
            m_foldButton.Click += new EventHandler(fold_button_Click);

            this.Dock = DockStyle.Top;
            this.Height = BarHeight;
            this.BackColor = SystemColors.GradientInactiveCaption;
            this.Controls.Add(m_titleLabel);
            this.Controls.Add(m_floatButton);
            this.Controls.Add(m_foldButton);
            LayoutButtons();
            this.Resize += delegate { LayoutButtons(); };

            m_owner.FormClosing += new FormClosingEventHandler(owner_FormClosing);
        }

        private static Button CreateButton(string text)
        {
            Button button = new Button();
            button.Text = text;
            button.Size = new Size(44, BarHeight - 2);
            button.Padding = Padding.Empty;
            button.TabStop = false;
            return button;
        }

        // 按钮靠右排列：悬浮/停靠在左，折叠/展开在右
        private void LayoutButtons()
        {
            m_foldButton.Location = new Point(this.Width - m_foldButton.Width - 1, 1);
            m_floatButton.Location = new Point(m_foldButton.Left - m_floatButton.Width - 1, 1);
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
            if (FloatChanged != null)
            {
                FloatChanged(m_bFloat);
            }
        }

        /// <summary>
        /// 折叠/展开；独立显示（顶层）时同时改变自身高度
        /// </summary>
        private void fold_button_Click(object sender, EventArgs e)
        {
            int height;
            if (!m_bFolded)
            {
                m_openHeight = m_owner.Height;
                m_bFolded = true;
                m_content.Visible = false;
                if (m_owner.TopLevel)
                {
                    m_owner.ClientSize = new Size(m_owner.ClientSize.Width, BarHeight);
                }
                height = BarHeight;
            }
            else
            {
                m_bFolded = false;
                m_content.Visible = true;
                if (m_owner.TopLevel)
                {
                    m_owner.Height = m_openHeight;
                }
                height = m_openHeight;
            }
            m_foldButton.Text = m_bFolded ? "展开" : "折叠";
            if (FoldChanged != null)
            {
                FoldChanged(height);
            }
        }

        /// <summary>
        /// 用户关闭悬浮窗体时不关闭，改为停靠
        /// </summary>
        private void owner_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_bFloat && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                // 关闭过程中不改变窗体的顶层属性，待关闭消息处理完再停靠
                m_owner.BeginInvoke(new MethodInvoker(delegate
                {
                    if (m_bFloat)
                    {
                        float_button_Click(m_floatButton, EventArgs.Empty);
                    }
                }));
            }
        }
    }
}
