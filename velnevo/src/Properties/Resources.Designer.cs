namespace velnevo.Properties
{
    using System.Drawing;

    /// <summary>
    /// 程序的图片资源 (Properties/Resources.resx)
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("velnevo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap bg { get { return (Bitmap)ResourceManager.GetObject("bg"); } }
        internal static Bitmap man { get { return (Bitmap)ResourceManager.GetObject("man"); } }
        internal static Bitmap woman { get { return (Bitmap)ResourceManager.GetObject("woman"); } }
        internal static Bitmap write { get { return (Bitmap)ResourceManager.GetObject("write"); } }
        internal static Bitmap connetion { get { return (Bitmap)ResourceManager.GetObject("connetion"); } }
        internal static Bitmap treeMap { get { return (Bitmap)ResourceManager.GetObject("treeMap"); } }
        internal static Bitmap btn_close_normal { get { return (Bitmap)ResourceManager.GetObject("btn_close_normal"); } }
    }
}
