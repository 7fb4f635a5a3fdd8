using System;

namespace RalnoTo
{
    /// <summary>
    /// One document to upload: its files, the target document folder and the author.
    /// </summary>
    public class UploadTask
    {
        public DocumentTask Document { get; set; }

        /// <summary>
        /// ID of the document folder the document goes to.
        /// </summary>
        public Guid TargetDirectory { get; set; }

        public STS.UserInfo RevisionAuthor { get; set; }

        public DateTime TaskCreated { get; set; }

        public bool Done { get; set; }

        /// <summary>
        /// IDs of the document and the revision that Uploader created for this task; a retry
        /// uploads the files not Done into them. Empty until then.
        /// </summary>
        public Guid DocumentID { get; set; }

        public Guid RevisionID { get; set; }

        /// <summary>
        /// Set by Uploader when the revision clashes; the task is then left for a later run.
        /// </summary>
        public bool Skip { get; set; }
    }
}
