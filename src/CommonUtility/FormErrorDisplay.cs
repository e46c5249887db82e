/*
 * Shows an error message read-only, with a close button. The caller places it (it sets Location
 * before Show), so the form starts where it is put.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtility
{
    /// <summary>
    /// 报错信息显示窗体
    /// </summary>
    public class FormErrorDisplay : Form
    {
        private TextBox m_messageTextBox;
        private Button m_closeButton;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message">报错信息</param>
        public FormErrorDisplay(string message)
        {
            InitializeComponent();
            // 统一换行符，使多行信息在文本框中分行显示
            m_messageTextBox.Text = (message ?? string.Empty).Replace("\r\n", "\n").Replace("\n", "\r\n");
            m_messageTextBox.Select(0, 0);
            // With no text highlighted and focus on the button, Enter or Esc closes the form
            // through AcceptButton and CancelButton.
            this.ActiveControl = m_closeButton;
        }

        private void close_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            m_messageTextBox = new TextBox();
            m_closeButton = new Button();
            this.SuspendLayout();

            m_messageTextBox.Multiline = true;
            m_messageTextBox.ReadOnly = true;
            m_messageTextBox.WordWrap = true;
            m_messageTextBox.ScrollBars = ScrollBars.Vertical;
            m_messageTextBox.BackColor = SystemColors.Window;
            m_messageTextBox.Location = new Point(12, 12);
            m_messageTextBox.Size = new Size(376, 190);
            m_messageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            m_closeButton.Text = "关闭";
            m_closeButton.Location = new Point(313, 212);
            m_closeButton.Size = new Size(75, 25);
            m_closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_closeButton.Click += new EventHandler(close_button_Click);

            this.ClientSize = new Size(400, 247);
            this.Controls.Add(m_messageTextBox);
            this.Controls.Add(m_closeButton);
            this.AcceptButton = m_closeButton;
            this.CancelButton = m_closeButton;
            this.Text = "错误信息";
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
    }
}
