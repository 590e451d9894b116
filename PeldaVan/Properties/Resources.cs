/*
 * Supplies the application's named bitmaps. Each one is a blank 16×16 image built by blank() on
 * every read.
 */
using System.Drawing;

namespace PeldaVan.Properties
{
    /// <summary>
    /// 图片资源。原图不在源码中，这里都是空白占位图。
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// new Bitmap(16, 16) uses the 32-bit ARGB format with every pixel zero, so the image is
        /// fully transparent. A new object is made on each call. Two reads of the same property
        /// never return the same instance, and each one holds its own GDI+ handle. A caller that
        /// does not hand the image to a control for its lifetime should dispose it.
        /// </summary>
        private static Bitmap blank()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// Every property below follows this pattern: a getter with no cached field. Images cannot
        /// be compared by reference, and changing blank() changes all of them at once. A caller
        /// that swaps images on hover or click gets a new bitmap each time it reads a property.
        /// </summary>
        internal static Bitmap Marc_选中 { get { return blank(); } }

        internal static Bitmap Z3950_悬浮 { get { return blank(); } }

        internal static Bitmap Z3950_正常 { get { return blank(); } }

        internal static Bitmap Z3950_选中 { get { return blank(); } }

        internal static Bitmap blue { get { return blank(); } }

        internal static Bitmap gray { get { return blank(); } }

        internal static Bitmap logo { get { return blank(); } }

        internal static Bitmap marc_下载 { get { return blank(); } }

        internal static Bitmap marc_下载_悬浮 { get { return blank(); } }

        internal static Bitmap marc_悬浮 { get { return blank(); } }

        internal static Bitmap marc_正常 { get { return blank(); } }

        internal static Bitmap marc下载_激活 { get { return blank(); } }

        internal static Bitmap marc导入_悬浮 { get { return blank(); } }

        internal static Bitmap marc导入_正常 { get { return blank(); } }

        internal static Bitmap marc导入_激活 { get { return blank(); } }

        internal static Bitmap white { get { return blank(); } }

        internal static Bitmap 保存_悬浮 { get { return blank(); } }

        internal static Bitmap 保存_正常 { get { return blank(); } }

        internal static Bitmap 保存_激活 { get { return blank(); } }

        internal static Bitmap 关于我们_悬浮 { get { return blank(); } }

        internal static Bitmap 关于我们_正常 { get { return blank(); } }

        internal static Bitmap 关于我们_选中 { get { return blank(); } }

        internal static Bitmap 关闭_悬浮 { get { return blank(); } }

        internal static Bitmap 关闭_正常 { get { return blank(); } }

        internal static Bitmap 关闭_激活 { get { return blank(); } }

        internal static Bitmap 删除_白 { get { return blank(); } }

        internal static Bitmap 删除小图标 { get { return blank(); } }

        internal static Bitmap 图书_选中 { get { return blank(); } }

        internal static Bitmap 图书典藏_悬浮 { get { return blank(); } }

        internal static Bitmap 图书典藏_正常 { get { return blank(); } }

        internal static Bitmap 广告_小 { get { return blank(); } }

        internal static Bitmap 撤销_悬浮 { get { return blank(); } }

        internal static Bitmap 撤销_正常 { get { return blank(); } }

        internal static Bitmap 撤销_激活 { get { return blank(); } }

        internal static Bitmap 放大_悬浮 { get { return blank(); } }

        internal static Bitmap 放大_正常 { get { return blank(); } }

        internal static Bitmap 放大_激活 { get { return blank(); } }

        internal static Bitmap 新增 { get { return blank(); } }

        internal static Bitmap 新增_悬浮 { get { return blank(); } }

        internal static Bitmap 新增_激活 { get { return blank(); } }

        internal static Bitmap 最小化_悬浮 { get { return blank(); } }

        internal static Bitmap 最小化_正常 { get { return blank(); } }

        internal static Bitmap 最小化_激活 { get { return blank(); } }

        internal static Bitmap 系统_悬浮 { get { return blank(); } }

        internal static Bitmap 系统_选中 { get { return blank(); } }

        internal static Bitmap 系统设置_正常 { get { return blank(); } }

        internal static Bitmap 编目_悬浮 { get { return blank(); } }

        internal static Bitmap 编目_选中 { get { return blank(); } }

        internal static Bitmap 编目管理_正常 { get { return blank(); } }

        internal static Bitmap 还原_悬浮 { get { return blank(); } }

        internal static Bitmap 还原_正常 { get { return blank(); } }

        internal static Bitmap 还原_激活 { get { return blank(); } }
    }
}
