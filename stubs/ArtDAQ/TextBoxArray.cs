/*
 * Stand-in for the device vendor's array display control (ArtDAQ.GUI.TextBoxArray); the real
 * control cannot be had. It shows a row of read-only cells, drawn by the control itself with a
 * horizontal scroll bar, so that a few thousand cells stay cheap (a TextBox per cell takes many
 * seconds under Mono). The cell texts are kept in the private field m_values, one string per cell
 * ("" for an empty cell).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ArtDAQ.GUI
{
    public class TextBoxArray : UserControl
    {
        const int CellWidth = 80;
        string[] m_values = new string[0];
        readonly HScrollBar m_scroll = new HScrollBar { Dock = DockStyle.Bottom, Minimum = 0, Maximum = 0, Enabled = false };

        public TextBoxArray()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Control;
            Size = new Size(4 * CellWidth, 24 + m_scroll.Height);
            m_scroll.ValueChanged += (s, e) => Invalidate();
            Controls.Add(m_scroll);
        }

        /// <summary>Number of cells; existing texts are kept where they fit, new cells are empty.</summary>
        public uint Dimension
        {
            get { return (uint)m_values.Length; }
            set
            {
                if (value == m_values.Length) return;
                string[] cells = new string[value];
                for (int i = 0; i < cells.Length; i++) cells[i] = i < m_values.Length ? m_values[i] : "";
                m_values = cells;
                UpdateScroll();
                Invalidate();
            }
        }

        /// <summary>Fills cells 0 .. n-1 from values (n = the smaller length); null shows empty.</summary>
        public void SetValues(string[] values)
        {
            if (values == null) return;
            int n = Math.Min(values.Length, m_values.Length);
            for (int i = 0; i < n; i++) m_values[i] = values[i] ?? "";
            Invalidate();
        }

        /// <summary>Sets one cell; an index outside the cells is ignored.</summary>
        public void SetSingleValue(int index, string value)
        {
            if (index < 0 || index >= m_values.Length) return;
            m_values[index] = value ?? "";
            Invalidate();
        }

        int VisibleCells { get { return Math.Max(1, ClientSize.Width / CellWidth); } }

        void UpdateScroll()
        {
            int visible = VisibleCells, count = m_values.Length;
            m_scroll.Enabled = count > visible;
            m_scroll.LargeChange = visible;
            m_scroll.Maximum = Math.Max(0, count - 1);
            if (m_scroll.Value > Math.Max(0, count - visible)) m_scroll.Value = Math.Max(0, count - visible);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScroll();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int height = Math.Max(1, Math.Min(Font.Height + 8, ClientSize.Height - (m_scroll.Visible ? m_scroll.Height : 0)) - 1);
            for (int i = m_scroll.Value, x = 0; i < m_values.Length && x < ClientSize.Width; i++, x += CellWidth)
            {
                Rectangle cell = new Rectangle(x, 0, CellWidth - 1, height);
                e.Graphics.FillRectangle(SystemBrushes.Window, cell);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, cell);
                TextRenderer.DrawText(e.Graphics, m_values[i], Font, Rectangle.Inflate(cell, -2, 0), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }
    }
}
