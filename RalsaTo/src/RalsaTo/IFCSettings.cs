/*
 * Holds IFC export options in an XML-serializable object that reports changes. Each setter stores
 * the new value and then calls NotifyPropertyChanged with the property's name. Defaults are base
 * quantities on, IFC2x3, and wall and column splitting off.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Autodesk.Revit.DB;

namespace RalsaTo
{
    [Serializable]
    public class IFCSettings : Notifier
    {
        [XmlElement]
        public bool ExportBaseQuantities
        {
            get { return _ExportBaseQuantities; }
            // The string passed must match the property name exactly, or listeners for this
            // property get no notice.
            set { _ExportBaseQuantities = value; NotifyPropertyChanged("ExportBaseQuantities"); }
        }

        [XmlElement]
        public IFCVersion FileVersion
        {
            get { return _FileVersion; }
            set { _FileVersion = value; NotifyPropertyChanged("FileVersion"); }
        }

        [XmlElement]
        public bool WallAndColumnSplitting 
        {
            get { return _WallAndColumnSplitting; }
            set { _WallAndColumnSplitting = value; NotifyPropertyChanged("WallAndColumnSplitting"); }
        }

        /// <summary>
        /// These initializers are the values a new instance starts with, and the values kept when
        /// the XML omits an element.
        /// </summary>
        private bool _ExportBaseQuantities = true;
        private IFCVersion _FileVersion = IFCVersion.IFC2x3;
        private bool _WallAndColumnSplitting;
    }
}
