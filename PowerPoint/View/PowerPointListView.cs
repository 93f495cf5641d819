/*
 * Shows a presentation's slides as owner-drawn thumbnails and accepts dropped SlideDragDropData as
 * either a new slide or new content for an existing one. OnDragOver uses FindDropTarget to decide
 * whether the pointer is over the middle of an item, stores that in _dropOnTargetIndex and draws a
 * square marker there. OnDragDrop then reads the stored index. A drop on an item updates that
 * slide, and any other drop inserts a new slide at the base class's insertion point. OnDrawItem
 * takes its thumbnails and selection from Controller.Presentation, not from the list's own items.
 */
using System;
using System.Windows.Forms;
using Ixrorio.PowerPoint.Model;
using System.Drawing;
using System.ComponentModel;

namespace Ixrorio.PowerPoint.View
{
    public class PowerPointListView : DragDropListView
    {
        private ImageList ImageList;
        private IContainer components;

        /// <summary>
        /// Holds -1 when the pointer is not over the middle of an item. OnDragOver sets it and
        /// OnDragDrop reads it, so a drop acts on the last drag-over position.
        /// </summary>
        private int _dropOnTargetIndex = -1;

        public PowerPointListView() : base()
        {
            InitializeComponent();

            // Owner drawing makes OnDrawItem paint every item.
            this.OwnerDraw = true;
        }

        /// <summary>
        /// OnDrawItem and OnDragDrop both use Controller.Presentation, so this must be assigned
        /// before items are drawn or slides are dropped.
        /// </summary>
        public DisplayController Controller { get; set; }
        #region Drag/Drop Support
        #region Properties
        /// <summary>
        /// The ImageList only gives item size, and DefaultItemBounds is derived from this value.
        /// </summary>
        public Size SlidePreviewSize
        {
            get { return this.ImageList.ImageSize; }
            set { this.ImageList.ImageSize = value; }
        }

