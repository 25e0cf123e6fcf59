/*
 * Starts the dashboard as a single instance and turns any unhandled exception into an XML crash
 * log, an optional message and a forced exit. Main detects another running copy through a named
 * semaphore, wires the exit and exception handlers, then runs MainForm with the command-line
 * arguments.
 */
using System;
using System.Xml;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using App;
using HostEvents;

namespace Dashboard {
	/// <summary>
	/// Basic main file for OBDwiz
	/// </summary>
	internal static class Program {
		/// <summary>
		/// Held for the process lifetime; its existence under MainForm.AppTitle is what a second
		/// instance detects.
		/// </summary>
		private static Semaphore instanceSemaphore;

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static private void Main() {
			try {
				// Thread.Name can be set only once, so a failure here is ignored rather than
				// stopping startup.
				Thread.CurrentThread.Name =
					PayloadLoader.eaz();
			} catch { }
			bool _shouldRun;
			// _shouldRun is true only when this call created the named semaphore. A second copy
			// finds it already there and returns without a form, so no WaitOne is needed.
			instanceSemaphore = new Semaphore(1, 1, MainForm.AppTitle, out _shouldRun);
			if (_shouldRun) {
				Application.ApplicationExit += delegate {
					instanceSemaphore.Close();
				};

				Application.EnableVisualStyles();

				Application.SetCompatibleTextRenderingDefault(false);
				AppDomain.CurrentDomain.UnhandledException
					+= new UnhandledExceptionEventHandler(
						OnUnhandledException);
				Application.Run(new MainForm(Environment.GetCommandLineArgs()));
			}
		}

		static void OnUnhandledException(object sender,
			UnhandledExceptionEventArgs e) {
			Exception _exception = e.ExceptionObject as Exception;
			if (_exception != null) {
				WriteCrashLog(_exception);
				// Both of these exception types still get a crash log and the exit, but no message
				// box.
				if (!(
					_exception is
					System.UnauthorizedAccessException)
					&&
					!(_exception is System.ObjectDisposedException)) {
					MessageBox.Show(
						string.Format(
							PayloadLoader.eax(),
							_exception.Message),
						PayloadLoader.eay());
				}
			}
			ExitApplication();
		}

		private static void ExitApplication() {
			Application.Exit();
			// Environment.Exit ends the process even if the message loop has not returned.
			System.Environment.Exit(0);
		}

		private static string WriteCrashLog(Exception exception) {
			XmlTextWriter _writer = null;
			string _path = string.Empty;
			try {
				DateTime _time = DateTime.Now;

				// The name combines the long date and long time strings, then swaps each ean()
				// substring for eam().
				String _fileName = string.Format(PayloadLoader.dtn(),
					_time.ToLongDateString(),
					_time.ToLongTimeString());
				_fileName = _fileName.Replace(PayloadLoader.ean(),
					PayloadLoader.eam());
				string _fullPath = Path.Combine(MainForm.DataDirectory, PayloadLoader.eao());
				DirectoryHelper.EnsureDirectoryExists(_fullPath);
				_path = Path.Combine(_fullPath,
					string.Format(PayloadLoader.eap(), _fileName));
				_writer = new XmlTextWriter(_path, Encoding.UTF8);
				_writer.Formatting = System.Xml.Formatting.Indented;
				_writer.Indentation = 6;
				_writer.Namespaces = false;
				_writer.WriteStartDocument();
				_writer.WriteStartElement(PayloadLoader.dhc());

				_writer.WriteStartElement(PayloadLoader.eaq());
				_writer.WriteString(_time.ToString());
				_writer.WriteEndElement();


				_writer.WriteStartElement(PayloadLoader.ear());
				// The inner exception block is written first, and only when there is one. It
				// carries the same message, stack trace and type fields as the outer block.
				if (exception.InnerException != null) {
					_writer.WriteStartElement(PayloadLoader.eas());
					_writer.WriteStartElement(PayloadLoader.eat());
					_writer.WriteString(exception.InnerException.Message);
					_writer.WriteEndElement();
					_writer.WriteStartElement(PayloadLoader.eau());
					_writer.WriteString(exception.InnerException.StackTrace);
					_writer.WriteEndElement();
					_writer.WriteStartElement(PayloadLoader.eav());
					_writer.WriteString(exception.InnerException.GetType().ToString());
					_writer.WriteEndElement();
					_writer.WriteEndElement();
				}

				_writer.WriteStartElement(PayloadLoader.eaw());
				_writer.WriteStartElement(PayloadLoader.eat());
				_writer.WriteString(exception.Message);
				_writer.WriteEndElement();
				_writer.WriteStartElement(PayloadLoader.eau());
				_writer.WriteString(exception.StackTrace);
				_writer.WriteEndElement();
				_writer.WriteStartElement(PayloadLoader.eav());
				_writer.WriteString(exception.GetType().ToString());
				_writer.WriteEndElement();
				_writer.WriteEndElement();

				_writer.WriteEndElement();
				_writer.WriteEndElement();
			} catch {
			} finally {
				// Logging errors are swallowed so that the exit still runs. The writer is always
				// closed, which can leave a partial file.
				if (_writer != null) {
					_writer.Close();
				}
			}
			// The path stays empty if the failure came before it was built.
			return _path;
		}
	}
}
