/*
 * Keeps per-document export settings as an XML string in one field of a Revit extensible storage
 * entity on the project information element. GetSettings returns the cached data for a document or
 * builds a manager, which finds or registers the schema, reads the entity, deserializes its "Data"
 * field and caches itself until the document closes. Nested settings objects re-raise their
 * changes through ProjectSettingsData, and each change makes the manager serialize the whole data
 * object again and write the entity back.
 */
using RalsaTo.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace RalsaTo
{
    public class ProjectSettingsManager
    {
        #region Members
        private Autodesk.Revit.DB.Element _element;
        private Autodesk.Revit.DB.ExtensibleStorage.Schema _schema;
        private Autodesk.Revit.DB.ExtensibleStorage.Entity _entity;
        private ProjectSettingsData _data;
        /// <summary>
        /// Static and shared by all documents, holding at most one manager per open Document, so
        /// repeated GetSettings calls return the same data instance and its change handler is wired
        /// only once.
        /// </summary>
        private static Dictionary<Autodesk.Revit.DB.Document, ProjectSettingsManager> _cache;
        /// <summary>
        /// Fixed identifier of the storage schema; Schema.Lookup with it finds a schema already
        /// registered in the session.
        /// </summary>
        private Guid _schemaGuid = new Guid("2F19B4B6-B978-477A-821E-A091DE3213D9");
        #endregion

        static ProjectSettingsManager()
        {
            _cache = new Dictionary<Autodesk.Revit.DB.Document, ProjectSettingsManager>();
        }

        public static ProjectSettingsData GetSettings(Autodesk.Revit.DB.Document document)
        {
            ProjectSettingsManager mngr = null;

            if (_cache.TryGetValue(document, out mngr))
                return mngr._data;

            // The constructor adds itself to _cache, so the new manager is not stored here.
            mngr = new ProjectSettingsManager(document);
            return mngr._data;
        }

        private ProjectSettingsManager(Autodesk.Revit.DB.Document document)
        {
            var collector = new Autodesk.Revit.DB.FilteredElementCollector(document).OfClass(typeof(Autodesk.Revit.DB.ProjectInfo));
            // First() throws InvalidOperationException if the collector finds no ProjectInfo
            // element.
            this._element = collector.ToElements().First();

            this._schema = Autodesk.Revit.DB.ExtensibleStorage.Schema.Lookup(_schemaGuid);
            if (this._schema == null)
            {
                // Lookup gave null because no schema with this GUID is registered yet, so one is
                // built and registered.
                this._schema = GetStorageSchema();
            }

            this._entity = this._element.GetEntity(this._schema);
            // When the element holds no usable entity for this schema, a fresh one is made; it
            // reaches the element only once OnSettingsChanged calls SetEntity.
            if (this._entity == null || this._entity.Schema == null)
            {
                this._entity = new Autodesk.Revit.DB.ExtensibleStorage.Entity(_schema);
            }

            var field = this._schema.GetField("Data");
            var prop = this._entity.Get<String>(field);
            // An empty field means nothing was saved yet, so the defaults set in the settings
            // classes apply.
            if (string.IsNullOrEmpty(prop))
            {
                this._data = new ProjectSettingsData();
            }
            else
            {
                this._data = Deserialize<ProjectSettingsData>(prop);
            }

            // Add throws on a key already present, which GetSettings avoids by constructing only
            // after a cache miss.
            _cache.Add(document, this);

            this._data.PropertyChanged += OnSettingsChanged;
            document.DocumentClosing += OnDocumentClosing;
        }

        private void OnDocumentClosing(object sender, Autodesk.Revit.DB.Events.DocumentClosingEventArgs e)
        {
            // Only the cache entry goes; a later GetSettings for the same document builds a new
            // manager from storage.
            _cache.Remove(_element.Document);
        }

        private void OnSettingsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The whole data object is serialized on every change, so setting one CSV field
            // rewrites all four sections.
            var prop = Serialize<ProjectSettingsData>(this._data);
            
            var field = this._schema.GetField("Data");
            this._entity.Set<String>(field, prop);

            // SetEntity writes the updated entity onto the project information element, modifying
            // the document.
            this._element.SetEntity(this._entity);
        }

        #region Helpers
        private static string Serialize<T>(T value)
        {
            if (value == null)
            {
                return null;
            }

            XmlSerializer xmlserializer = new XmlSerializer(typeof(T));
            XmlWriterSettings settings = new XmlWriterSettings();

            settings.Encoding = new UnicodeEncoding(false, false); 
            settings.Indent = true;
            settings.OmitXmlDeclaration = false;

            using (StringWriter textWriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
                {
                    xmlserializer.Serialize(xmlWriter, value);
                }
                // Read after the inner using has disposed the XmlWriter, so all buffered output is
                // flushed into textWriter.
                return textWriter.ToString();
            }
        }

        private static T Deserialize<T>(string xml)
        {
            // Null or empty text gives default(T), which is null for a class type.
            if (string.IsNullOrEmpty(xml))
            {
                return default(T);
            }

            XmlSerializer xs = new XmlSerializer(typeof(T));
            XmlReaderSettings rs = new XmlReaderSettings();
            using (StringReader textReader = new StringReader(xml))
            using (XmlReader xmlReader = XmlReader.Create(textReader, rs))
            {
                // XmlSerializer throws InvalidOperationException when the text is not valid XML
                // for T.
                return (T)xs.Deserialize(xmlReader);
            }
        }
        #endregion

        #region StorageSchema
        private Autodesk.Revit.DB.ExtensibleStorage.Schema GetStorageSchema()
        {
            // Finish registers a schema with one string field named "Data", readable and writable
            // at public access level.
            Autodesk.Revit.DB.ExtensibleStorage.SchemaBuilder schemaBuilder = new Autodesk.Revit.DB.ExtensibleStorage.SchemaBuilder(_schemaGuid);
            schemaBuilder.SetSchemaName("UploadersylaNexData");
            schemaBuilder.SetWriteAccessLevel(Autodesk.Revit.DB.ExtensibleStorage.AccessLevel.Public);
            schemaBuilder.SetReadAccessLevel(Autodesk.Revit.DB.ExtensibleStorage.AccessLevel.Public);
            schemaBuilder.SetDocumentation("This schema stores project specific application data of sylaNex's uploader.");

            Autodesk.Revit.DB.ExtensibleStorage.FieldBuilder fieldBuilder = schemaBuilder.AddSimpleField("Data", typeof(string));
            fieldBuilder.SetDocumentation("Data of sylaNex's uploader");

            return schemaBuilder.Finish();
        }
        #endregion
    }

    public class ProjectSettingsData : Notifier
    {
        public ProjectSettingsData()
        {
            // Assigned through the setters so each sub-object's PropertyChanged is subscribed from
            // the start.
            this.DWGSettings = new DWGSettings();
            this.IMGSettings = new IMGSettings();
            this.CSVSettings = new CSVSettings();
            this.IFCSettings = new IFCSettings();
        }

        private void ValueChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-raises a nested property's name on this object, which is how the manager learns
            // of changes inside any sub-settings.
            NotifyPropertyChanged(e.PropertyName);
        }

        [XmlElement]
        public DWGSettings DWGSettings
        {
            get { return _DWGSettings; }
            // Subscribed in the setter, so the settings that XmlSerializer sets when reading them back
            // are watched too.
            set { _DWGSettings = value; _DWGSettings.PropertyChanged += ValueChanged; }
        }

        [XmlElement]
        public IMGSettings IMGSettings
        {
            get { return _IMGSettings; }
            set { _IMGSettings = value; _IMGSettings.PropertyChanged += ValueChanged; }
        }

        [XmlElement]
        public CSVSettings CSVSettings
        {
            get { return _CSVSettings; }
            set { _CSVSettings = value; _CSVSettings.PropertyChanged += ValueChanged; }
        }

        [XmlElement]
        public IFCSettings IFCSettings
        {
            get { return _IFCSettings; }
            set { _IFCSettings = value; _IFCSettings.PropertyChanged += ValueChanged; }
        }

        private DWGSettings _DWGSettings;
        private IMGSettings _IMGSettings;
        private CSVSettings _CSVSettings;
        private IFCSettings _IFCSettings;
    }

    [Serializable]
    public class DWGSettings : Notifier
    {
        public DWGSettings()
        {
        }
    }

    [Serializable]
    public class IMGSettings : Notifier
    {
        public IMGSettings()
        {
        }
    }

    [Serializable]
    public class CSVSettings : Notifier
    {
        [XmlElement]
        public Autodesk.Revit.DB.ExportColumnHeaders ColumnHeaders
        {
            get { return _ColumnHeaders; }
            // Each setter raises the change even when the value is the same, so once wired to a
            // manager any assignment rewrites the stored XML.
            set { _ColumnHeaders = value; NotifyPropertyChanged("ColumnHeaders"); }
        }

        [XmlElement]
        public string FieldDelimiter
        {
            get { return _FieldDelimiter; }
            set { _FieldDelimiter = value; NotifyPropertyChanged("FieldDelimiter"); }
        }

        [XmlElement]
        public Boolean HeadersFootersBlanks
        {
            get { return _HeadersFootersBlanks; }
            set { _HeadersFootersBlanks = value; NotifyPropertyChanged("HeadersFootersBlanks"); }
        }

        [XmlElement]
        public Autodesk.Revit.DB.ExportTextQualifier TextQualifier
        {
            get { return _TextQualifier; }
            set { _TextQualifier = value; NotifyPropertyChanged("TextQualifier"); }
        }

        /// <summary>
        /// Defaults used when no XML was stored or an element is absent from it: one header row,
        /// comma delimiter, double-quote qualifier.
        /// </summary>
        private Autodesk.Revit.DB.ExportColumnHeaders _ColumnHeaders = Autodesk.Revit.DB.ExportColumnHeaders.OneRow;
        private String _FieldDelimiter = ",";
        private Boolean _HeadersFootersBlanks = false;
        private Autodesk.Revit.DB.ExportTextQualifier _TextQualifier = Autodesk.Revit.DB.ExportTextQualifier.DoubleQuote;
    }
}
