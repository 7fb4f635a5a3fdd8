/*
 * Lets the user edit a debug connection setup and keeps it in an XML file under the local
 * application data folder. When the window initializes, the saved setup is read into the
 * Configuration dependency property, or a new default is used if no file exists. On closing, the
 * current value is written back to the same file. GetDebugConnection reads that file on its own
 * and opens a live Connection from it.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows;
using RalnoTo;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace RalsaTo.Addins
{
   public partial class DebugConnectionUI : Window
   {
      #region Attributes
      public static readonly DependencyProperty ConfigurationProperty = DependencyProperty.Register("Configuration", typeof(DebugConnection), typeof(DebugConnectionUI), new UIPropertyMetadata(null));

      public DebugConnection Configuration
      {
         get { return (DebugConnection)GetValue(ConfigurationProperty); }
         set { SetValue(ConfigurationProperty, value); }
      }
      #endregion

      #region Initialization
      public DebugConnectionUI()
      {
         InitializeComponent();
      }

      protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
      {
         // Written before base.OnClosing raises Closing, so the file is saved even if a Closing
         // handler then cancels the close.
         SaveConfiguration();
         base.OnClosing(e);
      }

      protected override void OnInitialized(EventArgs e)
      {
         // Set before base.OnInitialized so handlers of the Initialized event already see the
         // loaded setup.
         SetValue(ConfigurationProperty, GetConfiguration());
         base.OnInitialized(e);
      }

      private DebugConnection GetConfiguration()
      {
         string file = ConfigurationPath;
         // Returned as is when no file has been saved yet, giving the type's default values.
         DebugConnection result = new DebugConnection();
         if (File.Exists(file))
         {
            XmlSerializer ser = new XmlSerializer(typeof(DebugConnection));
            using (FileStream fs = File.Open(file, FileMode.Open, FileAccess.Read))
            {
               result = ser.Deserialize(fs) as DebugConnection;
               fs.Close();
            }
         }
         return result;
      }

      private void SaveConfiguration()
      {
         XmlSerializer ser = new XmlSerializer(typeof(DebugConnection));
         // FileMode.Create replaces any earlier file, so only the latest setup is kept.
         using (FileStream fs = File.Open(ConfigurationPath, FileMode.Create, FileAccess.Write))
         {
            ser.Serialize(fs, Configuration);
            fs.Close();
         }
      }

      private string ConfigurationPath
      {
         get
         {
            // SpecialFolderOption.Create makes the folder if it is missing, so the File.Open calls
            // do not fail on a missing directory.
            string localAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            return Path.Combine(localAppDataPath, "4PConnectionConfig.xml");
         }
      }
      #endregion

      #region Services

      /// <summary>
      /// Reads the file rather than the Configuration property, so edits made in an open window
      /// apply only after it closes; returns null if no file exists.
      /// </summary>
      public Connection GetDebugConnection()
      {
         Connection result = null;
         if (File.Exists(ConfigurationPath))
         {
            XmlSerializer ser = new XmlSerializer(typeof(DebugConnection));
            using (FileStream fs = File.Open(ConfigurationPath, FileMode.Open, FileAccess.Read))
            {
               DebugConnection connection = ser.Deserialize(fs) as DebugConnection;
               fs.Close();
               result = new Connection();
               result.Connect(connection.Name, connection.Password);
               // An empty Directory, the default, leaves the connection without a document container;
               // another value must be a Guid.
               if (!string.IsNullOrEmpty(connection.Directory))
                  result.DocumentContainerContextID = new Guid(connection.Directory);
            }
         }
         return result;
      }
      #endregion
   }
}
