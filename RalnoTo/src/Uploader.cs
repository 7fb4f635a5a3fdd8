/*
 * Uploads queued document files to a remote document store over the given Connection. Each folder
 * directly under the upload folder is one task list; either the newest list (by LatestFileCreated)
 * or a named folder is processed task by task, and the list is saved after each task so a later
 * run resumes where this one stopped. For each task, ProcessTask makes sure the connection is up,
 * selects the target container, reuses or creates a document revision, then uploads the main file
 * followed by its attachments, deleting each local file once the server reports success. Failures
 * from tasks are collected in Exceptions instead of escaping ProcessTaskList, progress is reported
 * through FileUploaded, and ShouldContinue is polled between steps so a run can be stopped. Once
 * no task is left undone, the task file and the source folder are deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml.Serialization;

using RalnoTo.Document;
using RalnoTo.QueryList;
using RalnoTo.Revision;

namespace RalnoTo
{

    public class Uploader
    {
        /// <summary>
        /// Shared by every task: ProcessTask reconnects it when needed and overwrites its container
        /// context for each task, so it also carries state from one task to the next.
        /// </summary>
        private Connection _connection;

        /// <summary>
        /// Replaced by a new list at the start of every ProcessTaskList call, so it holds only the
        /// latest run's errors; ProcessTask adds to it, so a direct ProcessTask call needs a list
        /// to have been created first.
        /// </summary>
        public List<Exception> Exceptions;

        public delegate void FileUploadedEvent(string name, FileState state);
        /// <summary>
        /// Raised through OnFileUploaded once for each file at each state change; handlers run
        /// synchronously on the uploading thread, so a slow handler slows the upload.
        /// </summary>
        public event FileUploadedEvent FileUploaded;

        public delegate bool Continue();
        /// <summary>
        /// Polled before each task, before the main file, after it and before each attachment; when
        /// left null, uploading always continues.
        /// </summary>
        public Continue ShouldContinue;

        public Uploader(Connection connection)
        {
            this._connection = connection;
        }

        private static string WorkingDirectory
        {
            get
            {
                return Paths.UploadFolder;
            }
        }

        /// <summary>
        /// Sorts ascending by LatestFileCreated and takes the last element, so the newest list
        /// wins; with equal values the stable sort keeps folder enumeration order. Returns null
        /// when the upload folder has no subfolders.
        /// </summary>
        public static UploadTaskList GetLatestTaskList()
        {
            var taskLists = from t in GetAllTaskLists()
                            orderby t.LatestFileCreated
                            select t;

            if (taskLists.Any())
                return taskLists.Last();

            return null;
        }

        public static IEnumerable<UploadTaskList> GetAllTaskLists()
        {
            // Only top-level folders count as task lists; because of yield, the folder is not read
            // until the caller enumerates, so directory errors surface there.
            var directories = from d in Directory.EnumerateDirectories(WorkingDirectory, "*", SearchOption.TopDirectoryOnly)
                                select d;

            foreach (var directory in directories)
            {
                yield return new UploadTaskList(directory);
            }
        }

        public void ProcessLatestTaskList()
        {
            ProcessTaskList(GetLatestTaskList());
        }

        public void ProcessTaskList(UploadTaskList tasks)
        {
            Exceptions = new List<Exception>();

            // No list, as GetLatestTaskList gives for an upload folder without task-list folders,
            // leaves nothing to do.
            if (tasks == null)
                return;

            // Snapshot of the unfinished tasks taken up front, so tasks finished earlier are not
            // touched again and the loop does not depend on later changes to the list.
            var tasksToDo = (from t in tasks
                            where !t.Done
                            select t).ToList();

            foreach (var task in tasksToDo)
            {
                try
                {
                    // When stopping is requested the remaining tasks are passed over, not removed;
                    // they stay not Done and are picked up on the next run.
                    if (ShouldUploadContinue())
                        ProcessTask(task);
                }
                catch (Exception ex)
                {
                    Exceptions.Add(ex);
                }

                // Save after the task has been finished to keep up with the status
                tasks.Save();
            }

            // Any task still not Done (failed, stopped or skipped after a revision clash) keeps
            // the task file and source folder for a retry.
            if ((from t in tasks where !t.Done select t).Any())
                return;
            else
            {
                // The task file goes first, then the source folder with whatever is still in it.
                tasks.DeleteTaskFile();
                tasks.DeleteSourceDirectory(deleteIfNotEmpty: true);
            }
        }

        public void ProcessTaskList(string directory)
        {
            UploadTaskList tasks = new UploadTaskList(directory);
            ProcessTaskList(tasks);
        }

        private void OnFileUploaded(string file, FileState state)
        {
            if (FileUploaded != null)
                FileUploaded(file, state);
        }

        private bool ShouldUploadContinue()
        {
            if (ShouldContinue == null)
                return true;
            else
                return ShouldContinue();
        }

        public void ProcessTask(UploadTask task)
        {
            if (!ShouldUploadContinue())
                return;

            if (_connection == null)
                throw new Exception("No connection specified");

            // Only one reconnect attempt is made; if it does not help, the exception is caught and
            // recorded by ProcessTaskList.
            if (!_connection.IsConnected)
            {
                _connection.Reconnect();
                if (!_connection.IsConnected)
                    throw new Exception("Can't establish connection");
            }

            // Target directory
            Guid containerGuid = task.TargetDirectory;
            // Setting the ID selects the container; a null context afterwards means the target
            // container cannot be found.
            _connection.DocumentContainerContextID = containerGuid;

            if (_connection.DocumentContainerContext == null)
                throw new Exception(String.Format("Document container {0} doesn't exist or it has been removed.", containerGuid));

            Guid[] ids = null;
            try
            {
                // Any failure while finding or creating the revision marks the main file and every
                // attachment with the same state and ends the task without throwing; the task
                // stays not Done. EndpointNotFoundException is caught before the more general
                // CommunicationException, and both map to CONNECTION_FAILURE.
                ids = CreateRevision(task);
            }
            catch (EndpointNotFoundException endpointEx)
            {
                OnFileUploaded(task.Document.MainFile.FilePath, FileState.CONNECTION_FAILURE);
                foreach (var file in task.Document.AttachedFiles)
                    OnFileUploaded(file.FilePath, FileState.CONNECTION_FAILURE);

                Exceptions.Add(endpointEx);
                return;
            }
            catch (CommunicationException communicationEx)
            {
                OnFileUploaded(task.Document.MainFile.FilePath, FileState.CONNECTION_FAILURE);
                foreach (var file in task.Document.AttachedFiles)
                    OnFileUploaded(file.FilePath, FileState.CONNECTION_FAILURE);

                Exceptions.Add(communicationEx);
                return;
            }
            catch (Exception ex)
            {
                OnFileUploaded(task.Document.MainFile.FilePath, FileState.ERROR);
                foreach (var file in task.Document.AttachedFiles)
                    OnFileUploaded(file.FilePath, FileState.ERROR);

                Exceptions.Add(ex);
                return;
            }

            // Set by CreateRevision when the revision reference already exists; the task stays not
            // Done, so the list is kept.
            if (task.Skip)
                return;

            // A usable result is exactly two IDs, the document first and the revision second.
            if (ids == null || ids.Length != 2)
                throw new Exception(String.Format("Revision of '{0}' wasn't created", task.Document.Name));
            // Stored on the task (and saved with the list) so that a retry reuses this revision
            // through CreateRevision's early return instead of creating another.
            task.DocumentID = ids[0];
            task.RevisionID = ids[1];

            RevisionClient rClient = _connection.GetRevisionClient();
            {
                string currentlyUploadingName;

                try
                {
                    currentlyUploadingName = task.Document.MainFile.FilePath;
                    // A main file that is no longer on disk, as after a successful upload in an
                    // earlier run, is passed over without an event and without changing its Done
                    // flag.
                    if (File.Exists(currentlyUploadingName) && ShouldUploadContinue())
                    {
                        try
                        {
                            OnFileUploaded(task.Document.MainFile.FilePath, FileState.STARTED);
                            // true marks this upload as the revision's primary file.
                            UploadFile(true, currentlyUploadingName, ids[0], ids[1], rClient);
                            task.Document.MainFile.Done = true;
                            OnFileUploaded(task.Document.MainFile.FilePath, FileState.FINISHED);
                        }
                        catch (EndpointNotFoundException endpointEx)
                        {
                            Exceptions.Add(endpointEx);
                            OnFileUploaded(task.Document.MainFile.FilePath, FileState.CONNECTION_FAILURE);
                            // A failed main file ends the task here, so no attachment is tried in
                            // this run.
                            rClient.Close();
                            return;
                        }
                        catch (CommunicationException communicationEx)
                        {
                            Exceptions.Add(communicationEx);
                            OnFileUploaded(task.Document.MainFile.FilePath, FileState.CONNECTION_FAILURE);
                            rClient.Close();
                            return;
                        }
                        catch (Exception ex)
                        {
                            Exceptions.Add(ex);
                            OnFileUploaded(task.Document.MainFile.FilePath, FileState.ERROR);
                            rClient.Close();
                            return;
                        }
                    }

                    // Stopping after the main file reports STOPPED for the main file even when it
                    // has just finished.
                    if (!ShouldUploadContinue())
                    {
                        OnFileUploaded(task.Document.MainFile.FilePath, FileState.STOPPED);
                        rClient.Close();
                        return;
                    }

                    // Process attached files
                    if (task.Document.AttachedFiles != null)
                        foreach (var file in task.Document.AttachedFiles.Where(f => !f.Done))
                        {
                            // Each attachment has its own try so one failing file does not stop
                            // the others; its Done stays false and the task is retried into the
                            // same revision, where only the files not Done are uploaded.
                            try
                            {
                                // Each attachment checks again, so a stop request mid-list marks
                                // the rest STOPPED while leaving their Done false.
                                if (ShouldUploadContinue())
                                {
                                    OnFileUploaded(file.FilePath, FileState.STARTED);

                                    currentlyUploadingName = file.FilePath;
                                    UploadFile(false, currentlyUploadingName, ids[0], ids[1], rClient);
                                    file.Done = true;
                                    OnFileUploaded(file.FilePath, FileState.FINISHED);
                                }
                                else
                                {
                                    OnFileUploaded(file.FilePath, FileState.STOPPED);
                                }
                            }
                            catch (EndpointNotFoundException endpointEx)
                            {
                                Exceptions.Add(endpointEx);
                                OnFileUploaded(file.FilePath, FileState.CONNECTION_FAILURE);
                            }
                            catch (CommunicationException communicationEx)
                            {
                                Exceptions.Add(communicationEx);
                                OnFileUploaded(file.FilePath, FileState.CONNECTION_FAILURE);
                            }
                            catch (Exception ex)
                            {
                                Exceptions.Add(ex);
                                OnFileUploaded(file.FilePath, FileState.ERROR);
                            }
                        }

                    // Close is the normal shutdown; the finally block still disposes the client on
                    // every path, including the early returns above.
                    rClient.Close();
                }
                finally
                {
                    if (rClient != null)
                        rClient.Dispose();
                }

                // The task counts as Done only when the main file and every attachment are Done;
                // for example, main Done with one of three attachments failed leaves the task open
                // for a retry.
                if (task.Document.MainFile.Done)
                    if (!(from f in task.Document.AttachedFiles where !f.Done select f).Any())
                        task.Done = true;
            }
        }

        /// <summary>
        /// Marks the main file and all attachments Done and removes any local copies, so the task
        /// would be complete without uploading anything.
        /// </summary>
        private void DiscardTask(UploadTask task)
        {
            task.Document.MainFile.Done = true;
            if (File.Exists(task.Document.MainFile.FilePath))
                File.Delete(task.Document.MainFile.FilePath);

            foreach (var file in task.Document.AttachedFiles)
            {
                file.Done = true;
                if (File.Exists(file.FilePath))
                    File.Delete(file.FilePath);
            }
        }

        private Guid[] CreateRevision(UploadTask task)
        {
            // Cleared on every call so a clash from an earlier run does not keep skipping the
            // task.
            task.Skip = false;

            // A revision created on an earlier run of this task gets the files still to upload.
            if (task.RevisionID != Guid.Empty)
                return new Guid[] { task.DocumentID, task.RevisionID };
            
            // Try find document by name
            QueryListClient qlClient = _connection.GetQueryListClient();            
            Guid docGuid;
            try
            {
                // An all-default Guid from the lookup means no document with this name exists in
                // the target container, which is how the branch below decides between a new
                // revision and a new document.
                docGuid = Helpers.DocumentHelper.GetDocumentGuid(task.TargetDirectory, task.Document.Name, _connection.SessionToken, qlClient);
            }
            catch
            {
                // On failure the channel is aborted rather than closed before the exception is
                // passed on to ProcessTask.
                qlClient.Abort();
                throw;
            }
            qlClient.Close();

            // Get document status
            Document.StatusItem status = Helpers.ConversionHelper.Convert<Status.StatusItem, Document.StatusItem>(task.Document.Status);

            // Get document custom fields
            Document.CustomFieldDetail[] customFields = this.GetRevisionCustomFields(task.Document.CustomFields);

            // New document revision info (client side)
            Document.RevisionInfo revInfo = new Document.RevisionInfo()
            {
                Reference  = task.Document.Revision,
                Status = status,
                CustomFields = customFields
            };

            // Stays empty when the revision clashes; ProcessTask returns on Skip before it checks
            // the length.
            Guid[] ids = new Guid[0];

            if (docGuid != default(Guid))
            {
                // Document with that name exists, check revisions
                bool correctRevision = CheckRevisionReference(task, docGuid);

                if (correctRevision)
                {
                    // New document revision
                    using (RevisionClient revClient = _connection.GetRevisionClient())
                    {
                        revInfo.Reference = task.Document.Revision;
                        var info = Helpers.ConversionHelper.Convert<Document.RevisionInfo, Revision.RevisionInfo>(revInfo);
                        info.ParentID = docGuid;

                        // The first result's ObjectID is used as the document ID and ObjectChildID
                        // as the new revision's ID, matching the order ProcessTask expects.
                        RalnoTo.Revision.OperationResult[] result = revClient.Create(null, null, _connection.SessionToken, new Revision.RevisionInfo[] { info });

                        // Operation results
                        revClient.Close();
                        if (result != null && result.Length > 0 && result[0].Success)
                            ids = new Guid[] { result[0].ObjectID, result[0].ObjectChildID };
                        else
                            throw new Exception(String.Format("New revision of existing document '{0}'was not created: {1}", task.Document.Name, result != null && result.Length > 0 ? result[0].Message : "no result"));
                    }

                }
                else
                {
                    // Revision with that name already exists
                    OnFileUploaded(task.Document.MainFile.FilePath, FileState.REVISION_CLASH);
                    // The clash state is written onto the files as well as reported, so it is
                    // saved with the task list.
                    task.Document.MainFile.State = FileState.REVISION_CLASH;
                    foreach (var file in task.Document.AttachedFiles)
                    {
                        OnFileUploaded(file.FilePath, FileState.REVISION_CLASH);
                        file.State = FileState.REVISION_CLASH;
                    }
                    task.Skip = true;
                }

            }
            else
            {   // New document with new revision
                using (DocumentClient docClient = _connection.GetDocumentClient())
                {
                    var info = new Document.DocumentInfo()
                    {
                        Name = task.Document.Name,
                        ParentID = task.TargetDirectory,
                        Revisions = new Document.RevisionInfo[] { revInfo }
                    };

                    // Creates the document and its first revision in one call; the result carries
                    // both IDs in the same layout as a revision create.
                    Document.OperationResult[] result = docClient.Create(null, null, _connection.SessionToken, new Document.DocumentInfo[] { info });
                    docClient.Close();


                    if (result != null && result.Length > 0 && result[0].Success)
                        ids = new Guid[] { result[0].ObjectID, result[0].ObjectChildID };
                    else
                        throw new Exception(String.Format("New revision of the new document '{0}' was not created: {1}", task.Document.Name, result != null && result.Length > 0 ? result[0].Message : "no result"));
                }
            }

            return ids;
        }

        private Document.CustomFieldDetail[] GetRevisionCustomFields(List<CustomFieldDetail> fields)
        {
            // Null rather than an empty array is sent when there are no custom fields.
            if (fields == null || fields.Count == 0)
                return null;

            var clientFields = new Document.CustomFieldDetail[fields.Count];
            // Copies the list into an array, keeping the order.
            for (int i = 0; i < fields.Count; i++)
                clientFields[i] = fields[i];

            return clientFields;
        }

        /// <summary>
        /// Returns false when the document already has a revision whose reference equals the task's
        /// revision, using exact, case-sensitive comparison; for example, existing references "A"
        /// and "B" with task revision "B" give false, and "C" gives true.
        /// </summary>
        private bool CheckRevisionReference(UploadTask task, Guid docGuid)
        {
            var document = task.Document;
            string[] revisions = Helpers.RevisionHelper.GetDocumentRevisions(docGuid, _connection);

            if ((from r in revisions where r == document.Revision select r).Any())
                return false;

            return true;
        }

        private void UploadFile(bool primary, string filePath, Guid documentId, Guid revisionId, RevisionClient client)
        {
            // A file that does not exist leaves results null, which is turned into a
            // FileNotFoundException below.
            var results = default(RalnoTo.Revision.OperationResult[]);
            // If the file is missing, results stays null and FileNotFoundException is thrown below.
            if (File.Exists(filePath))
            {
                RalnoTo.Revision.FileInfo fileInfo = new RalnoTo.Revision.FileInfo();
                // Only the file name is sent; the local folder path is dropped.
                fileInfo.Name = System.IO.Path.GetFileName(filePath);
                fileInfo.FileType = RalnoTo.Revision.FileType.RegisteredFile;
                fileInfo.ParentID = revisionId;
                fileInfo.PrimaryFile = primary;

                var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                try
                {
                    // The size is read from the open stream, so it matches what is about to be
                    // sent.
                    fileInfo.SizeInBytes = fileStream.Length;

                    // The open stream is passed to the client and closed in finally whether or not
                    // the upload succeeds.
                    results = client.UploadFile(null, null, documentId, fileInfo, revisionId, 0, _connection.SessionToken, fileStream);
                }
                finally
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
            }

            // Only the first result is checked; on success the local file is deleted, which is why
            // a later run finds an already uploaded main file missing and passes it over.
            if (results != null && results[0].Success)
            {   // Delete file
                System.IO.File.Delete(filePath);
                return;
            }
            else if (results == null)
                throw new FileNotFoundException(String.Format("File '{0}' doesn't exist.", filePath), filePath);
            else
                throw new Exception(results[0].Message);
        }
    }
}
