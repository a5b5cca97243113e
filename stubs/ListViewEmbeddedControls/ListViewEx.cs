// Stand-in for the outside control ListViewEmbeddedControls.ListViewEx: a ListView that shows a
// control (here a ProgressBar) over one sub-item of a row and keeps it there. Only the members
// that mainform calls are written.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ListViewEmbeddedControls
{
    public class ListViewEx : ListView
    {
        /// <summary>
        /// One hosted control. It follows the ListViewItem object, not a row index, so rows can
        /// move or be deleted and every control stays on its own row.
        /// </summary>
        private class EmbeddedControl
        {
            public Control Control;
            public int Column;
            public ListViewItem Item;
            public bool Visible;
        }

        private List<EmbeddedControl> embeddedControls = new List<EmbeddedControl>();

        /// <summary>
        /// Set when a control was shown. Mono puts a child shown after the list was created under
        /// the list's own child controls (rows, header, scroll bars), so it is not seen until the
        /// list stacks its children again, which EndUpdate does.
        /// </summary>
        private bool restackNeeded;

        /// <summary>
        /// Shows c over sub-item col of row `row` and keeps it over that row's item.
        /// </summary>
        public void AddEmbeddedControl(Control c, int col, int row)
        {
            EmbeddedControl ec = new EmbeddedControl();
            ec.Control = c;
            ec.Column = col;
            ec.Item = Items[row];
            ec.Visible = true;
            embeddedControls.Add(ec);

            c.Visible = false;
            Controls.Add(c);
            PlaceControl(ec);
        }

        /// <summary>
        /// The control shown over sub-item col of item, or null when there is none.
        /// </summary>
        public Control GetEmbeddedControl(int col, ListViewItem item)
        {
            EmbeddedControl ec = Find(col, item);
            return ec == null ? null : ec.Control;
        }

        /// <summary>
        /// Forgets c and takes it out of the list's Controls; c is not disposed. A null or unknown
        /// control is ignored.
        /// </summary>
        public void RemoveEmbeddedControl(Control c)
        {
            if (c == null)
                return;
            for (int i = 0; i < embeddedControls.Count; i++)
            {
                if (embeddedControls[i].Control == c)
                {
                    embeddedControls.RemoveAt(i);
                    Controls.Remove(c);
                    return;
                }
            }
        }

        /// <summary>
        /// Shows or hides the control over sub-item col of item. A shown control is still hidden
        /// while its row is out of view.
        /// </summary>
        public void setEmbeddedControlVisible(int col, ListViewItem item, bool visible)
        {
            EmbeddedControl ec = Find(col, item);
            if (ec == null)
                return;
            ec.Visible = visible;
            PlaceControl(ec);
        }

        /// <summary>
        /// Puts the control of sub-item col back over its item after the row moved. x is not used:
        /// the place comes from the item itself.
        /// </summary>
        public void moveEmbeddedControl(int col, ListViewItem item, int x)
        {
            EmbeddedControl ec = Find(col, item);
            if (ec != null)
                PlaceControl(ec);
        }

        private EmbeddedControl Find(int col, ListViewItem item)
        {
            foreach (EmbeddedControl ec in embeddedControls)
            {
                if (ec.Column == col && ec.Item == item)
                    return ec;
            }
            return null;
        }

        private void PlaceControl(EmbeddedControl ec)
        {
            Rectangle r = Rectangle.Empty;
            bool show = ec.Visible && View == View.Details && ec.Item.ListView == this
                && ec.Column < Columns.Count;
            if (show)
            {
                try
                {
                    r = SubItemRectangle(ec.Item, ec.Column);
                    // Only rows wholly in view get their control: not rows above the first
                    // visible row (Mono scrolls by pixels, so a row may be partly under the
                    // header), nor rows reaching into the horizontal scroll bar, which Mono counts
                    // in the client area and which the control would cover.
                    ListViewItem top = TopItem;
                    int topY = (top == null) ? 0 : top.Bounds.Top;
                    int bottomY = ClientSize.Height;
                    if (ColumnsWidth() > ClientSize.Width - SystemInformation.VerticalScrollBarWidth)
                        bottomY -= SystemInformation.HorizontalScrollBarHeight;
                    show = r.Top >= topY && r.Bottom <= bottomY && r.Right > 0;
                }
                catch (Exception)
                {
                    // Between BeginUpdate and EndUpdate Mono has not laid out the rows added since,
                    // and their Bounds throw. The control stays as it is until the next idle.
                    return;
                }
            }
            if (show && ec.Control.Bounds != r)
                ec.Control.Bounds = r;
            if (ec.Control.Visible != show)
            {
                ec.Control.Visible = show;
                if (show)
                    restackNeeded = true;
            }
        }

        /// <summary>
        /// Row bounds with the left edge and width of column col, going by the columns' display
        /// order. Unlike SubItems[col].Bounds it works for rows with fewer sub-items and for
        /// column 0 (whose sub-item bounds span the whole row on Windows).
        /// </summary>
        private Rectangle SubItemRectangle(ListViewItem item, int col)
        {
            Rectangle row = item.Bounds;
            int x = row.X;
            int displayIndex = Columns[col].DisplayIndex;
            foreach (ColumnHeader ch in Columns)
            {
                if (ch.DisplayIndex < displayIndex)
                    x += ch.Width;
            }
            return new Rectangle(x, row.Y, Columns[col].Width, row.Height);
        }

        private int ColumnsWidth()
        {
            int width = 0;
            foreach (ColumnHeader ch in Columns)
                width += ch.Width;
            return width;
        }

        /// <summary>
        /// Places every control again. Mono's ListView raises no Paint and gets no WM_PAINT or
        /// scroll message of its own (rows and scroll bars are hidden child controls), so the
        /// places are checked whenever the message queue runs empty: after scrolling, resizing,
        /// column changes and row changes alike.
        /// </summary>
        private void ListViewEx_Idle(object sender, EventArgs e)
        {
            if (!Visible)
                return;
            foreach (EmbeddedControl ec in embeddedControls)
                PlaceControl(ec);
            if (restackNeeded)
            {
                restackNeeded = false;
                BeginUpdate();
                EndUpdate();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Application.Idle += ListViewEx_Idle;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            Application.Idle -= ListViewEx_Idle;
            base.OnHandleDestroyed(e);
        }
    }
}
