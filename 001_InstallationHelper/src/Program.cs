/*
 * Command-line helper for an installer that either runs a driver installer or prepares a shared
 * data folder, chosen by the first argument. With "/d" it opens a best-effort log file, runs the
 * x64 or x86 installer from a "driver" subfolder, then reads its exit code and reports the outcome
 * to the log and in message boxes. With "/p" it creates a folder under the common application data
 * directory and grants the local Users group read, write and delete rights on it. Any other
 * argument, or none, does nothing.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Windows.Forms;
using System.Drawing;

namespace InstallationHelper
{
    class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        /// <param name="args">The args passed into this program.</param>
        static void Main(string[] args)
        {
            if( args.Length > 0 )
            {
                // Arguments are compared exactly and case-sensitively, so "/D" or "-d" fall
                // through and the program exits silently.
                if( args[ 0 ] == "/d" )
                {
                    // The outer try catches whatever the inner catch rethrows, so the failure
                    // dialog is shown only after the using block has disposed the writer and the
                    // log has been flushed to disk.
                    try
                    {
                        // The writer may be null if the log could not be created; using accepts
                        // null, and WriteToLog skips null writers, so the install still runs
                        // without a log.
                        using( StreamWriter writer = CreateLogFileWriter() )
                        {
                            try
                            {
                                WriteToLog( writer, DateTime.Now.ToString() );

                                string baseDirPath = System.Environment.CurrentDirectory;
                                // An optional second argument overrides the working directory as
                                // the folder that holds the "driver" subfolder.
                                if( args.Length > 1 )
                                {
                                    baseDirPath = args[ 1 ];
                                }
                                WriteToLog( writer, "BaseDir=" + baseDirPath );

                                Process process = new Process();
                                process.StartInfo.CreateNoWindow = true;

                                WriteToLog( writer, "64bitOS=" + Is64BitOS.ToString() );
                                if( Is64BitOS )
                                {
                                    process.StartInfo.FileName = Path.Combine( baseDirPath, "driver\\dpinstx64.exe" );
                                }
                                else
                                {
                                    process.StartInfo.FileName = Path.Combine( baseDirPath, "driver\\dpinstx86.exe" );
                                }

                                if( !process.Start() )
                                {
                                    WriteToLog( writer, "Unable to start " + process.StartInfo.FileName );
                                    
                                    ShowDriverInstallFailedDialog( "Unable to start " + process.StartInfo.FileName );
                                }
                                else
                                {
                                    // Waits at most 30 seconds. On timeout the installer is left
                                    // running and only the log records it; no dialog is shown.
                                    if( process.WaitForExit( 30000 ) )
                                    {
                                        // See http://msdn.microsoft.com/en-us/library/windows/hardware/ff561450(v=vs.85).aspx for what these error codes mean.
                                        int exitCode = process.ExitCode;
                                        // A negative exit code means the top bit is set. For
                                        // example, 0x80000000 read as an int is -2147483648 and
                                        // takes this branch.
                                        if( exitCode < 0 )
                                        {
                                            string message = string.Format( "The driver package failed to install ({0}).", exitCode );
                                            
                                            WriteToLog( writer, "FatalError=" + message ); 
                                    
                                            ShowDriverInstallFailedDialog( message );
                                        }
                                        else
                                        {
                                            // With a non-negative code, bit 0x40000000 signals
                                            // that a restart is needed. For example, 0x40000001
                                            // sets that bit and shows the restart message, while
                                            // 0x00000001 is only logged.
                                            if( ( exitCode & 0x40000000 ) == 0x40000000 )
                                            {
                                                string message = "FTDI driver installation succeeded.";
                                                message += System.Environment.NewLine;
                                                message += System.Environment.NewLine;
                                                message += "A restart is required to complete the installation.";
                                                WriteToLog( writer, "Success=" + message );
                                                MessageBox.Show( message, "Driver Install Succeeded" );
                                            }
                                            else
                                            {
                                                WriteToLog( writer, "Success=" + exitCode.ToString() );
                                            }
                                        }
                                    }
                                    else
                                    {
                                        WriteToLog( writer, "Timeout waiting for process to exit." );
                                    }
                                }
                            }
                            catch( Exception e1 )
                            {
                                WriteToLog( writer, "FatalException=" + e1.Message );
                                // Rethrowing after logging lets the outer handler show the dialog
                                // once the writer has been closed.
                                throw;
                            }
                        }
                    }
                    catch( Exception e2 )
                    {
                        ShowDriverInstallFailedDialog( e2.Message );
                    }
                }
                else if( args[ 0 ] == "/p" )
                {
                    // Create a special folder that will be writable by Users for app event logging
                    try
                    {
                        // Without a folder name, "/p" does nothing. Any failure while creating the
                        // folder or setting its permissions is swallowed, so this step never
                        // reports an error.
                        if( args.Length > 1 )
                        {
                            string folderName = args[ 1 ];
                            CreateFolderAndGiveEveryoneReadWriteAccess( System.IO.Path.Combine( System.Environment.GetFolderPath( System.Environment.SpecialFolder.CommonApplicationData ), folderName ) );
                        }
                    }
                    catch
                    {
                        // do nothing
                    }
                }
            }
        }

        /// <summary>
        /// Creates a folder with read/write permissions for Users.
        /// </summary>
        /// <param name="folderPath">Folder to create.</param>
        private static void CreateFolderAndGiveEveryoneReadWriteAccess( string folderPath )
        {
            // Takes an existing folder as it is and still adds the rule. Calling this again for
            // the same folder adds the same rights again rather than failing.
            DirectoryInfo info = new DirectoryInfo( folderPath );
            if( !info.Exists )
            {
                info.Create();
            }

            DirectorySecurity security = info.GetAccessControl();
            // The rights cover reading, writing, appending, attributes, deleting and reading
            // permissions, but not execute or changing permissions. The inheritance flags pass the
            // rule to every subfolder and file created inside.
            security.AddAccessRule( new FileSystemAccessRule( "Users",
                                                              FileSystemRights.ReadData | FileSystemRights.WriteData | FileSystemRights.AppendData | FileSystemRights.ReadExtendedAttributes | FileSystemRights.WriteExtendedAttributes | FileSystemRights.ReadAttributes | FileSystemRights.WriteAttributes | FileSystemRights.Delete | FileSystemRights.ReadPermissions,
                                                              InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                                                              PropagationFlags.None,
                                                              AccessControlType.Allow ) );
            // The rule added above only takes effect on disk once the security object is written
            // back here.
            info.SetAccessControl( security );
        }

        /// <summary>
        /// Creates a log file where driver setup events will be logged.
        /// </summary>
        /// <returns>StreamWriter for the newly created log file.</returns>
        private static StreamWriter CreateLogFileWriter()
        {
            // Stays null if any step below throws, and callers treat null as "no logging".
            StreamWriter writer = null;

            try
            {
                string folderPath = System.IO.Path.Combine( System.Environment.GetFolderPath( System.Environment.SpecialFolder.CommonApplicationData ), "WelmeBex" );
                if( !Directory.Exists( folderPath ) )
                {
                    Directory.CreateDirectory( folderPath );
                }
                // File.Create truncates any earlier log, so each run keeps only its own entries.
                writer = new StreamWriter( System.IO.File.Create( System.IO.Path.Combine( folderPath, "WelmeBexDriverInstallLog.txt" ) ) );
            }
            catch
            {
                // do nothing
            }

            return writer;
        }

        /// <summary>
        /// Writes the <paramref name="message"/> to the specified <paramref name="writer"/>.
        /// </summary>
        /// <param name="writer">StreamWriter to write to.</param>
        /// <param name="message">Message to write.</param>
        private static void WriteToLog( StreamWriter writer, string message )
        {
            if( writer != null )
            {
                writer.WriteLine( message );
            }
        }

        /// <summary>
        /// Shows the dialog that informs the user the driver install failed.
        /// </summary>
        /// <param name="errorMessage"></param>
        private static void ShowDriverInstallFailedDialog( string errorMessage )
        {
            // The first format argument appears twice, leaving a blank line between the fixed
            // heading and the error text.
            MessageBox.Show( string.Format( "FTDI driver installation failed.{0}{0}{1}", System.Environment.NewLine, errorMessage ), "Driver Install Failed" );
        }

        /// <summary>
        /// Gets whether running on a 64-bit OS.
        /// </summary>
        private static bool Is64BitOS
        {
            // Asks the OS itself, so a 32-bit process on 64-bit Windows still picks the x64 installer.
            get { return System.Environment.Is64BitOperatingSystem; }
        }
    }
}
