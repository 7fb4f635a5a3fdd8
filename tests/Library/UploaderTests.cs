/*
 * Runs Uploader against the shared service using task lists built by NewTaskList, and records each
 * FileUploaded event as the file name and its state. The tests cover a new document and then its
 * next revision, and a retry that sends only the failed file into the revision already created.
 * They also cover a revision clash that keeps the task and its files, and uploads with no
 * connection or an unreachable endpoint. Uploaded content is checked in the service's uploads
 * folder under document, revision, then primary or attached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalnoTo;
using RalnoTo.Helpers;
using Xunit;

namespace Tests.Library
{
    [Collection("service")]
    public class UploaderTests
    {
        private readonly ServiceFixture _service;

        public UploaderTests(ServiceFixture service)
        {
            _service = service;
        }

        /// <summary>
        /// A saved task list of one document with a main and an attached file in a new task-list folder.
        /// </summary>
        private UploadTaskList NewTaskList(Connection connection, string name, string revision)
        {
            var tasks = new UploadTaskList(Paths.GetNewTempDataDir());
            // Uses the first status of the connection's current folder context, so
            // DocumentContainerContextID must be set before this is called.
            var document = new DocumentTask { Name = name, Revision = revision, Status = connection.DocumentContainerContext.Statuses[0] };
            foreach (var file in new[] { "sheet.pdf", "sheet.dwg" })
            {
                string path = Path.Combine(tasks.SourceDirectory, file);
                File.WriteAllText(path, file + " of " + name);
                // The first file written, sheet.pdf, becomes the main file and sheet.dwg the
                // attachment. This is why the expected event order puts the pdf first.
                if (document.MainFile == null)
                    document.MainFile = new FileTask { FilePath = path };
                else
                    document.AttachedFiles.Add(new FileTask { FilePath = path });
            }
            // The target is the connection's chosen folder. The list is saved so that a new
            // UploadTaskList on SourceDirectory can read it back.
            tasks.Add(new UploadTask { Document = document, TargetDirectory = connection.DocumentContainerContextID, RevisionAuthor = connection.UserInfo, TaskCreated = DateTime.Now });
            tasks.Save();
            return tasks;
        }

        private static List<string> Process(Uploader uploader, UploadTaskList tasks)
        {
            var states = new List<string>();
            // The caller reads this list right after ProcessTaskList returns, so all events are
            // expected to have been raised by then.
            uploader.FileUploaded += (file, state) => states.Add(Path.GetFileName(file) + " " + state);
            uploader.ProcessTaskList(tasks);
            return states;
        }

        private Connection SignedInToDrawings()
        {
            var connection = _service.SignIn("anna.berg", "Secret-1");
            // Drawings is the one folder that ContainerTests expects to be selectable.
            connection.DocumentContainerContextID = _service.FolderId("Drawings");
            return connection;
        }

        [Fact]
        public void UploadsANewDocumentThenANewRevision()
        {
            var connection = SignedInToDrawings();
            // A GUID in the name makes the document new on every run, so revision A cannot clash
            // with an earlier upload.
            string name = "Upload test " + Guid.NewGuid();
            var first = NewTaskList(connection, name, "A");

            var states = Process(new Uploader(connection), first);

            Assert.Equal(new[] { "sheet.pdf STARTED", "sheet.pdf FINISHED", "sheet.dwg STARTED", "sheet.dwg FINISHED" }, states);
            Assert.True(first.Single().Done);
            // A finished list removes its files and folder.
            Assert.False(Directory.Exists(first.SourceDirectory));
            // The main file lands under document name, revision and primary, with its content
            // unchanged.
            Assert.Equal("sheet.pdf of " + name, File.ReadAllText(Path.Combine(_service.UploadsFolder, name, "A", "primary", "sheet.pdf")));

            var second = NewTaskList(connection, name, null);
            // No revision was given, so SetNextRevision finds the document just uploaded at A and
            // sets B.
            connection.DocumentContainerContext.SetNextRevision(second[0].Document);
            Assert.Equal("B", second[0].Document.Revision);
            var uploader = new Uploader(connection);
            Process(uploader, second);

            Assert.Empty(uploader.Exceptions);
            Assert.True(second.Single().Done);
            Guid id = DocumentHelper.GetDocumentGuid(name, connection);
            // Both uploads ended up as revisions of the one document found by name.
            Assert.Equal(new[] { "A", "B" }, RevisionHelper.GetDocumentRevisions(id, connection));
        }

        [Fact]
        public void RetryUploadsWhatFailedIntoTheRevisionItCreated()
        {
            var connection = SignedInToDrawings();
            string name = "Retry test " + Guid.NewGuid();
            var tasks = NewTaskList(connection, name, "A");
            string attached = tasks[0].Document.AttachedFiles[0].FilePath;
            // With the attachment deleted, the main file uploads and then the attachment fails
            // with ERROR. The task stays undone and its folder is kept.
            File.Delete(attached);
            try
            {
                var states = Process(new Uploader(connection), tasks);
                Assert.Equal(new[] { "sheet.pdf STARTED", "sheet.pdf FINISHED", "sheet.dwg STARTED", "sheet.dwg ERROR" }, states);
                Assert.False(tasks.Single().Done);

                // The attachment is back; the saved list is run again, as UploaderApplication does.
                File.WriteAllText(attached, "sheet.dwg again");
                // Reloading from the folder shows the partial progress was saved. Only the dwg is
                // sent again, into revision A, and no second revision is made.
                var retry = new UploadTaskList(tasks.SourceDirectory);
                var uploader = new Uploader(connection);
                states = Process(uploader, retry);

                Assert.Equal(new[] { "sheet.dwg STARTED", "sheet.dwg FINISHED" }, states);
                Assert.Empty(uploader.Exceptions);
                Assert.True(retry.Single().Done);
                Assert.Equal("sheet.dwg again", File.ReadAllText(Path.Combine(_service.UploadsFolder, name, "A", "attached", "sheet.dwg")));
                Assert.Equal(new[] { "A" }, RevisionHelper.GetDocumentRevisions(DocumentHelper.GetDocumentGuid(name, connection), connection));
            }
            finally
            {
                tasks.DeleteSourceDirectory(true);
            }
        }

        [Fact]
        public void RevisionClashLeavesTheTaskToFix()
        {
            var connection = SignedInToDrawings();
            // This document already holds P02 in the service (ContainerTests expects P03 as its
            // next revision), so uploading P02 again clashes.
            var tasks = NewTaskList(connection, "A-100 General Arrangement", "P02");
            try
            {
                var states = Process(new Uploader(connection), tasks);

                // No STARTED events occur: the clash is reported before any file is sent. The
                // saved task stays undone and the files stay on disk so the revision can be
                // corrected.
                Assert.Equal(new[] { "sheet.pdf REVISION_CLASH", "sheet.dwg REVISION_CLASH" }, states);
                var reloaded = new UploadTaskList(tasks.SourceDirectory);
                Assert.False(reloaded.Single().Done);
                Assert.True(tasks.Files.All(f => f.State == FileState.REVISION_CLASH && File.Exists(f.FilePath)));
            }
            finally
            {
                tasks.DeleteSourceDirectory(true);
            }
        }

        [Fact]
        public void WithoutConnectionNothingIsUploaded()
        {
            var connection = SignedInToDrawings();
            var tasks = NewTaskList(connection, "Offline " + Guid.NewGuid(), "A");
            try
            {
                var none = new Uploader(null);
                Process(none, tasks);
                // A null connection records a single exception with this message.
                Assert.Equal("No connection specified", none.Exceptions.Single().Message);

                // The service goes away after the folder was chosen.
                connection.endpointBase = "https://localhost:1/";
                var offline = new Uploader(connection);
                var states = Process(offline, tasks);

                Assert.Equal(new[] { "sheet.pdf CONNECTION_FAILURE", "sheet.dwg CONNECTION_FAILURE" }, states);
                Assert.False(new UploadTaskList(tasks.SourceDirectory).Single().Done);
                Assert.True(tasks.Files.All(f => File.Exists(f.FilePath)));
            }
            finally
            {
                tasks.DeleteSourceDirectory(true);
            }
        }
    }
}
