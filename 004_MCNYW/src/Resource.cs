/*
 * Three static image properties, each creating a new empty 16×16 bitmap on every access rather
 * than caching one.
 */
using System.Drawing;

namespace M_CNYW
{
    /// <summary>
    /// 图片资源 (原图片缺失, 为空白占位图)
    /// </summary>
    internal static class Resource
    {
        internal static Bitmap _30 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 付款单 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 结算 { get { return new Bitmap(16, 16); } }
    }
}