        /// <summary>
        /// Returns the first selected index, or -1 when nothing is selected.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                int selected = -1;
                if (this.SelectedIndices.Count > 0)
                {
                    selected = this.SelectedIndices[0];
                }
                return selected;
            }
        }
        #endregion

        protected override Rectangle DefaultItemBounds
        {
            // Used for the marker when the list is empty. For example, a 160x120 preview gives
            // bounds (3, 0, 202, 141).
            get { return new Rectangle(3, 0, this.SlidePreviewSize.Width + 42, this.SlidePreviewSize.Height + 21); }
        }

        protected override void OnDragOver(System.Windows.Forms.DragEventArgs drgevent)
        {
            Point targetPoint = this.PointToClient(new Point(drgevent.X, drgevent.Y));

            // Retrieve the index of the item closest to the mouse pointer.
            int targetIndex = FindDropTarget(targetPoint);

            // Invalidating only when the target changes erases the marker drawn for the old target
            // without repainting on every move.
            if (_dropOnTargetIndex != targetIndex)
            {
                // Force a repaint of the old
                this.Invalidate();
                _dropOnTargetIndex = targetIndex;
            }

            // provide "drop on" marker for inserting ContentSlide objects
            if (_dropOnTargetIndex != -1 && drgevent.Data.GetDataPresent(typeof(SlideDragDropData)))
            {
                Rectangle targetBounds;
                // An empty list has no item rectangle, and FindDropTarget returns 0 in that case,
                // so the default bounds are used.
                if (Items.Count == 0)
                {
                    targetBounds = DefaultItemBounds;
                }
                else
                {
                    targetBounds = this.GetItemRect(_dropOnTargetIndex);
                }
                DrawDropOnMarker(targetBounds);
            }
            else
            {
                // Any other drag goes to the base class's own drag-over handling.
                base.OnDragOver(drgevent);
            }
        }

        protected override void OnDragDrop(System.Windows.Forms.DragEventArgs drgevent)
        {
            if (drgevent.Data.GetDataPresent(typeof(SlideDragDropData)))
            {
                SlideDragDropData dropped = (SlideDragDropData)drgevent.Data.GetData(typeof(SlideDragDropData));
                if (this._dropOnTargetIndex != -1)
                {
                    // When the presentation has slides, the target slide's content is replaced and
                    // that slide becomes selected. Otherwise a slide is added at the target index.
                    if (Controller.Presentation.Length > 0)
                    {
                        Controller.Presentation.UpdateSlide(this._dropOnTargetIndex, dropped.Title, dropped.ImageMemoryStream, dropped.TextOutline);
                        Controller.Presentation.SelectedIndex = this._dropOnTargetIndex;
                        this.Refresh();
                    }
                    else
                    {
                        AddSlide(_dropOnTargetIndex, dropped);
                    }
                }
                else
                {
                    // The pointer was between items, so the base FindTargetIndex chooses where the
                    // new slide is inserted.
                    AddSlide(FindTargetIndex(this.PointToClient(new Point(drgevent.X, drgevent.Y))), dropped);
                }
            }
            base.OnDragDrop(drgevent);
        }

        private void AddSlide(int index, SlideDragDropData data)
        {
            // Every new slide is added with Content.Image, whatever the dropped data holds.
            Controller.Presentation.AddSlide(data.Title, Content.Image, data.TextOutline, data.ImageMemoryStream, index);
        }

        protected override bool DropAllowed(DragEventArgs drgevent, int index)
        {
            // Slide data is accepted at any position, and other data is left to the base rule.
            return drgevent.Data.GetDataPresent(typeof(SlideDragDropData))
                || base.DropAllowed(drgevent, index);
        }

        private void DrawDropOnMarker(Rectangle itemBounds)
        {
            // Finds the centre of the item bounds.
            int x = itemBounds.Width / 2 + itemBounds.X;
            int y = (itemBounds.Height / 2) + itemBounds.Y;

            using (Graphics graphics = this.CreateGraphics())
            {
                using (Pen pen = new Pen(this.InsertionMarkerColor, 2))
                {
                    using (SolidBrush brush = new SolidBrush(this.InsertionMarkerColor))
                    {
                        // Draws a 30x30 square centred on the item. For bounds (3, 0, 202, 141)
                        // the centre is (104, 70) and the square starts at (89, 55). The next
                        // Invalidate erases it.
                        int adjustment = 15;
                        graphics.DrawRectangle(pen, x - adjustment, y - adjustment,
                            adjustment * 2, adjustment * 2);
                    }
                }
            }
        }

        /// <summary>
        /// Find which of the items in the ListView is at the particular point we're checking.
        /// Return -1 if none, or the index of the target.
        /// </summary>
        private int FindDropTarget(Point targetPoint)
        {
            int itemIndex = -1;

            if (Items.Count == 0)
            {
                // An empty list returns 0, so the first drop into it counts as a drop on a target.
                itemIndex = 0;
            }
            else
            {
                ListViewItem targetItem = this.GetItemAt(targetPoint.X, targetPoint.Y);
                if (targetItem != null)
                {
                    Rectangle itemBounds = targetItem.Bounds;
                    // Only the middle half of an item counts as a drop on it, and the outer
                    // quarters leave -1 so the drop inserts instead. For a height of 141 the
                    // portion is 35, so Y must lie strictly between Y+35 and Bottom-35.
                    int boundsPortion = itemBounds.Height / 4;
                    if ((targetPoint.Y > (itemBounds.Y + boundsPortion))
                        && (targetPoint.Y < (itemBounds.Bottom - boundsPortion)))
                    {
                        itemIndex = targetItem.Index;
                    }
                }
            }
            return itemIndex;
        }
        #endregion

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            Graphics g = e.Graphics;
            int x, y, width, height;
            Rectangle bounds = e.Bounds;
            // The thumbnail is centred horizontally using Presentation.SlidePreviewSize, not this
            // control's SlidePreviewSize.
            x = bounds.X + (e.Bounds.Width - Presentation.SlidePreviewSize.Width) / 2;
            y = e.Bounds.Y + 3;
            {
                Size shadowSize = Presentation.SlidePreviewSize;
                width = shadowSize.Width;
                height = Presentation.SlidePreviewSize.Height;

                e.DrawBackground();

                // The list may have more items than the presentation has slides, and such items
                // get only text and a frame.
                if (Controller.Presentation.Length > e.ItemIndex)
                {
                    g.DrawImage(Controller.Presentation[e.ItemIndex].Thumbnail, x, y, width, height);
                }

                e.DrawText(TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter);

                using (Pen frame = new Pen(Color.Black, 1))
                    g.DrawRectangle(frame, x, y, width, height);

                // The highlight follows Controller.Presentation.SelectedIndex, not the list's own
                // selection, and draws a 2-pixel blue frame just outside the black one.
                if (e.ItemIndex == Controller.Presentation.SelectedIndex)
                {
                    using (Pen selected = new Pen(Color.Blue, 2))
                        g.DrawRectangle(selected, x - 1, y - 1, width + 3, height + 3);
                }
            }
            base.OnDrawItem(e);
        }

        /// <summary>
        /// The ImageList is only attached as LargeImageList and starts at 16x16 until
        /// SlidePreviewSize is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();

            this.ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.ImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.LargeImageList = this.ImageList;

            this.ResumeLayout(false);
        }


    }
}
