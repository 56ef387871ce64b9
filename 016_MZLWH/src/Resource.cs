/*
 * Five static image properties; each access creates a new, empty 16×16 bitmap instead of returning
 * a shared instance.
 */
using System.Drawing;

namespace M_ZLWH
{
    /// <summary>
    /// 图片资源 (原图片缺失, 为空白占位图)
    /// </summary>
    internal static class Resource
    {
        internal static Bitmap 删除 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 取消 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 添加1 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 确认 { get { return new Bitmap(16, 16); } }
        internal static Bitmap 自动刷新 { get { return new Bitmap(16, 16); } }
    }
}
