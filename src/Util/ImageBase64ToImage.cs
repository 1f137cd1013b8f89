using System;
using System.Drawing;
using System.IO;

namespace WellaVio.AppManager.Util
{
    public static class ImageBase64ToImage
    {
        /// <summary>
        /// Invalid base64 throws FormatException before any image is created.
        /// </summary>
        public static Image Convert(string base64Data)
        {
            byte[] bytes = System.Convert.FromBase64String(base64Data);

            // The image reads from its stream for as long as it lives, so the stream stays open.
            MemoryStream ms = new MemoryStream(bytes);
            return Image.FromStream(ms);
        }
    }
}
