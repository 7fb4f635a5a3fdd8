/*
 * Tests how UploadTaskList saves and loads, and how the latest list is found. The first test saves
 * a list that includes a DocumentTask subclass and reads it back from its folder. It then runs
 * Validate, DeleteTaskFile and DeleteSourceDirectory in turn. The second test creates task-list
 * folders a second apart and expects Uploader.GetLatestTaskList to return the newest one that
 * holds a saved list. It expects null when the data home holds none.
 */
using System;
using System.IO;
using System.Linq;
using RalnoTo;
using Xunit;

namespace Tests.Library
{
    [Collection("service")]
    public class TaskListTests
    {
        /// <summary>
        /// A document type that the reading side does not know, as the add-in's fragments.
        /// </summary>
        public class SubclassDocument : DocumentTask
        {
            /// <summary>
            /// An extra property that the loaded copy cannot keep, since the list is read back as
            /// plain DocumentTask objects.
            /// </summary>
            public bool Upload { get; set; }
        }

        [Fact]
        public void SavedListLoadsAgainWithSubclassDocuments()
        {
            // Paths.GetNewTempDataDir creates a new folder on each call, so this list owns its
            // SourceDirectory. The finally block removes it even when an assert fails.
            var tasks = new UploadTaskList(Paths.GetNewTempDataDir());
            try
            {
                var document = new SubclassDocument { Name = "Sheet 1", Revision = "P01", Upload = true, Status = new RalnoTo.Status.StatusItem { Name = "Draft" } };
                document.MainFile = new FileTask { FilePath = Path.Combine(tasks.SourceDirectory, "a.pdf") };
                document.AttachedFiles.Add(new FileTask { FilePath = Path.Combine(tasks.SourceDirectory, "a.dwg"), Done = true });
                tasks.Add(new UploadTask { Document = document, TargetDirectory = Guid.NewGuid(), RevisionAuthor = new RalnoTo.STS.UserInfo { ProfileName = "Anna Berg" } });
                tasks.Add(new UploadTask { Document = new DocumentTask { Name = "Sheet 2" } });
                tasks.Save();

                var loaded = new UploadTaskList(tasks.SourceDirectory);

                Assert.Equal(2, loaded.Count);
                // Only the base type comes back, yet its fields keep their values: revision,
                // status name and the author's profile.
                Assert.Equal(typeof(DocumentTask), loaded[0].Document.GetType());
                Assert.Equal(new[] { "P01", "Draft", "Anna Berg" }, new[] { loaded[0].Document.Revision, loaded[0].Document.Status.Name, loaded[0].RevisionAuthor.ProfileName });
                // Files lists the main file before the attachment, and each Done flag is kept
                // through save and load.
                Assert.Equal(new[] { "a.pdf", "a.dwg" }, loaded.Files.Select(f => f.Name));
                Assert.Equal(new[] { false, true }, loaded.Files.Select(f => f.Done));
                Assert.Equal(tasks[0].TargetDirectory, loaded[0].TargetDirectory);

                // Only the second task lacks something, and the message names what.
                string message;
                Assert.False(loaded.Validate(out message));
                // The message names the document, a colon, then the missing parts in a fixed
                // order. When nothing is missing the message is null.
                Assert.Equal("Sheet 2: revision, status, main file, target folder", message);
                loaded.RemoveAt(1);
                Assert.True(loaded.Validate(out message));
                Assert.Null(message);

                // DeleteTaskFile removes only the saved list, so the folder then loads as empty.
                // The pdf and dwg were never written, which leaves the folder empty so that
                // deleteIfNotEmpty false still removes it.
                loaded.DeleteTaskFile();
                Assert.Empty(new UploadTaskList(tasks.SourceDirectory));
                loaded.DeleteSourceDirectory(deleteIfNotEmpty: false);
                Assert.False(Directory.Exists(tasks.SourceDirectory));
            }
            finally
            {
                tasks.DeleteSourceDirectory(true);
            }
        }

        [Fact]
        public void LatestTaskListIsTheNewestFolder()
        {
            var older = new UploadTaskList(Paths.GetNewTempDataDir());
            // The pause of just over a second keeps the two folders clearly apart in time, so one
            // is unambiguously newer.
            System.Threading.Thread.Sleep(1100);
            var newer = new UploadTaskList(Paths.GetNewTempDataDir());
            string empty = null;
            try
            {
                newer.Add(new UploadTask { Document = new DocumentTask { Name = "Newest" } });
                newer.Save();
                // Only newer holds a saved list, so the single task found is the one saved there.
                Assert.Equal("Newest", Uploader.GetLatestTaskList().Single().Document.Name);

                // A still newer folder that holds no file (an Upload cancelled in the add-in) is passed over.
                System.Threading.Thread.Sleep(1100);
                empty = Paths.GetNewTempDataDir();
                Assert.Equal("Newest", Uploader.GetLatestTaskList().Single().Document.Name);
            }
            finally
            {
                older.DeleteSourceDirectory(true);
                newer.DeleteSourceDirectory(true);
                if (empty != null) Directory.Delete(empty);
            }

            // An upload folder without task lists has no latest one, and processing it does nothing.
            string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            string emptyHome = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // Points XDG_DATA_HOME at a new, unused folder so no task list can be found. The old
            // value is restored in finally.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", emptyHome);
            try
            {
                Assert.Null(Uploader.GetLatestTaskList());
                var uploader = new Uploader(null);
                // With no list found nothing runs, so even a null connection records no exception,
                // unlike ProcessTaskList with a null connection.
                uploader.ProcessLatestTaskList();
                Assert.Empty(uploader.Exceptions);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
                Directory.Delete(emptyHome, true);
            }
        }
    }
}
