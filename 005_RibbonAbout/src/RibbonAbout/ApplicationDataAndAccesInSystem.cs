/*
 * Keeps the program's shared and per-user data under the Windows application-data folders, copies
 * seed files there, and widens their access lists. The two directory properties give the folder
 * one level above the versioned folder that WinForms reports, always with a trailing backslash, so
 * callers can append relative names directly. The Create* methods copy a source file only when the
 * target is missing and the source exists, then call SetFileAttributes or SetDirectoryAttributes
 * on the result. Those two add a FullControl allow entry for each account found on the item, and
 * send failures to Logger instead of throwing.
 */
using System;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using System.IO;

namespace RibbonAbout
{
    /// <summary>
    /// Static-only helpers; the ACL methods are also called from Logger after each write to the log
    /// file.
    /// </summary>
    class ApplicationDataAndAccesInSystem
    {

        /// <summary>
        /// Adds a FullControl allow rule for every account already named on the file, so all local
        /// users may write it. Does nothing for a missing file, on Unix (no Windows ACLs) or on Windows
        /// before major version 6. Errors are logged, never thrown.
        /// </summary>
        internal static void SetFileAttributes(string plik)
        {
            try
            {
                if (!File.Exists(plik))
                    return;

                if (Environment.OSVersion.Version.Major < 6 || Environment.OSVersion.Platform == PlatformID.Unix) return;

                FileSecurity tmp = null;
                AuthorizationRuleCollection rules = null;
                try
                {
                    tmp = File.GetAccessControl(plik);

                    if (tmp == null) return;
                    // The arguments (false, true) read only inherited entries and skip explicit
                    // ones, with each identity resolved to an account name; an account named only
                    // in an explicit entry gets no new rule.
                    rules = tmp.GetAccessRules(false, true, Type.GetType("System.Security.Principal.NTAccount"));

                }
                catch (Exception e)
                {
                    // Passing false keeps Logger from calling SetFileAttributes on the log file
                    // again, which would recurse if that file were the one failing here.
                    Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: message:" + e.Message, false);
                    return;
                }

                if (rules == null)
                {
                    return;
                }

                foreach (FileSystemAccessRule rule in rules)
                {
                    String identity = rule.IdentityReference.Value;
                    // Every listed rule gets an allow rule, whether it was an allow or a deny. The
                    // new rule has no inheritance flags, so it applies to this item only.
                    tmp.AddAccessRule(new FileSystemAccessRule(identity, FileSystemRights.FullControl, AccessControlType.Allow));
                }

                // Nothing changes on disk until the edited descriptor is written back. This needs
                // permission to change the ACL; a refusal lands in the outer catch.
                File.SetAccessControl(plik, tmp);
            }
            catch (Exception e)
            {
                Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: message:" + e.Message, false);
                Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: stackTrace:" + e.StackTrace, false);
            }
        }

        /// <summary>
        /// Same steps as SetFileAttributes but for a directory, with no inner catch, so any failure
        /// goes straight to the single catch below. Because the added rules carry no inheritance
        /// flags, files created inside later do not receive them.
        /// </summary>
        internal static void SetDirectoryAttributes(string directory)
        {
            try
            {
                if (!Directory.Exists(directory))
                    return;

                if (Environment.OSVersion.Version.Major < 6 || Environment.OSVersion.Platform == PlatformID.Unix) return;

                DirectorySecurity dSecurity = Directory.GetAccessControl(directory);
                AuthorizationRuleCollection rules = dSecurity.GetAccessRules(false, true, Type.GetType("System.Security.Principal.NTAccount"));


                foreach (FileSystemAccessRule dRule in rules)
                {
                    String x = dRule.IdentityReference.Value;
                    dSecurity.AddAccessRule(new FileSystemAccessRule(x, FileSystemRights.FullControl, AccessControlType.Allow));
                }

                Directory.SetAccessControl(directory, dSecurity);
                return;
            }
            catch (Exception e)
            {
                Logger.WriteError("ApplicationDataAndAccesInSystem.SetDirectoryAttributes: " + e.Message, false);
                Logger.WriteError("ApplicationDataAndAccesInSystem.SetDirectoryAttributes: stackTrace:" + e.StackTrace, false);
            }
        }

