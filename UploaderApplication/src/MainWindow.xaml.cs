/*
 * Uploads a list of file tasks and shows their progress in a window. When the application was
 * given a session, it checks the source folder and the session and uploads the folder's tasks
 * without asking. Otherwise it shows a log-in dialog and loads the latest saved task list. Either
 * way the list is wrapped in an ObjectDataProvider and set as DataContext, and the upload runs in
 * a BackgroundWorker whose per-file events come back through ReportProgress to update the rows.
 * When the worker ends, errors are written to an XML log, finished tasks are pruned, and a Retry
 * button and a Fix column are shown.
 */
using RalnoTo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using RalnoTo.Windows;
using RalnoTo.Helpers;
using RalnoTo.STS;
using System.Windows.Input;
using Cursors = System.Windows.Input.Cursors;
using System.Windows.Controls;
using Microsoft.Win32;
using System.ComponentModel;
using System.Windows.Data;

namespace UploaderApplication
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		/// <summary>
		/// The connection is shared by the worker and the fix dialog. The worker is made anew on
		/// each start. The popup handlers are kept in fields so the next message can unsubscribe
		/// them.
		/// </summary>
		RalnoTo.Connection _connection;
		UploadTaskList _tasks;
		BackgroundWorker _worker;
		RoutedEventHandler _popupOK, _popupCancel, _errorCancel;

		public RalnoTo.Connection Connection
		{
			get { return _connection; }
		}

		/// <summary>
		/// Reads the list back through the DataContext. It returns null when the DataContext is not
		/// an ObjectDataProvider holding an UploadTaskList.
		/// </summary>
		private UploadTaskList Tasks
		{
			get
			{
				ObjectDataProvider odp = DataContext as ObjectDataProvider;
				if (odp == null) return null;
				return odp.ObjectInstance as UploadTaskList;
			}
		}

		public MainWindow()
		{
			InitializeComponent();
			Loaded += new RoutedEventHandler(MainWindow_Loaded);
			this.Unloaded += delegate { Properties.Settings.Default.Save(); };
		}

		private void MainWindow_Loaded(object sender, RoutedEventArgs e)
		{
			App app = Application.Current as App;
			_tasks = null;

			// A session passed to the application means an unattended run, so the window starts
			// minimized and any failure closes it.
			if (app.Session != null)
			{
				WindowState = WindowState.Minimized;

				if (!Directory.Exists(app.Source))
				{
					ShowError("Specified source directory doesn't exist.", () => Close());
					return;
				}

				_connection = new RalnoTo.Connection();

				#region [Reading the endpoint from the settings file]

				// The whole text of this file, as read, replaces the endpoint base. A missing or
				// empty file keeps the connection's default.
				string endpath = Path.Combine(Paths.UploadFolder, "connection.conf");
				if (File.Exists(endpath)) 
				{
					string endpoint = File.ReadAllText(endpath);
					if (!string.IsNullOrEmpty(endpoint))
						_connection.endpointBase = endpoint;
				}

				#endregion

				_connection.SessionToken = app.Session;
				try
				{
					
					// Reading UserInfo is the session check: a null result or any exception ends
					// the run with an error.
					var userInfo = _connection.UserInfo;
					if (userInfo == null) throw new System.Exception();
				}
				catch (System.Exception)
				{
					ShowError("Specified connection session is not valid.", () => Close());
					return;
				}

				_tasks = new UploadTaskList(app.Source);
				// Nothing is uploaded when the list is empty or every task is already done.
				if (_tasks == null ||
				    _tasks.Count == 0 ||
				    _tasks.All(t => t.Done))
				{
					ShowMessage("No tasks to process.", () => Close());
					return;
				}
				else
				{
					ObjectDataProvider odp = new ObjectDataProvider();
					odp.ObjectInstance = _tasks;
					DataContext = odp;
				}
			}
			else //show connection window
			{
				// Interactive path: a log-in dialog owned by this window supplies the connection,
				// and its token is stored on the application.
				LogInWindow w = new LogInWindow();
				w.Owner = this;
				if (w.ShowDialog() == true)
				{
					_connection = w.Connection;
					app.Session = _connection.SessionToken;
				}
				else 
				{
					ShowMessage("You have to log in 4Projects to use this tool.", () => Close());
					return;
				}
				
				_tasks = Uploader.GetLatestTaskList();
				if (_tasks == null ||
					_tasks.Count == 0 ||
					_tasks.All(t => t.Done))
				{
					ShowMessage("No tasks to process.", () => Close());
					return;
				}

				ObjectDataProvider odp = new ObjectDataProvider();
				odp.ObjectInstance = _tasks;
				DataContext = odp;		
			}

			// Both branches above return on an empty list, so First() has a task here. The first
			// task's revision author must match the logged-in profile, or the connection is
			// dropped and the window closes.
			string author = _tasks.First().RevisionAuthor.ProfileName;
			string user = _connection.UserInfo.ProfileName;
			if (author != user) 
			{
				_connection = null;
				ShowMessage("You have to log-in as a user who had created the files before.", () => Close()); 
			}
			// A folder and session passed in start the upload at once, once the author is checked.
			else if (app.Source != null)
				btnStart_Click(null, null);
		}

		private void InitWorker()
		{
			// Cancellation and progress are enabled because ShouldContinue polls
			// CancellationPending and FileUploaded reports through ReportProgress.
			_worker = new BackgroundWorker() { WorkerSupportsCancellation = true, WorkerReportsProgress = true };
			_worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
			_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
			_worker.ProgressChanged += new ProgressChangedEventHandler(_worker_ProgressChanged);
		}

		void _worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// BackgroundWorker raises this on the thread that started it, so rows can be updated
			// directly. Each state sets a progress value and a status text. For example,
			// CONNECTION_FAILURE shows 50 and "Connection failure", and a state not listed leaves
			// the row unchanged.
			Progress p = e.UserState as Progress;
			// Rows are matched by the full path of the reported file; a file no longer listed is
			// passed over.
			var task = Tasks.Files.Where(f => f.FilePath == p.FilePath).FirstOrDefault();
			if (task == null) return;

			switch (p.State)
			{
				case FileState.FINISHED: //upload is successful
					task.Done = true;
					task.ProgressValue = 100;
					task.Status = "Uploaded";
					break;

				case FileState.STARTED: //uploading is started
					task.ProgressValue = 0;
					task.Status = "Uploading";
					break;

				case FileState.REVISION_CLASH: //revision clash occured
					task.ProgressValue = 0;
					task.Status = "Revision clash";
					break;
				
				case FileState.ERROR: //some error occured during upload
					task.ProgressValue = 50;
					task.Status = "Error";
					break;

				case FileState.CONNECTION_FAILURE: //cannot connect
					task.ProgressValue = 50;
					task.Status = "Connection failure";
					break;
				
				case FileState.STOPPED: //uploading stopped 
					task.ProgressValue = 0;
					task.Status = "Stopped";
					break;
			}
		}

		/// <summary>
		/// e.Error is set when DoWork threw, and then the window closes. Otherwise e.Result holds
		/// the Uploader that DoWork stored.
		/// </summary>
		void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			Cursor = Cursors.Arrow;
			if (e.Error != null)
			{
				ShowError(e.Error.Message, () => Close());
				return;
			}

			var uploader = e.Result as Uploader;
			var exceptions = uploader.Exceptions;
			if (exceptions != null && exceptions.Any())
			{
				ExceptionLog el = new ExceptionLog();
				el.Add(exceptions);

				string file = Path.Combine(Paths.UploadFolder, "UploadExceptions.xml");
				el.SaveToFile(file);

				string msg = "Errors occurer during the upload: \n";
				foreach (Exception ex in exceptions) msg += ex.Message + "\n";
				msg += "Error log saved to file " + file;

				MessageDialog.ShowDialog(this, "Unsuccessfull with report ", msg, "Close", null); 
			}

			// If every task is done, the window closes with a true DialogResult. If not, Retry and
			// the Fix column appear, and the list is pruned to the tasks that remain.
			if (_tasks.All(t => t.Done)) 
			{
				btnPopupOK.Content = "Close";
				MessageDialog.ShowDialog(this, "Success", "All files have been uploaded without error.", "Close", null); 
				DialogResult = true;
				Close();
			}
			else
			{
				btnStart.Content = "Retry";
				btnStart.IsEnabled = true;
				FixColumn.Visibility = Visibility.Visible;

				ActualizeTasks();
				ShowMessage("Some of the files need to be fixed to be uploaded.");
			}
		}

		/// <summary>
		/// Runs on a worker thread. Each file event is turned into a Progress report carrying the
		/// path and state, with the file's index in the list as the percentage argument.
		/// </summary>
		void _worker_DoWork(object sender, DoWorkEventArgs e)
		{
			Uploader u = null;
			UploadTaskList tasks = _tasks;
		
			u = new Uploader(_connection);

			u.FileUploaded += delegate(string file, FileState status)
			{
				FileTask task = tasks.Files.Where(f => f.FilePath == file).FirstOrDefault();
				int index = tasks.Files.IndexOf(task);

				_worker.ReportProgress(index, new Progress { FilePath = file, State = status });
			};

			u.ShouldContinue = ShouldContinue;

			u.ProcessTaskList(tasks);

			e.Result = u;
		}

		/// <summary>
		/// Polled by the Uploader; it returns false once CancelAsync has been called.
		/// </summary>
		bool ShouldContinue()
		{
			return !_worker.CancellationPending;
		}

		private void btnStart_Click(object sender, RoutedEventArgs e)
		{
			Cursor = Cursors.Wait;
			btnStart.IsEnabled = false;
			InitWorker();

			// Tasks must already be bound, or this throws. Start is disabled until the worker
			// completes.
			_worker.RunWorkerAsync(Tasks.SourceDirectory);
		}

		/// <summary>
		/// Runs the whole upload synchronously on the UI thread and writes errors to
		/// UploadErrors.xml instead of UploadExceptions.xml.
		/// </summary>
		private void btnStart_Click2(object sender, RoutedEventArgs e)
		{
			Cursor = Cursors.Wait;

			Uploader u = new Uploader(_connection);
			u.ProcessTaskList(Tasks);
			if (u.Exceptions.Any())
			{
				ExceptionLog el = new ExceptionLog();
				el.Add(u.Exceptions);

				var file = Path.Combine(Paths.UploadFolder, "UploadErrors.xml");
				el.SaveToFile(file);
				Cursor = Cursors.Arrow;
				ShowError("There were errors uploading files to 4Projects. Check the error log please: \n" + file, () => Close());
				return;
			}

			Cursor = Cursors.Arrow;
			ShowMessage("All files uploaded.", () => Close());
		}

		/// <summary>
		/// Done tasks are copied into an array first, because removing them while enumerating the
		/// list itself would throw. For example, with 5 tasks and 3 done, 2 remain and are saved;
		/// if none remain, nothing is saved. Reassigning ObjectInstance refreshes the bindings.
		/// </summary>
		private void ActualizeTasks()
		{
			var doneTasks = _tasks.Where(t => t.Done).ToArray();
			foreach (var t in doneTasks) _tasks.Remove(t);

			if (_tasks.Any())
				_tasks.Save();

			ObjectDataProvider odp = DataContext as ObjectDataProvider;
			odp.ObjectInstance = _tasks;
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			if (_worker != null && _worker.IsBusy)
			{
				_worker.CancelAsync();
				btnStart.Content = "Retry";
				// CancelAsync only sets a flag, so the worker may still be running: Retry is enabled
				// and the tasks are pruned when it has stopped, in _worker_RunWorkerCompleted.
				ShowMessage("Upload canceled.");

				return;
			}

			// With no upload running, OK deletes the source directory, ignoring any failure, and
			// closes; Cancel only closes.
			ShowMessage("Do you want to delete all the temporary files?", () =>
			{
				try { _tasks.DeleteSourceDirectory(true); }
				catch (Exception) { }
				Close();
			},
			() => Close());
		}

		/// <summary>
		/// Cancel is shown only when cancelAction is given, and it collapses after running. OK
		/// always hides the popup and becomes the default button while the popup is open.
		/// </summary>
		private void ShowMessage(string message, Action okAction = null, Action cancelAction = null)
		{	
			MessagePopup.Visibility = Visibility.Visible;
			Message.Text = message;
			// The handlers of the previous message are removed, so a button runs only the action
			// of the message shown now.
			btnPopupCancel.Click -= _popupCancel;
			btnPopupOK.Click -= _popupOK;
			if (cancelAction != null) 
			{
				btnPopupCancel.Visibility = Visibility.Visible;
				_popupCancel = (object sender, RoutedEventArgs args) => {
					cancelAction.Invoke();
					btnPopupCancel.Visibility = Visibility.Collapsed;
				};
				btnPopupCancel.Click += _popupCancel;
			}

			btnPopupOK.IsDefault = true;
			_popupOK = (object sender, RoutedEventArgs args) => {
				if (okAction != null) okAction.Invoke();
				MessagePopup.Visibility = Visibility.Hidden;
				btnPopupOK.IsDefault = false;
			};
			btnPopupOK.Click += _popupOK;
		}

		private void ShowError(string message, Action action = null)
		{
			ErrorPopup.Visibility = Visibility.Visible;
			ErrorMessage.Text = message;

			// As in ShowMessage, the handler of the previous error is removed.
			btnErrorCancel.Click -= _errorCancel;
			_errorCancel = (object sender, RoutedEventArgs args) => {
				if (action != null) action.Invoke();
				ErrorPopup.Visibility = Visibility.Hidden;
			};
			btnErrorCancel.Click += _errorCancel;
		}

		/// <summary>
		/// Waiting and NotWaiting switch the wait cursor and the progress indicator together.
		/// </summary>
		private void Waiting()
		{
			Cursor = Cursors.Wait;
			ProgressIndicator.Visibility = Visibility.Visible;
		}

		private void NotWaiting()
		{
			Cursor = Cursors.Arrow;
			ProgressIndicator.Visibility = Visibility.Hidden;
		}

		/// <summary>
		/// Each row's Fix button has a FileTask as its DataContext. The owning task is the one
		/// whose main file or attachments include it. When the dialog returns true, every file of
		/// that document is reset to STOPPED with an empty status.
		/// </summary>
		private void btnFix_Click(object sender, RoutedEventArgs e)
		{
			var btn = sender as Button;
			FileTask file = btn.DataContext as FileTask;
			if (file != null)
			{
				// Sets the service context to the task's target folder, so the name lookup below
				// resolves within it.
				var task = _tasks.Where(t => t.Document.MainFile == file || t.Document.AttachedFiles.Contains(file)).FirstOrDefault(); ;
				// The document is looked up on the service by name, in the task's folder, to get the
				// guid the clash dialog needs.
				_connection.DocumentContainerContextID = task.TargetDirectory;
				Guid guid = DocumentHelper.GetDocumentGuid(task.Document.Name, _connection);

				ReferenceClashDialog d = new ReferenceClashDialog(guid, _connection);
				d.Task = task;
				d.Owner = this;

				var result = d.ShowDialog();
				if (result == true)
				{
					task.Document.MainFile.Status = "";
					task.Document.MainFile.State = FileState.STOPPED;
					foreach (var f in task.Document.AttachedFiles)
					{
						f.Status = "";
						f.State = FileState.STOPPED;
					}
				}
			}
		}

		/// <summary>
		/// Carries one file event from the worker to ProgressChanged. FileName is empty when
		/// FilePath is null.
		/// </summary>
		private class Progress
		{
			public string FilePath { get; set; }
			public string FileName
			{
				get { return FilePath == null ? "" : Path.GetFileName(FilePath); }
			}

			public FileState State { get; set; }
		}
	}

	/// <summary>
	/// Shows an element only for REVISION_CLASH; other states give Hidden, which keeps its layout
	/// space. The converter works one way only.
	/// </summary>
	public class StateToVisibilityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			FileState state = (FileState)value;
			if (state == FileState.REVISION_CLASH)
				return Visibility.Visible;
			return Visibility.Hidden;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
