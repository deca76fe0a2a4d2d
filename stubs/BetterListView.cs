// Stand-in for the commercial ComponentOwl BetterListView control library, which is not served by
// any registry: only the members this program calls, built on the standard Windows Forms ListView
// in Details view, owner drawn so that sub-items holding an Image show as thumbnails.

namespace ComponentOwl.BetterListView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Horizontal alignment of a column's cells. The program sets 2 on its numeric columns and 1
    /// on its Yes/No column.
    /// </summary>
    public enum TextAlignmentHorizontal
    {
        Left = 0,
        Center = 1,
        Right = 2
    }

    public delegate void BetterListViewItemSelectionChangedEventHandler(object sender, BetterListViewItemSelectionChangedEventArgs eventArgs);

    public class BetterListViewItemSelectionChangedEventArgs : ListViewItemSelectionChangedEventArgs
    {
        public BetterListViewItemSelectionChangedEventArgs(ListViewItem item, int itemIndex, bool isSelected)
            : base(item, itemIndex, isSelected)
        {
        }
    }

    public class BetterListViewColumnHeader : ColumnHeader
    {
        private TextAlignmentHorizontal alignHorizontal;

        /// <summary>
        /// Kept in step with ColumnHeader.TextAlign, which the list uses to draw the cells.
        /// </summary>
        public TextAlignmentHorizontal AlignHorizontal
        {
            get { return this.alignHorizontal; }
            set
            {
                this.alignHorizontal = value;
                if (value == TextAlignmentHorizontal.Center)
                {
                    this.TextAlign = HorizontalAlignment.Center;
                }
                else if (value == TextAlignmentHorizontal.Right)
                {
                    this.TextAlign = HorizontalAlignment.Right;
                }
                else
                {
                    this.TextAlign = HorizontalAlignment.Left;
                }
            }
        }
    }

    /// <summary>
    /// A row. SubItems[0] is the row's own text, as in ListViewItem; added sub-items fill the next
    /// columns in order.
    /// </summary>
    public class BetterListViewItem : ListViewItem
    {
        private readonly BetterListViewSubItemCollection subItems;

        public BetterListViewItem(string text)
            : base(text)
        {
            this.subItems = new BetterListViewSubItemCollection(this);
        }

        public new BetterListViewSubItemCollection SubItems
        {
            get { return this.subItems; }
        }
    }

    /// <summary>
    /// The sub-items of a row, kept in the underlying ListViewItem. Besides text, a cell can hold
    /// an Image, which BetterListView draws in place of text.
    /// </summary>
    public class BetterListViewSubItemCollection
    {
        private readonly ListViewItem owner;

        internal BetterListViewSubItemCollection(ListViewItem owner)
        {
            this.owner = owner;
        }

        public ListViewItem.ListViewSubItem this[int index]
        {
            get { return this.owner.SubItems[index]; }
        }

        public void Add(string text)
        {
            this.owner.SubItems.Add(text);
        }

        public void Add(Image image)
        {
            this.owner.SubItems.Add(new ImageSubItem(this.owner, image));
        }

        /// <summary>
        /// An Image goes in as a picture; anything else shows as its string form ("" for null).
        /// </summary>
        public void Add(object value)
        {
            Image image = value as Image;
            if (image != null)
            {
                this.Add(image);
            }
            else
            {
                this.Add(Convert.ToString(value));
            }
        }
    }

    /// <summary>
    /// A cell showing a picture. Its text stays empty.
    /// </summary>
    internal class ImageSubItem : ListViewItem.ListViewSubItem
    {
        public ImageSubItem(ListViewItem owner, Image image)
            : base(owner, string.Empty)
        {
            this.Image = image;
        }

        public Image Image { get; private set; }
    }

    /// <summary>
    /// A ListView in Details view with full-row selection. Rows are tall enough for the 50x50
    /// thumbnails the program puts in its cells; larger pictures are scaled down to fit the cell.
    /// Items hold BetterListViewItem rows only.
    /// </summary>
    public class BetterListView : ListView, ISupportInitialize
    {
        private const int RowHeight = 52;

        private readonly ImageList rowHeightList;

        public BetterListView()
        {
            this.View = View.Details;
            this.FullRowSelect = true;
            this.OwnerDraw = true;
            // A Details view takes its row height from the small image list. This one is never
            // drawn: it is one pixel wide so the first column is not indented.
            this.rowHeightList = new ImageList();
            this.rowHeightList.ImageSize = new Size(1, RowHeight);
            this.SmallImageList = this.rowHeightList;
        }

        public new event BetterListViewItemSelectionChangedEventHandler ItemSelectionChanged;

        /// <summary>
        /// A snapshot of the selected rows. Indexing an empty selection throws
        /// ArgumentOutOfRangeException, as the ListView collection does.
        /// </summary>
        public new IList<BetterListViewItem> SelectedItems
        {
            get { return base.SelectedItems.Cast<BetterListViewItem>().ToList(); }
        }

        void ISupportInitialize.BeginInit()
        {
            // Nothing is deferred during initialisation.
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            base.OnItemSelectionChanged(e);
            BetterListViewItemSelectionChangedEventHandler handler = this.ItemSelectionChanged;
            if (handler != null)
            {
                handler(this, new BetterListViewItemSelectionChangedEventArgs(e.Item, e.ItemIndex, e.IsSelected));
            }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        /// <summary>
        /// Draws every cell: the rows themselves draw nothing.
        /// </summary>
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            Rectangle bounds = e.Bounds;
            if (e.ColumnIndex == 0 && this.Columns.Count > 0)
            {
                // The first cell's bounds can span the whole row.
                bounds.Width = this.Columns[0].Width;
            }
            bool selected = e.Item.Selected;
            using (Brush background = new SolidBrush(selected ? SystemColors.Highlight : this.BackColor))
            {
                e.Graphics.FillRectangle(background, bounds);
            }
            if (e.SubItem == null)
            {
                return;
            }
            ImageSubItem imageCell = e.SubItem as ImageSubItem;
            if (imageCell != null)
            {
                DrawCellImage(e.Graphics, imageCell.Image, bounds);
                return;
            }
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            HorizontalAlignment align = (e.Header != null) ? e.Header.TextAlign : HorizontalAlignment.Left;
            if (align == HorizontalAlignment.Center)
            {
                flags |= TextFormatFlags.HorizontalCenter;
            }
            else if (align == HorizontalAlignment.Right)
            {
                flags |= TextFormatFlags.Right;
            }
            Rectangle textBounds = Rectangle.Inflate(bounds, -3, 0);
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, this.Font, textBounds, selected ? SystemColors.HighlightText : this.ForeColor, flags);
        }

        /// <summary>
        /// Centres the picture in the cell, scaled down (never up) to fit it.
        /// </summary>
        private static void DrawCellImage(Graphics g, Image image, Rectangle bounds)
        {
            if (image == null || bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            float scale = Math.Min(1f, Math.Min((float)bounds.Width / image.Width, (float)bounds.Height / image.Height));
            int width = (int)(image.Width * scale);
            int height = (int)(image.Height * scale);
            int x = bounds.X + ((bounds.Width - width) / 2);
            int y = bounds.Y + ((bounds.Height - height) / 2);
            g.DrawImage(image, x, y, width, height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.rowHeightList.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
