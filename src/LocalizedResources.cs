using System.Drawing;

namespace PluginSupport
{
    public static class LocalizedResources
    {
        /// <summary>
        /// The button image embedded in the plug-in; the stream stays open for the image's lifetime.
        /// </summary>
        public static Image LoadImage()
        {
            return Image.FromStream(typeof(LocalizedResources).Assembly.GetManifestResourceStream("bellaZo.ButtonImage.png"));
        }
    }
}
