/*
 * The task's channel list, which a panel embeds in its channel group (it makes the form a child
 * with TopLevel false). One row a channel: its name, physical channel and device type; the row
 * keeps the channel name that the events carry. The context menu asks the host to add, delete,
 * modify or rename channels and to fold or show the channel details; selecting rows tells the
 * host which channels are selected. Rows set by the host (AddNewChannel, DeleteSelectedChannels)
 * raise no selection event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtility
{
    /// <summary>
    /// 通道操作窗体
    /// </summary>
    public class FormChannelOperation : Form
    {
        /// <summary>添加通道</summary>
        public delegate void AddChannel();
        /// <summary>删除通道</summary>
        /// <param name="channelNames">已删除的通道名</param>
        public delegate void DeleteChannel(List<string> channelNames);
        /// <summary>修改通道</summary>
        /// <param name="channelNames">选中的通道名（可能为空）</param>
        public delegate void ModifyChannel(List<string> channelNames);
        /// <summary>重命名通道</summary>
        /// <param name="newName">新名称</param>
        public delegate void ReNameChannel(string newName);
        /// <summary>选中通道</summary>
        /// <param name="channelNames">选中的通道名</param>
        public delegate void SelectChannel(List<string> channelNames);
        /// <summary>折叠/展开通道详细信息</summary>
        /// <param name="bFold">true 折叠，false 展开</param>
        public delegate void ShowDetail(bool bFold);

        /// <summary>右键“添加通道”</summary>
        public event AddChannel AddChannelDelegate;
        /// <summary>右键“删除通道”：删除选中的行，发出其通道名</summary>
        public event DeleteChannel DeleteChannelDelegate;
        /// <summary>右键“修改通道”：发出选中的通道名</summary>
        public event ModifyChannel ModifyChannelDelegate;
        /// <summary>右键“重命名”后编辑完成：发出新名称</summary>
        public event ReNameChannel ReNameChannelDelegate;
        /// <summary>选中的行改变：发出选中的通道名</summary>
        public event SelectChannel SelectChannelDelegate;
        /// <summary>右键“折叠/展开”：依次发出 true（折叠）、false（展开）</summary>
        public event ShowDetail ShowDetailDelegate;

        private bool m_bUpdating = false;   // 程序改变行时不发出选中事件
        private bool m_bFold = false;       // 通道详细信息是否已折叠

        private ListView m_channelListView;
        private ColumnHeader m_nameColumn;
        private ColumnHeader m_physicalColumn;
        private ColumnHeader m_devTypeColumn;
        private ContextMenuStrip m_channelContextMenuStrip;
        private ToolStripMenuItem m_addChannelMenuItem;
        private ToolStripMenuItem m_deleteChannelMenuItem;
        private ToolStripMenuItem m_modifyChannelMenuItem;
        private ToolStripMenuItem m_reNameMenuItem;
        private ToolStripMenuItem m_foldMenuItem;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormChannelOperation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示任务的通道，每个通道一行（替换原有各行）
        /// </summary>
        /// <param name="anotherNames">通道别名（显示为通道名）</param>
        /// <param name="channelNames">通道名（事件中发出）</param>
        /// <param name="devTypes">设备类型</param>
        /// <param name="physicalNames">物理通道名</param>
        /// <param name="selectedIndex">选中的行，超出范围则不选</param>
        public void AddNewChannel(List<string> anotherNames, List<string> channelNames, List<string> devTypes, List<string> physicalNames, int selectedIndex)
        {
            // 各行立即由列表内容生成，调用者之后清空或重填自己的列表不影响显示
            int count = channelNames == null ? 0 : channelNames.Count;
            // The flag is raised before Clear because clearing selected rows and selecting the new
            // row both raise SelectedIndexChanged. The finally block lowers it again even if
            // building the rows throws, so later user selections are still reported.
            m_bUpdating = true;
            try
            {
                // Redraw is held off while every row is replaced, then resumed before the
                // requested row is selected.
                m_channelListView.BeginUpdate();
                m_channelListView.Items.Clear();
                for (int i = 0; i < count; i++)
                {
                    // A null channel name becomes empty. That way every Tag is a string, and the
                    // fallback columns show blank instead of throwing.
                    string channelName = channelNames[i] ?? string.Empty;
                    // ItemAt accepts side lists that are null or shorter than channelNames. For
                    // example, with anotherNames {"A", null} and channelNames {"ch1", "ch2"}, row
                    // 0 shows "A" and row 1 shows "ch2".
                    string anotherName = ItemAt(anotherNames, i);
                    string physicalName = ItemAt(physicalNames, i);
                    // The sub-item order must match the column order set up in
                    // InitializeComponent: name, physical channel, device type. Both the name and
                    // physical columns fall back to the channel name when their value is empty.
                    // Device type stays blank.
                    ListViewItem item = new ListViewItem(new string[] {
                        anotherName != string.Empty ? anotherName : channelName,
                        physicalName != string.Empty ? physicalName : channelName,
                        ItemAt(devTypes, i) });
                    // Events report this Tag, not the displayed text. So what the host receives is
                    // the real channel name, even when an alias is shown or the label has been
                    // edited.
                    item.Tag = channelName;
                    m_channelListView.Items.Add(item);
                }
                m_channelListView.EndUpdate();

                // An index of -1, or one at or past the row count, selects nothing. For example,
                // with 3 rows an index of 3 leaves no row selected.
                if (selectedIndex >= 0 && selectedIndex < m_channelListView.Items.Count)
                {
                    m_channelListView.Items[selectedIndex].Selected = true;
                    // Setting focus as well makes the rename command, which prefers the focused
                    // selected row, edit this row.
                    m_channelListView.Items[selectedIndex].Focused = true;
                }
            }
            finally
            {
                m_bUpdating = false;
            }
        }

        /// <summary>
        /// 删除选中的行
        /// </summary>
        /// <param name="channelNames">已删除行的通道名</param>
        public void DeleteSelectedChannels(out List<string> channelNames)
        {
            // The names are read before removal, because removing the rows empties SelectedItems.
            channelNames = GetSelectedChannelNames();
            m_bUpdating = true;
            try
            {
                // The selected rows are copied first, so that removing them does not alter the
                // SelectedItems collection while it is being enumerated.
                List<ListViewItem> selected = new List<ListViewItem>();
                foreach (ListViewItem item in m_channelListView.SelectedItems)
                {
                    selected.Add(item);
                }
                foreach (ListViewItem item in selected)
                {
                    m_channelListView.Items.Remove(item);
                }
            }
            finally
            {
                m_bUpdating = false;
            }
        }

        /// <summary>
        /// Returns an empty string when the list is null, the index is past its end, or the element
        /// is null. Callers only pass non-negative indexes.
        /// </summary>
        private static string ItemAt(List<string> list, int index)
        {
            return list != null && index < list.Count && list[index] != null ? list[index] : string.Empty;
        }

        /// <summary>
        /// 选中行的通道名
        /// </summary>
        private List<string> GetSelectedChannelNames()
        {
            // The list follows SelectedItems order and is empty, never null, when no row is
            // selected.
            List<string> names = new List<string>();
            foreach (ListViewItem item in m_channelListView.SelectedItems)
            {
                names.Add((string)item.Tag);
            }
            return names;
        }

        private void addChannel_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AddChannelDelegate != null)
            {
                AddChannelDelegate();
            }
        }

        private void deleteChannel_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<string> channelNames;
            // The rows are removed locally before the host is told, so the host receives names of
            // rows that are already gone.
            DeleteSelectedChannels(out channelNames);
            // 未选中通道时不通知，以免宿主按空列表删除
            if (channelNames.Count > 0 && DeleteChannelDelegate != null)
            {
                DeleteChannelDelegate(channelNames);
            }
        }

        private void modifyChannel_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ModifyChannelDelegate != null)
            {
                // Unlike delete, this is raised even with no selection, passing an empty list.
                ModifyChannelDelegate(GetSelectedChannelNames());
            }
        }

        /// <summary>
        /// 重命名：编辑选中行的通道名，编辑完成后发出新名称
        /// </summary>
        private void reName_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Prefers the focused row if it is also selected, otherwise the first selected row.
            // With no selection nothing happens. BeginEdit edits only the first column, the
            // displayed name.
            ListViewItem item = m_channelListView.FocusedItem;
            if (item == null || !item.Selected)
            {
                item = m_channelListView.SelectedItems.Count > 0 ? m_channelListView.SelectedItems[0] : null;
            }
            if (item != null)
            {
                item.BeginEdit();
            }
        }

        private void fold_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The state starts unfolded, so the first click sends true, the next false, and so on.
            // The check mark mirrors the state.
            m_bFold = !m_bFold;
            m_foldMenuItem.Checked = m_bFold;
            if (ShowDetailDelegate != null)
            {
                ShowDetailDelegate(m_bFold);
            }
        }

        private void channel_listView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Label为null表示取消编辑；空名称不接受
            if (e.Label == null)
            {
                return;
            }
            // The name is trimmed, so a label of only spaces is rejected. CancelEdit restores the
            // previous text.
            string newName = e.Label.Trim();
            if (newName == string.Empty)
            {
                e.CancelEdit = true;
                return;
            }
            if (ReNameChannelDelegate != null)
            {
                // Only the new name is passed, not the row or channel it belongs to.
                ReNameChannelDelegate(newName);
            }
        }

        private void channel_listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Raised on every user change, including deselection, so the host may receive an empty
            // list.
            if (!m_bUpdating && SelectChannelDelegate != null)
            {
                SelectChannelDelegate(GetSelectedChannelNames());
            }
        }

        /// <summary>
        /// The same context menu is attached to the list and to the form, so right-clicking either
        /// shows it. The list fills the form, and MultiSelect lets delete and modify act on several
        /// rows.
        /// </summary>
        private void InitializeComponent()
        {
            m_channelListView = new ListView();
            m_nameColumn = new ColumnHeader();
            m_physicalColumn = new ColumnHeader();
            m_devTypeColumn = new ColumnHeader();
            m_channelContextMenuStrip = new ContextMenuStrip();
            m_addChannelMenuItem = new ToolStripMenuItem();
            m_deleteChannelMenuItem = new ToolStripMenuItem();
            m_modifyChannelMenuItem = new ToolStripMenuItem();
            m_reNameMenuItem = new ToolStripMenuItem();
            m_foldMenuItem = new ToolStripMenuItem();
            this.SuspendLayout();

            m_nameColumn.Text = "通道名";
            m_nameColumn.Width = 70;
            m_physicalColumn.Text = "物理通道";
            m_physicalColumn.Width = 80;
            m_devTypeColumn.Text = "设备类型";
            m_devTypeColumn.Width = 66;

            m_addChannelMenuItem.Text = "添加通道";
            m_addChannelMenuItem.Click += new EventHandler(addChannel_ToolStripMenuItem_Click);
            m_deleteChannelMenuItem.Text = "删除通道";
            m_deleteChannelMenuItem.Click += new EventHandler(deleteChannel_ToolStripMenuItem_Click);
            m_modifyChannelMenuItem.Text = "修改通道";
            m_modifyChannelMenuItem.Click += new EventHandler(modifyChannel_ToolStripMenuItem_Click);
            m_reNameMenuItem.Text = "重命名";
            m_reNameMenuItem.Click += new EventHandler(reName_ToolStripMenuItem_Click);
            m_foldMenuItem.Text = "折叠/展开";
            m_foldMenuItem.Click += new EventHandler(fold_ToolStripMenuItem_Click);
            m_channelContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                m_addChannelMenuItem, m_deleteChannelMenuItem, m_modifyChannelMenuItem,
                m_reNameMenuItem, new ToolStripSeparator(), m_foldMenuItem });

            m_channelListView.View = View.Details;
            m_channelListView.Columns.AddRange(new ColumnHeader[] { m_nameColumn, m_physicalColumn, m_devTypeColumn });
            m_channelListView.FullRowSelect = true;
            m_channelListView.MultiSelect = true;
            m_channelListView.HideSelection = false;
            m_channelListView.LabelEdit = true;
            m_channelListView.Dock = DockStyle.Fill;
            m_channelListView.ContextMenuStrip = m_channelContextMenuStrip;
            m_channelListView.SelectedIndexChanged += new EventHandler(channel_listView_SelectedIndexChanged);
            m_channelListView.AfterLabelEdit += new LabelEditEventHandler(channel_listView_AfterLabelEdit);

            this.Controls.Add(m_channelListView);
            this.ContextMenuStrip = m_channelContextMenuStrip;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ClientSize = new Size(220, 230);
            this.Text = "通道";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
    }
}
