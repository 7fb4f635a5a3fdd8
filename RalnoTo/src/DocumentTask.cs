/*
 * Holds one document's bindable state: a main file, a list of attached files, a revision, a name,
 * a status and custom fields. Each setter stores the value and then raises PropertyChanged with
 * that property's name, so bound views re-read it. Only replacing a list raises the event; adding
 * to or removing from the current list raises nothing, because List<T> does not notify.
 */
using System.Collections.Generic;
using System.ComponentModel;
using RalnoTo.Status;

namespace RalnoTo
{
    public class DocumentTask : INotifyPropertyChanged
    {
        FileTask _mainFile;
        /// <summary>
        /// Starts as an empty list, while _CustomFields starts null until CustomFields is assigned.
        /// </summary>
        List<FileTask> _attachedFiles = new List<FileTask>();
        string _revision;
        string _Name;
        StatusItem _Status;
        List<CustomFieldDetail> _CustomFields;
        public FileTask MainFile
        {
            get
            {
                return _mainFile;
            }
            set
            {
                _mainFile = value;
                OnPropertyChanged("MainFile");
            }
        }
        public List<FileTask> AttachedFiles
        {
            get
            {
                return _attachedFiles;
            }
            set
            {
                _attachedFiles = value;
                OnPropertyChanged("AttachedFiles");
            }
        }

        public string Revision
        {
            get { return _revision; }
            set
            {
                _revision = value;
                OnPropertyChanged("Revision");
            }
        }


        public string Name
        {
            get 
            { 
                return _Name;
            }
            set
            {
                _Name = value;
                OnPropertyChanged("Name");
            }
        }
        public StatusItem Status
        {
            get
            { 
                return _Status;
            }
            set
            {
                _Status = value;
                OnPropertyChanged("Status");
            }
        }


        public List<CustomFieldDetail> CustomFields
        {
            get { return _CustomFields; }
            set
            {
                _CustomFields = value;
                OnPropertyChanged("CustomFields");
            }
        }
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is subscribed; otherwise passes this object as sender with
        /// the given property name.
        /// </summary>
        protected void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
        #endregion
    }
}
