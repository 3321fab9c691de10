// Stand-in for the DevExpress WinForms toolbars (DevExpress.XtraBars), which no registry serves: the
// members that frmDetailSetting calls, built on System.Windows.Forms.ToolStrip. Members that only
// the Designer sets hold their value.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Top }

    public enum BarLinkUserDefines { None, PaintStyle }

    public enum BarItemPaintStyle { Standard, CaptionGlyph }

    public class ItemClickEventArgs : EventArgs { }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        public event ItemClickEventHandler ItemClick;
        public string Caption { get; set; }
        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }

        internal void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs());
    }

    public class BarButtonItem : BarItem { }

    public class BarDockControl : Panel { }

    public class LinkPersistInfo
    {
        /// <summary>
        /// Every argument but item is ignored here, so visibility, group start and paint style have
        /// no effect, unlike DevExpress, which applies them to the link.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string keyTip, bool visible, bool beginGroup, bool visibleWhenVisible, int width, Image glyph, BarItemPaintStyle paintStyle)
        {
            Item = item;
        }

        internal BarItem Item { get; }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawBorder { get; set; }
        public bool DrawDragBorder { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public Point FloatLocation { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarOptions OptionsBar { get; } = new BarOptions();
        public string Text { get; set; }
    }

    /// <summary>Once initialised, puts each top bar as a toolbar into the form's top dock control.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container) { container.Add(this); }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            // Only bars docked Top are built here, each as a ToolStrip filling the top dock
            // control; DevExpress also shows bars that float.
            foreach (var bar in Bars.Where(b => b.DockStyle == BarDockStyle.Top))
            {
                var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, Text = bar.Text };
                foreach (var link in bar.LinksPersistInfo)
                {
                    var item = link.Item;
                    strip.Items.Add(new ToolStripButton(item.Caption, item.Glyph, (s, e) => item.PerformClick()) { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText });
                }
                DockControls.First(d => d.Dock == DockStyle.Top).Controls.Add(strip);
            }
        }
    }
}
