using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace UploaderApplication
{
	/// <summary>
	/// This class serves as a log of exceptions that occurred during the execution.
	/// </summary>
	public class ExceptionLog
	{
		private List<SimpleException> _exceptions = new List<SimpleException>();

		/// <summary>
		/// Gets a short list of exceptions in this log.
		/// The list doesn't contain stack, inner exceptions, etc., because it was particularly created to writing to XML files and Windows Event log.
		/// </summary>
		public IEnumerable<SimpleException> Exceptions
			{ get { foreach (SimpleException se in _exceptions) yield return se; } }

		/// <summary>
		/// Creates an empty instance of the log.
		/// </summary>
		public ExceptionLog() { }

		/// <summary>
		/// Adds a single exception of the list.
		/// </summary>
		public void Add(Exception e) { _exceptions.Add(new SimpleException(e)); }

		/// <summary>
		/// Converts a list of exceptions into a list of serializable exceptions and add them to this one.
		/// </summary>
		public void Add(IEnumerable<Exception> exceptions) { foreach (Exception e in exceptions) _exceptions.Add(new SimpleException(e)); }

		/// <summary>
		/// Delete all exceptions from the list.
		/// </summary>
		public void Clear() { _exceptions.Clear(); }

		/// <summary>
		/// Checks if there are any exceptions in the log.
		/// </summary>
		public bool Any() { return _exceptions.Any(); }

		/// <summary>
		/// Saves the list of exceptions in the current instance to a specified file.
		/// Overwrites the file if it exists.
		/// </summary>
		/// <param name="file">The file the list is saved into.</param>
		public void SaveToFile(string file)
		{
			// The writer is created before the using block so its formatting can be set; disposal
			// still happens when the block ends, even if serialization throws.
			XmlTextWriter writer = new XmlTextWriter(file, Encoding.UTF8);
			writer.Formatting = Formatting.Indented;

			using (writer)
			{
				// The serializer is built from the runtime list type, so the XML root is the list
				// of SimpleException and LoadFromFile must read it back with the same type.
				XmlSerializer serializer = new XmlSerializer(_exceptions.GetType());
				serializer.Serialize(writer, _exceptions);
				writer.Close();
			}
		}

		/// <summary>
		/// Loads the log from a specified file.
		/// </summary>
		/// <param name="file">The file to load</param>
		public void LoadFromFile(string file)
		{
			// A missing file raises FileNotFoundException here instead of later inside File.Open.
			if (!File.Exists(file)) throw new FileNotFoundException();

			using (FileStream fs = File.Open(file, FileMode.Open))
			{
				XmlSerializer serializer = new XmlSerializer(_exceptions.GetType());
				// The cast yields null when the file holds a different root type, and the log then
				// holds null rather than an empty list, so later calls on it would fail.
				_exceptions = serializer.Deserialize(fs) as List<SimpleException>;
				fs.Close();
			}
		}
	}

	/// <summary>
	/// A serializable copy of the exception.
	/// Stores the main information of the exception in order to pass between domains and to write into a file.
	/// </summary>
	public class SimpleException
	{
		/// <summary>
		/// Gets or sets full message of the exception
		/// </summary>
		public string Message { get; set; }

		/// <summary>
		/// Gets or sets the name of the source where the exception occurred.
		/// Gets assembly name usually.
		/// </summary>
		public string Source { get; set; }

		/// <summary>
		/// Gets or sets the stack trace of the exception.
		/// </summary>
		public string StackTrace { get; set; }

		/// <summary>
		/// Gets or sets the inner exception, which the current one is the result of.
		/// </summary>
		public SimpleException InnerException { get; set; }

		/// <summary>
		/// Gets or sets the full name of the true type of the exception.
		/// </summary>
		public string Type { get; set; }

		/// <summary>
		/// Creates an empty exception.
		/// </summary>
		public SimpleException() { }

		/// <summary>
		/// Creates an exception from a specified one.
		/// </summary>
		public SimpleException(Exception e)
		{
			// Only message, source, stack and type are copied; other exception data is dropped so
			// the copy stays serializable.
			Message = e.Message;
			Source = e.Source;
			StackTrace = e.StackTrace;
			Type = e.GetType().FullName;
			// Inner exceptions are copied recursively, so the whole chain is kept as nested
			// elements in the XML.
			if (e.InnerException != null) InnerException = new SimpleException(e.InnerException);
		}
	}
}
