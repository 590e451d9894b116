/*
 * Flat tab button whose background image reflects Checked: the checked image while checked,
 * otherwise the hover image under the mouse if one is set, else the unchecked image. Assigning a
 * new Checked value updates the image and then calls CheckedChanged. Command is only stored and is
 * never run by this class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elremex.UI
{
    /// <summary>
    /// 可选中的页签按钮：Checked 决定选中/未选中背景图，鼠标悬停时显示悬停图。
    /// Command 只保存页签要执行的动作，由使用者（主窗口的页签切换）决定何时执行。
    /// </summary>
    public class ExSelectedButton : Button
    {
        private bool isChecked;
        private bool hover;
        private Image checkedImage;
        private Image unCheckedImage;
        private Image hoverImage;

        public ExSelectedButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Cursor = Cursors.Hand;
        }

        public Action Command { get; set; }

        /// <summary>
        /// Checked 改变后调用
        /// </summary>
        public Action CheckedChanged { get; set; }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                // Assigning the same value returns early, so CheckedChanged fires only on a real
                // change.
                if (isChecked == value) return;
                isChecked = value;
                updateImage();
                if (CheckedChanged != null)
                {
                    CheckedChanged();
                }
            }
        }

        public Image ExCheckedBackgroundImage { get { return checkedImage; } set { checkedImage = value; updateImage(); } }

        public Image ExUnCheckedBackgroundImage { get { return unCheckedImage; } set { unCheckedImage = value; updateImage(); } }

        public Image ExHoverBackgroundImage { get { return hoverImage; } set { hoverImage = value; updateImage(); } }

        /// <summary>
        /// 能否获得焦点
        /// </summary>
        public bool Selectable
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        private void updateImage()
        {
            // The ?? binds inside the false branch. When checked, a missing checked image yields
            // null and the current image stays, and hover has no effect while checked.
            Image img = isChecked ? checkedImage : (hover ? hoverImage : null) ?? unCheckedImage;
            if (img != null && BackgroundImage != img)
            {
                BackgroundImage = img;
            }
        }

        /// <summary>
        /// Hover only changes the image while unchecked, because updateImage ignores it when
        /// checked.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e) { hover = true; updateImage(); base.OnMouseEnter(e); }

        protected override void OnMouseLeave(EventArgs e) { hover = false; updateImage(); base.OnMouseLeave(e); }
    }
}