        /// <summary>
        /// Application.CommonAppDataPath ends in a version folder, such as &lt;common
        /// data&gt;\&lt;company&gt;\&lt;product&gt;\&lt;version&gt;. Going one level up gives a
        /// folder shared by every version of the program.
        /// </summary>
        internal static string CurrentPublicDataDirectory
        {
            get
            {
                String ret = Path.GetFullPath(Application.CommonAppDataPath + @"\..\");
                // This keeps the trailing separator that lets callers concatenate names without
                // Path.Combine.
                if (!ret.EndsWith(@"\")) ret += @"\";
                return ret;
            }
        }

        /// <summary>
        /// Returns the full path whether or not it had to create it. The name is appended as given,
        /// so it may hold subfolders; CreateDirectory builds all missing levels. Unlike
        /// CreatePublicDataFile, this leaves the ACL unchanged.
        /// </summary>
        internal static string CreatePublicDirectory(string DirectoryName)
        {
            if (!Directory.Exists(CurrentPublicDataDirectory + DirectoryName))
            {
                Directory.CreateDirectory(CurrentPublicDataDirectory + DirectoryName);
                return CurrentPublicDataDirectory + DirectoryName;
            }
            else
                return CurrentPublicDataDirectory + DirectoryName;
        }


        /// <summary>
        /// Copies the files first, then recurses depth-first into each subfolder. File.Copy is
        /// called without overwrite, so a file of the same name already in the destination throws,
        /// and the copy stops partway with no rollback.
        /// </summary>
        public static void CopyFolderRecursively(string sourceFolder, string destFolder)
        {
            if (!Directory.Exists(destFolder))
            {
                Directory.CreateDirectory(destFolder);
            }

            string[] files = Directory.GetFiles(sourceFolder);
            foreach (string file in files)
            {
                string name = Path.GetFileName(file);
                string dest = Path.Combine(destFolder, name);
                File.Copy(file, dest);
            }
            string[] folders = Directory.GetDirectories(sourceFolder);
            foreach (string folder in folders)
            {
                string name = Path.GetFileName(folder);
                string dest = Path.Combine(destFolder, name);
                CopyFolderRecursively(folder, dest);
            }
        }

        /// <summary>
        /// Copies once: an existing destination is never overwritten, and a missing source is
        /// silently skipped. The return value is the base folder, not the file path. For
        /// "data\a.xml" the file lands at base + "data\a.xml", and "data" is created and opened up
        /// only if it was missing.
        /// </summary>
        internal static string CreatePublicDataFile(string sourceFile, string destinationFile)
        {
            // Reads the property once, so every path built below uses the same base.
            String CurrentPublicDataDirectory = ApplicationDataAndAccesInSystem.CurrentPublicDataDirectory;
            if (!File.Exists(CurrentPublicDataDirectory + destinationFile) && (File.Exists(sourceFile)))
            {
                if (!Directory.Exists(Path.GetDirectoryName(CurrentPublicDataDirectory + destinationFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(CurrentPublicDataDirectory + destinationFile));
                    SetDirectoryAttributes(Path.GetDirectoryName(CurrentPublicDataDirectory + destinationFile));
                }
                File.Copy(sourceFile, CurrentPublicDataDirectory + destinationFile);
                SetFileAttributes(CurrentPublicDataDirectory + destinationFile);
            }
            return CurrentPublicDataDirectory;
        }

        internal static string CurrentUserDataDirectory
        {
            get
            {
                // Same shape as the public directory, but based on the per-user, non-roaming
                // LocalUserAppDataPath.
                String ret = Path.GetFullPath(Application.LocalUserAppDataPath + @"\..\");
                if (!ret.EndsWith(@"\")) ret += @"\";
                return ret;
            }
        }

        /// <summary>
        /// Unlike CreatePublicDataFile, this creates no missing subfolder. A destination inside a
        /// folder that does not exist makes File.Copy throw to the caller, since nothing here
        /// catches.
        /// </summary>
        internal static string CreateCurrentUserDataFile(string sourceFile, string destinationFile)
        {
            String CurrentUserDataDirectory = ApplicationDataAndAccesInSystem.CurrentUserDataDirectory;

            if (!File.Exists(CurrentUserDataDirectory + destinationFile) && (File.Exists(sourceFile)))
            {
                File.Copy(sourceFile, CurrentUserDataDirectory + destinationFile);
                SetFileAttributes(CurrentUserDataDirectory + destinationFile);
            }
            return CurrentUserDataDirectory;
        }


        /// <summary>
        /// Rejects null or empty paths and anything under Program Files or the System folder. The
        /// test is a case-sensitive string prefix, so differently cased spellings pass, and any
        /// path that merely begins with those characters fails.
        /// </summary>
        internal static bool CanUseThisDirectoryToSaveUserProjectFile(String userDirectory)
        {
            if (string.IsNullOrEmpty(userDirectory))
                return false;

            String directory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            if (userDirectory.StartsWith(directory))
                return false;

            directory = Environment.GetFolderPath(Environment.SpecialFolder.System);
            if (userDirectory.StartsWith(directory))
                return false;

            return true;
        }


    }
}
