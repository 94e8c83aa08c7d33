using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Opuntia
{
    /// <summary>
    /// A ListView whose items the user can reorder by dragging them within the list.
    /// </summary>
    public class ListViewEx : ListView
    {
        // The data format of a reorder drag. Drags from outside never carry it, and a reorder drag
        // carries nothing else, so the list's own DragDrop handlers never see it as a file drop.
        const string REORDER_FORMAT = "OpuntiaListViewExReorder";

        bool mbAllowRowReorder = false;

        /// <summary>
        /// When true, the selected items can be dragged to another place in the list.
        /// </summary>
        public bool AllowRowReorder
        {
            get { return mbAllowRowReorder; }
            set { mbAllowRowReorder = value; }
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (mbAllowRowReorder)
            {
                // The dragged item always moves with the selection, also when Control + click has
                // just unselected it.
                ((ListViewItem)e.Item).Selected = true;
                DoDragDrop(new DataObject(REORDER_FORMAT, this), DragDropEffects.Move);
            }
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            if (IsOwnReorderDrag(e))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (IsOwnReorderDrag(e))
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// A reorder drop moves the selected items, in their order, in front of the item under the
        /// mouse, or to the end when there is no item there. Other drops go to the DragDrop event.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            if (IsOwnReorderDrag(e) == false)
            {
                base.OnDragDrop(e);
                return;
            }
            Point oPoint = PointToClient(new Point(e.X, e.Y));
            ListViewItem oTarget = GetItemAt(oPoint.X, oPoint.Y);
            if ((oTarget != null) && oTarget.Selected)
            {
                return;
            }
            List<ListViewItem> aoMoved = new List<ListViewItem>();
            foreach (ListViewItem oLVI in SelectedItems)
            {
                aoMoved.Add(oLVI);
            }
            BeginUpdate();
            foreach (ListViewItem oLVI in aoMoved)
            {
                Items.Remove(oLVI);
            }
            int iInsertAt = (oTarget == null) ? Items.Count : Items.IndexOf(oTarget);
            foreach (ListViewItem oLVI in aoMoved)
            {
                Items.Insert(iInsertAt, oLVI);
                oLVI.Selected = true;
                iInsertAt++;
            }
            EndUpdate();
        }

        bool IsOwnReorderDrag(DragEventArgs e)
        {
            return mbAllowRowReorder && (e.Data.GetData(REORDER_FORMAT) == this);
        }
    }
}
