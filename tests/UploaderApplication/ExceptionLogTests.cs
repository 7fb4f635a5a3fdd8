/*
 * Round-trips a list of exceptions through ExceptionLog. Add and SaveToFile write them to an XML
 * file, and a new ExceptionLog reads them back with LoadFromFile. Messages, full type names and
 * the inner exception of each are expected to survive. An exception without an inner one comes
 * back with a null InnerException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UploaderApplication;
using Xunit;

namespace Tests.UploaderApplication
{
    public class ExceptionLogTests
    {
        /// <summary>
        /// After a run with errors MainWindow writes the uploader's exceptions to
        /// UploadExceptions.xml; the file must hold each one with its type and inner chain.
        /// </summary>
        [Fact]
        public void UploadExceptionsAreWrittenAndReadBackWithTheirInnerExceptions()
        {
            var exceptions = new List<Exception>
            {
                new Exception("Revision of 'A-101' wasn't created", new InvalidOperationException("Status not of the folder")),
                new System.ServiceModel.EndpointNotFoundException("No service")
            };
            // A GUID prefix makes the file unique in the temp folder, and the finally block
            // deletes it even when an assert fails.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "_UploadExceptions.xml");
            try
            {
                var log = new ExceptionLog();
                log.Add(exceptions);
                log.SaveToFile(file);

                var loaded = new ExceptionLog();
                loaded.LoadFromFile(file);

                var read = loaded.Exceptions.ToList();
                Assert.Equal(new[] { "Revision of 'A-101' wasn't created", "No service" }, read.Select(e => e.Message));
                // Type is compared with FullName, so the log keeps each type as its full name
                // string, including for inner exceptions.
                Assert.Equal(typeof(System.ServiceModel.EndpointNotFoundException).FullName, read[1].Type);
                Assert.Equal("Status not of the folder", read[0].InnerException.Message);
                Assert.Equal(typeof(InvalidOperationException).FullName, read[0].InnerException.Type);
                Assert.Null(read[1].InnerException);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
