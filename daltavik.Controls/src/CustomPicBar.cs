using System.Collections.Generic;
using System.Windows.Forms;
using CustomSideBarSubItem = daltavik.Controls.PicGroup;

namespace daltavik.Controls
{
    /// <summary>
    /// CustomSideBarItem under the name the side bar (CustomPicBar) holds its groups by.
    /// </summary>
    public class CustomPicGroupItem : CustomSideBarItem
    {
        public CustomPicGroupItem(int classID, string name, string text, int subItemCount, List<CustomSideBarSubItem> list, bool isExpand)
            : base(classID, name, text, subItemCount, list, isExpand)
        {
        }
    }

    /// <summary>
    /// Accordion of CustomPicGroupItem: the items are stacked under each other, only the expanded
    /// one is open and fills the height the collapsed 20-pixel headers leave.
    /// </summary>
    public class CustomPicBar : UserControl
    {
        private List<CustomPicGroupItem> sideBarItems = new List<CustomPicGroupItem>();

        public List<CustomPicGroupItem> SideBarItems
        {
            get { return sideBarItems; }
        }

        /// <summary>
        /// The items handed to AddSideBarItem.
        /// </summary>
        public CustomPicGroupItem[] ListItem { get; set; }

        public void AddSideBarItem(CustomPicGroupItem[] items)
        {
            ListItem = items;
            foreach (CustomPicGroupItem item in items)
            {
                if (item == null) continue;
                sideBarItems.Add(item);
                item.OnExpanded += Item_OnExpanded;
                Controls.Add(item);
            }
            CustomPicGroupItem open = sideBarItems.Find(i => i.IsExpand);
            foreach (CustomPicGroupItem item in sideBarItems)
                if (item != open) item.IsExpand = false;
            LayoutItems();
        }

        private void Item_OnExpanded(CustomSideBarItem sender)
        {
            foreach (CustomPicGroupItem item in sideBarItems)
                if (item != sender) item.IsExpand = false;
            LayoutItems();
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            LayoutItems();
        }

        private void LayoutItems()
        {
            int top = 0;
            int open = ClientSize.Height - 20 * (sideBarItems.Count - 1);
            foreach (CustomPicGroupItem item in sideBarItems)
            {
                item.SetBounds(0, top, ClientSize.Width, item.IsExpand ? System.Math.Max(20, open) : 20);
                top += item.Height;
            }
        }
    }
}
