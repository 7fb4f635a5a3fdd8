/*
 * Tracks one file inside a document task: its path and completion flag, plus runtime progress that
 * bindings display. Name and Size are worked out from FilePath on each read, so setters that
 * affect them also raise change events for them. XmlSerializer skips every [XmlIgnore] member, so
 * of the public read-write properties only FilePath and Done are serialized.
 */
using RalnoTo;
using RalnoTo.Status;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace RalnoTo
{
    public class FileTask : INotifyPropertyChanged
    {
        string _filePath;
        bool _done;
        bool _isInProcess;
        string _status;
        int _progressValue;
        FileState _state;
        public FileTask()
        {
            // Goes through the setter, but no handler can be subscribed yet, so only the field is
            // set.
            Done = false;
        }

        public string FilePath
        {
            get
            {
                return _filePath;
            }
            set
            {
                _filePath = value;
                OnPropertyChanged("FilePath");
                // Name is derived from FilePath, so a binding to Name must be told to re-read it
                // here.
                OnPropertyChanged("Name");
            }
        }
        public bool Done
        {
            get
            {
                return _done;
            }
            set
            {
                _done = value;
                OnPropertyChanged("Done");
            }
        }
        [XmlIgnore]
        public string Name
        {
            get
            {
                // Returns the last path segment, for example "report.pdf" from
                // "C:\docs\report.pdf"; a path that ends in a separator gives an empty string.
                return Path.GetFileName(FilePath);
            }
        }
        [XmlIgnore]
        public long Size
        {
            get
            {
                // Reads the length from disk on every call, so a missing or not-yet-created file
                // reports 0 instead of throwing.
                return File.Exists(FilePath) ? new FileInfo(FilePath).Length : 0;
            }
        }
        [XmlIgnore]
        public bool IsInProcess
        {
            get { return _isInProcess; }
            set
            {
                _isInProcess = value;
                OnPropertyChanged("IsInProcess");
            }
        }

        [XmlIgnore]
        public string Status
        {
            get { return _status; }
            set
            {
                _status = value;
                OnPropertyChanged("Status");
            }
        }
        [XmlIgnore]
        public int ProgressValue
        {
            get
            {
                return _progressValue;
            }
            set
            {
                _progressValue = value;
                OnPropertyChanged("ProgressValue");
            }
        }
        [XmlIgnore]
        public FileState State
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
                OnPropertyChanged("State");
                // Size is never raised elsewhere, so a state change is the point where bindings
                // re-read the file length from disk.
                OnPropertyChanged("Size");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Private, so only this class's setters raise events; with no subscribers the call has no
        /// effect.
        /// </summary>
        void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
