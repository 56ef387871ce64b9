/*
 * Exposes the dialog button and prompt images as static bitmaps; every property returns Blank,
 * which builds a new empty 16×16 bitmap on each read, so each caller holds its own instance.
 */
using System.Drawing;

namespace Common.Properties
{
    /// <summary>
    /// 图片资源 (原图片缺失, 为空白占位图)
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank { get { return new Bitmap(16, 16); } }
        internal static Bitmap ok_on { get { return Blank; } }
        internal static Bitmap ok_out { get { return Blank; } }
        internal static Bitmap ok2_on { get { return Blank; } }
        internal static Bitmap ok2_out { get { return Blank; } }
        internal static Bitmap cancel_on { get { return Blank; } }
        internal static Bitmap cancel_out { get { return Blank; } }
        internal static Bitmap 询问提示框 { get { return Blank; } }
    }
}
