/*
 * Two static image properties; each read constructs a separate empty 16×16 bitmap.
 */
using System.Drawing;

namespace M_CWRB
{
    /// <summary>
    /// 图片资源 (原图片缺失, 为空白占位图)
    /// </summary>
    internal static class Resource
    {
        internal static Bitmap Excel { get { return new Bitmap(16, 16); } }
        internal static Bitmap _30 { get { return new Bitmap(16, 16); } }
    }
}
