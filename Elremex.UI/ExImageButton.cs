/*
 * Flat, borderless button whose background image follows the mouse. Pressed beats hover, and hover
 * beats normal. Each image setter and each mouse override recomputes the shown image through
 * updateImage, and a click runs the optional Command after the normal Click event has been raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elremex.UI
{
    /// <summary>
    /// 图片按钮：正常、悬停、按下各用一张背景图，运行时更换图片立即生效；点击时执行 Command
    /// </summary>
    public class ExImageButton : Button
    {
        private Image normalImage;
        private Image hoverImage;
        private Image activeImage;
        private bool hover;
        private bool active;

        public ExImageButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackgroundImageLayout = ImageLayout.Center;
            Cursor = Cursors.Hand;
        }

        public Action Command { get; set; }

        public Image ExBackgroundImage { get { return normalImage; } set { normalImage = value; updateImage(); } }

        public Image ExHoverBackgroundImage { get { return hoverImage; } set { hoverImage = value; updateImage(); } }

        public Image ExActiveBackgroundImage { get { return activeImage; } set { activeImage = value; updateImage(); } }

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
            // Takes the first image that is set for the current state; hovering with no hover
            // image shows the normal one. A null result keeps whatever image is already shown.
            Image img = (active ? activeImage : null) ?? (hover ? hoverImage : null) ?? normalImage;
            if (img != null && BackgroundImage != img)
            {
                BackgroundImage = img;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Command != null)
            {
                Command();
            }
        }

        protected override void OnMouseEnter(EventArgs e) { hover = true; updateImage(); base.OnMouseEnter(e); }

        /// <summary>
        /// Leaving also clears the pressed state, so the pressed image does not remain while the
        /// pointer is outside the button.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e) { hover = active = false; updateImage(); base.OnMouseLeave(e); }

        /// <summary>
        /// Only the left button switches to the pressed image.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e) { if (e.Button == MouseButtons.Left) { active = true; updateImage(); } base.OnMouseDown(e); }

        protected override void OnMouseUp(MouseEventArgs e) { active = false; updateImage(); base.OnMouseUp(e); }
    }
}
