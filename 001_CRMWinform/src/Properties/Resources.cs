/*
 * Supplies the form images as static bitmap properties; every named property forwards to Blank, so
 * each read yields a fresh, empty 16×16 bitmap.
 */
using System.Drawing;

namespace CRM_Winform.Properties
{
    /// <summary>
    /// 图片资源 (原图片缺失, 为空白占位图)
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Built anew on each access, so no two callers share one Bitmap instance.
        /// </summary>
        private static Bitmap Blank { get { return new Bitmap(16, 16); } }
        internal static Bitmap Excel { get { return Blank; } }
        internal static Bitmap _30 { get { return Blank; } }
        internal static Bitmap 修改 { get { return Blank; } }
        internal static Bitmap 客商选择 { get { return Blank; } }
        internal static Bitmap 打印 { get { return Blank; } }
        internal static Bitmap 清空 { get { return Blank; } }
        internal static Bitmap 自动刷新 { get { return Blank; } }
        internal static Bitmap 退出 { get { return Blank; } }
    }
}
