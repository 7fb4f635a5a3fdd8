using System.Windows.Data;
using System;
using System.IO;
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace RalnoTo.UserControls
{
    public class ContextToIconConverter : IValueConverter
    {
        /// <summary>
        /// One-way converter for bindings; any input that is not a ContextType, or a target that is
        /// not ImageSource, throws rather than returning a fallback.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (!(value is ContextType))
                throw new System.ArgumentException("value must be ContextType");

            if (targetType != typeof(ImageSource))
                throw new System.ArgumentException("targetType must be ImageSource");

            ContextType contextType = (ContextType)value;

            System.Drawing.Bitmap image = null;
            switch (contextType)
            {
                case ContextType.ENTERPRISE:
                    image = RalnoTo.Properties.Resources.Enterprise;
                    break;
                case ContextType.DOCUMENTFOLDER:
                    image = new System.Drawing.Bitmap(RalnoTo.Properties.Resources.Folder);
                    break;
                case ContextType.PROJECT:
                    image = new System.Drawing.Bitmap(RalnoTo.Properties.Resources.Project);
                    break;
                case ContextType.SITE:
                    image = new System.Drawing.Bitmap(RalnoTo.Properties.Resources.Site);
                    break;
                case ContextType.DYNAMICVIRTUALCONTAINER:
                    image = new System.Drawing.Bitmap(RalnoTo.Properties.Resources.DVC);
                    break;
                case ContextType.TASKFOLDER:
                    image = new System.Drawing.Bitmap(RalnoTo.Properties.Resources.Task);
                    break;
                // this should not be the case
                case ContextType.DOCUMENT:
                    break;
            }

            // Store image to be Bitmap Image with PNG format
            if (image != null)
            {
                BitmapImage bmImage = new BitmapImage();
                // The GDI+ bitmap is re-encoded as PNG in memory because WPF cannot bind a
                // System.Drawing.Bitmap directly.
                using (MemoryStream memory = new MemoryStream())
                {
                    image.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
                    // Rewinding is required; otherwise BitmapImage would read from the end of the
                    // stream and find no data.
                    memory.Position = 0;
                    bmImage.BeginInit();
                    bmImage.StreamSource = memory;
                    // OnLoad decodes everything during EndInit, so the image stays valid after the
                    // using block disposes the stream.
                    bmImage.CacheOption = BitmapCacheOption.OnLoad;
                    bmImage.EndInit();
                }
                return bmImage;
            }
            return null;
        }

        /// <summary>
        /// Only one-way bindings are supported; a two-way binding would throw here.
        /// </summary>
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }

    }
}
