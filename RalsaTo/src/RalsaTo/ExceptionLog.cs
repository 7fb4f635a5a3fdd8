/*
 * Keeps a list of exceptions as SimpleException copies, which XmlSerializer can handle, and saves
 * or loads that list as an indented UTF-8 XML file. Each copy takes the message, source, stack
 * trace, full type name and, recursively, the inner exception chain. LoadFromFile replaces the
 * whole list instead of appending to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;
using System.Text;

namespace RalsaTo
{
    public class ExceptionLog
    {
        List<SimpleException> _exceptions = new List<SimpleException>();

        /// <summary>
        /// Yields straight from the live list, so adding to it or clearing it while a caller
        /// enumerates makes the enumeration throw.
        /// </summary>
        public IEnumerable<SimpleException> Exceptions
        {
            get
            {
                foreach (var exception in _exceptions)
                {
                    yield return exception;
                }
            }
        }

        public void Add(Exception e)
        {
            _exceptions.Add(new SimpleException(e));
        }

        public void Add(IEnumerable<Exception> exceptions)
        {
            foreach (var e in exceptions)
            {
                _exceptions.Add(new SimpleException(e));
            }
        }

        public void Clear()
        {
            _exceptions.Clear();
        }

        public bool Any()
        {
            return _exceptions.Any();
        }

        public void SaveToFile(string file)
        {
            using (XmlTextWriter xw = new XmlTextWriter(file, System.Text.Encoding.UTF8))
            {
                xw.Formatting = Formatting.Indented;
                XmlSerializer serializer = new XmlSerializer(_exceptions.GetType());
                serializer.Serialize(xw, _exceptions);
                xw.Close();
            }
        }

        public void LoadFromFile(string file)
        {
            // If the file does not exist, a FileNotFoundException is thrown without a file name
            // and the current list is left untouched.
            if (!File.Exists(file))
            {
                throw new FileNotFoundException();
            }

            using (var fs = File.Open(file, FileMode.Open))
            {
                XmlSerializer serializer = new XmlSerializer(_exceptions.GetType());
                _exceptions = serializer.Deserialize(fs) as List<SimpleException>;
                fs.Close();
            }
        }
    }

    /// <summary>
    /// Default Exception class is not able to be serialized - probably due to extra property of ReflectionX type
    /// </summary>
    public class SimpleException
    {
        public string Message { get; set; }
        public string Source { get; set; }
        public string StackTrace { get; set; }
        public SimpleException InnerException { get; set; }
        public string Type { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to rebuild instances on load.
        /// </summary>
        public SimpleException() { }

        public SimpleException(Exception e)
        {
            Message = e.Message;
            Source = e.Source;
            StackTrace = e.StackTrace;
            Type = e.GetType().FullName;
            // Only the single InnerException chain is copied; for example, an exception that wraps
            // another gives a SimpleException with one nested SimpleException.
            if (e.InnerException != null)
            {
                InnerException = new SimpleException(e.InnerException);
            }
        }
    }
}
