/*
 * Turns a ContextType value into a WPF ImageSource icon for data binding. Convert picks an
 * embedded GDI+ bitmap for the context kind and re-encodes it as PNG into a BitmapImage. Kinds
 * with no icon, such as DOCUMENT, yield null, so the binding gets no image. Conversion goes one
 * way only, from ContextType to image.
 */
using System.Windows.Data;
using System;
using System.IO;
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace RalnoTo.UserControls
{
    public class ContextToIconConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Both checks throw rather than fall back, so a binding with the wrong source type, or
            // with a target that is not ImageSource, fails at conversion time.
            if (!(value is ContextType))
                throw new System.ArgumentException("value must be ContextType");

            if (targetType != typeof(ImageSource))
                throw new System.ArgumentException("targetType must be ImageSource");

            ContextType contextType = (ContextType)value;

            System.Drawing.Bitmap image = null;
            // Any value without a case, DOCUMENT included, leaves image null and reaches the null
            // return at the end. Outside ENTERPRISE, each case copies the resource into a new
            // Bitmap and disposes the resource, so only the copy goes on to encoding.
            switch (contextType)
            {
                case ContextType.ENTERPRISE:
                    image = RalnoTo.Properties.Resources.Enterprise;
                    break;
                case ContextType.DOCUMENTFOLDER:
                    using (System.Drawing.Bitmap resource = RalnoTo.Properties.Resources.Folder)
                        image = new System.Drawing.Bitmap(resource);
                    break;
                case ContextType.PROJECT:
                    using (System.Drawing.Bitmap resource = RalnoTo.Properties.Resources.Project)
                        image = new System.Drawing.Bitmap(resource);
                    break;
                case ContextType.SITE:
                    using (System.Drawing.Bitmap resource = RalnoTo.Properties.Resources.Site)
                        image = new System.Drawing.Bitmap(resource);
                    break;
                case ContextType.DYNAMICVIRTUALCONTAINER:
                    using (System.Drawing.Bitmap resource = RalnoTo.Properties.Resources.DVC)
                        image = new System.Drawing.Bitmap(resource);
                    break;
                case ContextType.TASKFOLDER:
                    using (System.Drawing.Bitmap resource = RalnoTo.Properties.Resources.Task)
                        image = new System.Drawing.Bitmap(resource);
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
                // System.Drawing.Bitmap directly; it is disposed once encoded.
                using (image)
                using (MemoryStream memory = new MemoryStream())
                {
                    image.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
                    // Save leaves the stream positioned at its end; without rewinding, BitmapImage
                    // would read no data.
                    memory.Position = 0;
                    bmImage.BeginInit();
                    bmImage.StreamSource = memory;
                    // OnLoad decodes the whole stream during EndInit, so the image stays usable
                    // after the using block disposes the stream.
                    bmImage.CacheOption = BitmapCacheOption.OnLoad;
                    bmImage.EndInit();
                }
                return bmImage;
            }
            return null;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }

    }
}
