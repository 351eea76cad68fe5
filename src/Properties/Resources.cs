/*
 * Each getter returns a new blank bitmap on every access: 返回图标 is 32×32, and rightStr and leftStr
 * are each 86×104. No bitmap instance is shared between callers.
 */
namespace Log.Properties
{
    /// <summary>
    /// 图片资源：返回图标与左右箭头，此处为空白占位图片
    /// </summary>
    internal class Resources
    {
        internal static System.Drawing.Bitmap 返回图标
        {
            get { return new System.Drawing.Bitmap(32, 32); }
        }

        internal static System.Drawing.Bitmap rightStr
        {
            get { return new System.Drawing.Bitmap(86, 104); }
        }

        internal static System.Drawing.Bitmap leftStr
        {
            get { return new System.Drawing.Bitmap(86, 104); }
        }
    }
}
