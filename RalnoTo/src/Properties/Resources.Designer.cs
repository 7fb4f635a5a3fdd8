namespace RalnoTo.Properties {
    
    
    /// <summary>
    /// The tree icons, read from the PNG files embedded from Properties/Resources.
    /// </summary>
    internal class Resources {
        
        internal static System.Drawing.Bitmap Enterprise {
            get { return GetBitmap("Enterprise"); }
        }
        
        internal static System.Drawing.Bitmap Folder {
            get { return GetBitmap("Folder"); }
        }
        
        internal static System.Drawing.Bitmap Project {
            get { return GetBitmap("Project"); }
        }
        
        internal static System.Drawing.Bitmap Site {
            get { return GetBitmap("Site"); }
        }
        
        internal static System.Drawing.Bitmap DVC {
            get { return GetBitmap("DVC"); }
        }
        
        internal static System.Drawing.Bitmap Task {
            get { return GetBitmap("Task"); }
        }
        
        /// <summary>
        /// The stream stays open, as a Bitmap read from a stream needs it for its lifetime.
        /// </summary>
        private static System.Drawing.Bitmap GetBitmap(string name) {
            return new System.Drawing.Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("RalnoTo.Properties.Resources." + name + ".png"));
        }
    }
}
