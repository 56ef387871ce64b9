using System.Drawing;

namespace M_JRJC
{
    /// <summary>
    /// 图片资源 (原图片缺失, 为空白占位图)
    /// </summary>
    internal static class Resource
    {
        internal static Bitmap 修改 { get { return new Bitmap(16, 16); } }
    }
}
