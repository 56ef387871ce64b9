using System.Drawing;

namespace Look
{
    /// <summary>
    /// 图片资源 (原图片缺失, 为空白占位图)
    /// </summary>
    internal static class Resource
    {
        internal static Bitmap Excel { get { return new Bitmap(16, 16); } }
    }
}
