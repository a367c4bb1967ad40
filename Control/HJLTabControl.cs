/*
 * A TabControl that can hide its tab strip and let the selected page fill the whole control.
 * HideTabs switches this mode and forces Multiline on. The hiding Multiline property keeps
 * reporting true while tabs are hidden. DisplayRectangle decides where pages are laid out: either
 * the full control size, or the area left beside the tab strip.
 */
using System.Linq;

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace _torneVik.GameBox.Control
{
    /// <summary>
    /// 标签附属
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(System.Windows.Forms.TabControl))]
    public class HJLTabControl : System.Windows.Forms.TabControl
    {
        private bool m_HideTabs = false;//隐藏标签头

        /// <summary>
        /// 指示是否隐藏标签头
        /// </summary>
        [RefreshPropertiesAttribute(RefreshProperties.All)]
        [DefaultValue(false)]
        public bool HideTabs
        {
            get
            {
                return m_HideTabs;
            }
            set
            {
                if (m_HideTabs != value)
                {
                    m_HideTabs = value;
                    // Turning tabs back on leaves Multiline true; UpdateStyles makes the control
                    // reapply its styles at once.
                    if (value) Multiline = true;
                    UpdateStyles();
                }
            }
        }

        /// <summary>
        /// 隐藏多行属性
        /// </summary>
        [RefreshPropertiesAttribute(RefreshProperties.All)]
        public new bool Multiline
        {
            // Because it is declared new, this takes effect only when the control is used as
            // HJLTabControl; code holding a TabControl reference reaches base.Multiline directly.
            get
            {
                if (HideTabs)
                {
                    return true;
                }
                else
                {
                    return base.Multiline;
                }
            }
            set
            {
                if (HideTabs)
                {
                    base.Multiline = true;
                }
                else
                {
                    base.Multiline = value;
                }
            }
        }

        //定义标签显示的区域
        public override Rectangle DisplayRectangle
        {
            get
            {
                if (HideTabs)
                {
                    return new Rectangle(0, 0, Width, Height);
                }
                else
                {
                    int tabStripHeight = 0;
                    // Top and Bottom come first in TabAlignment, so horizontal strips use the tab
                    // height, while side strips, whose tabs are turned, use the tab width.
                    if (Alignment <= TabAlignment.Bottom)
                    {
                        tabStripHeight = ItemSize.Height;
                    }
                    else
                    {
                        tabStripHeight = ItemSize.Width;
                    }

                    if (Appearance == TabAppearance.Normal)
                    {
                        // Example: ItemSize.Height 20 with two rows gives 45 for Normal tabs, or
                        // 46 for button styles, where each row adds 3.
                        tabStripHeight = 5 + tabStripHeight * RowCount;
                    }
                    else
                    {
                        tabStripHeight = (3 + tabStripHeight) * RowCount;
                    }

                    switch (Alignment)
                    {
                        case TabAlignment.Bottom:
                            return new Rectangle(4, 4, Width - 8, Height - tabStripHeight - 4);
                        case TabAlignment.Left:
                            return new Rectangle(tabStripHeight, 4, Width - tabStripHeight - 4, Height - 8);
                        case TabAlignment.Right:
                            return new Rectangle(4, 4, Width - tabStripHeight - 4, Height - 8);
                    }
                    // Top alignment falls through here: pages start below the strip with a 4-pixel
                    // margin elsewhere, so a 300 by 200 control with a 45-pixel strip gets (4, 45,
                    // 292, 151).
                    return new Rectangle(4, tabStripHeight, Width - 8, Height - tabStripHeight - 4);
                }
            }//end get
        }//end public

    }//end class
}
