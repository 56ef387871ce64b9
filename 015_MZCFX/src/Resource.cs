/*
 * Eight static image properties, none cached: each getter constructs a new empty 16×16 bitmap on
 * every read, so repeated reads of one property return distinct Bitmap objects that the caller
 * holds.
 */
using System.Drawing;

namespace M_ZCFX
{
    /// <summary>
    /// 图片资源 (原图片缺失, 为空白占位图)
    /// </summary>
    internal static class Resource
    {
        internal static Bitmap Excel { get { return new Bitmap(16, 16); } }
        internal static Bitmap _30 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 修改 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 增加 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 库存盘点 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 打印 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 查单 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 结算 { get { return new Bitmap(16, 16); } }
    }
}
