// Stand-in of the outside control library: the items of its menus and command bars.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    /// <summary>A menu or command bar item: its text, image and state, and the click it reports.</summary>
    public class BarItem : Component
    {
        private string mText = "";
        private bool mEnabled = true;
        private bool mVisible = true;

        public BarItem()
        {
        }

        public BarItem(string text)
        {
            Text = text;
        }

        public string Text
        {
            get { return mText; }
            set
            {
                mText = value ?? "";
                OnPropertyChanged();
            }
        }

        public bool Enabled
        {
            get { return mEnabled; }
            set
            {
                mEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool Visible
        {
            get { return mVisible; }
            set
            {
                mVisible = value;
                OnPropertyChanged();
            }
        }

        public bool Checked { get; set; }

        public object Tag { get; set; }

        public string ID { get; set; }

        public string Tooltip { get; set; }

        public ImageExt Image { get; set; }

        public bool BeginGroup { get; set; }

        public event EventHandler Click;

        /// <summary>Raised when a property that shows changes.</summary>
        public event EventHandler Changed;

        /// <summary>Clicks the item, as the user does; a disabled item does nothing.</summary>
        public void PerformClick()
        {
            if (mEnabled)
                OnItemClicked(EventArgs.Empty);
        }

        protected virtual void OnItemClicked(EventArgs e)
        {
            if (Click != null)
                Click(this, e);
        }

        private void OnPropertyChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>The items of a menu.</summary>
    public class BarItems : CollectionBase
    {
        public BarItem this[int index] { get { return (BarItem)List[index]; } }

        public int Add(BarItem item)
        {
            return List.Add(item);
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
                Add(item);
        }

        public void Insert(int index, BarItem item)
        {
            List.Insert(index, item);
        }

        public void Remove(BarItem item)
        {
            List.Remove(item);
        }

        public bool Contains(BarItem item)
        {
            return List.Contains(item);
        }

        public int IndexOf(BarItem item)
        {
            return List.IndexOf(item);
        }
    }

    /// <summary>An item that opens a menu of further items.</summary>
    public class ParentBarItem : BarItem
    {
        private readonly BarItems mItems = new BarItems();

        public ParentBarItem()
        {
        }

        public ParentBarItem(string text) : base(text)
        {
        }

        public BarItems Items { get { return mItems; } }
    }

    /// <summary>An image of a menu item.</summary>
    public class ImageExt
    {
        public ImageExt(Image image)
        {
            Image = image;
        }

        public Image Image { get; private set; }

        public static implicit operator Image(ImageExt image)
        {
            return image == null ? null : image.Image;
        }
    }
}
