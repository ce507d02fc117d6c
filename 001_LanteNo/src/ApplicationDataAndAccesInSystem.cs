/*
 * Resolves the shared and per-user data folders from the WinForms application data paths, seeds
 * them with default files copied from a source location, and grants the authenticated-users group
 * Modify rights on files and folders it creates, so any signed-in account can later write them.
 * CreatePublicDataFile creates a missing target folder, copies the file, then calls
 * SetDirectoryAttributes and SetFileAttributes; CreateCurrentUserDataFile only copies and sets
 * file rights. Both rights helpers return quietly for a missing path, a Windows major version
 * below 6 or Unix, and log failures instead of throwing.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

internal class ApplicationDataAndAccesInSystem
{
    /// <summary>
    /// Zmienia settings pliku tak aby nie bylo problemow z zapisem wszedzie
    /// </summary>
    /// <param name="plik">Plik do ustawien</param>
    /// <remarks>np. uzywane w Settings.cs</remarks>
    internal static void SetFileAttributes(string plik)
    {
        // Any exception from adding the rule or writing the ACL back lands here and is only
        // logged, so callers carry on even when the rights were not changed.
        try
        {
            if (!File.Exists(plik))
                return;
            // Windows ACLs are not applied on Unix or on Windows versions whose major number is
            // below 6; the file keeps its current rights.
            if (Environment.OSVersion.Version.Major < 6 || Environment.OSVersion.Platform == PlatformID.Unix)
                return;

            FileSecurity fileSecurity = null;
            AuthorizationRuleCollection arc = null;
            SecurityIdentifier usersSid = null;
            // Reading the ACL has its own try, so a failure here logs only the message and returns
            // before any rule is built.
            try
            {
                fileSecurity = File.GetAccessControl(plik);
                if (fileSecurity == null)
                    return;

                // Asks for explicit and inherited rules, with identities given as SIDs.
                arc = fileSecurity.GetAccessRules(true, true, typeof(SecurityIdentifier));
                // AuthenticatedUserSid is a well-known SID that needs no domain SID, hence the
                // null argument.
                usersSid = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
            }
            catch (Exception msg2)
            {
                Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: message:" + msg2.Message, false);
                return;
            }
            if (arc == null)
            {
                return;
            }
            // No inheritance flags are given, so the Modify rule covers only this one file.
            fileSecurity.AddAccessRule(new FileSystemAccessRule(
                usersSid,
                FileSystemRights.Modify,
                AccessControlType.Allow));

            // The rule added above exists only in memory until it is written back here.
            File.SetAccessControl(plik, fileSecurity);

        }
        catch (Exception ex)
        {
            Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: message:" + ex.Message, false);
            Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: stackTrace:" + ex.StackTrace, false);
        }
    }

    internal static void SetDirectoryAttributes(string directory)
    {
        try
        {
            if (!Directory.Exists(directory))
                return;
            if (Environment.OSVersion.Version.Major < 6 || Environment.OSVersion.Platform == PlatformID.Unix)
                return;

            // Unlike the file variant, a failure reading the ACL goes straight to the outer catch,
            // which also logs the stack trace.
            DirectorySecurity dirSecurity = Directory.GetAccessControl(directory);
            SecurityIdentifier usersSid = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);

            // ContainerInherit and ObjectInherit with PropagationFlags.None make the rule apply to
            // the folder, its subfolders and its files, including files copied in later.
            dirSecurity.AddAccessRule(new FileSystemAccessRule(
                usersSid,
                FileSystemRights.Modify,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None,
                AccessControlType.Allow));

            Directory.SetAccessControl(directory, dirSecurity);
        }
        catch (Exception ex)
        {
            Logger.WriteError("ApplicationDataAndAccesInSystem.SetDirectoryAttributes: " + ex.Message, false);
            Logger.WriteError("ApplicationDataAndAccesInSystem.SetDirectoryAttributes: stackTrace:" + ex.StackTrace, false);
        }
    }


    /// <summary>
    /// Folder z danymi wszystkich użytkowników
    /// </summary>
    internal static string CurrentPublicDataDirectory
    {
        get
        {
            string obecnaLokalizacjaPlikow = Path.GetFullPath(Path.Combine(Application.CommonAppDataPath, ".."));
            // The trailing separator lets callers append a relative name with plain string
            // concatenation.
            if (!obecnaLokalizacjaPlikow.EndsWith(Path.DirectorySeparatorChar.ToString()))
                obecnaLokalizacjaPlikow += Path.DirectorySeparatorChar;

            return obecnaLokalizacjaPlikow;
        }
    }

    internal static string CreatePublicDirectory(string DirectoryName)
    {
        string result;
        // DirectoryName is appended to the base path, so it must be relative; it may hold nested
        // folders, which CreateDirectory builds in one call. Both branches return the same full
        // path, and no rights are changed here.
        if (!Directory.Exists(CurrentPublicDataDirectory + DirectoryName))
        {
            Directory.CreateDirectory(CurrentPublicDataDirectory + DirectoryName);
            result = CurrentPublicDataDirectory + DirectoryName;
        }
        else
        {
            result = CurrentPublicDataDirectory + DirectoryName;
        }
        return result;
    }

    /// <summary>
    /// Używane przy wczytywaniu domyślnych szablonówich
    /// </summary>
    /// <param name="sourceFolder"></param>
    /// <param name="destFolder"></param>
    public static void CopyFolderRecursively(string sourceFolder, string destFolder)
    {
        // File.Copy is called without overwrite, so a file already present in destFolder throws
        // and stops the copy part way through.
        if (!Directory.Exists(destFolder))
            Directory.CreateDirectory(destFolder);

        string[] files = Directory.GetFiles(sourceFolder);
        foreach (string file in files)
        {
            string name = Path.GetFileName(file);
            string dest = Path.Combine(destFolder, name);
            File.Copy(file, dest);
        }

        // Each subfolder is recreated under destFolder with the same name and copied the same way.
        string[] folders = Directory.GetDirectories(sourceFolder);
        foreach (string folder in folders)
        {
            string name = Path.GetFileName(folder);
            string dest = Path.Combine(destFolder, name);
            CopyFolderRecursively(folder, dest);
        }
    }

    /// <summary>
    /// Wstawia defaultowy plik do lokalizacji publicznego pliku
    /// </summary>
    /// <param name="sourceFile">Źryodłowy plik domyślny</param>
    /// <param name="destinationFile">nazwa pliku do zapisu</param>
    /// <returns></returns>
    internal static string CreatePublicDataFile(string sourceFile, string destinationFile)
    {
        // The base folder is returned, not the file path; callers append destinationFile
        // themselves.
        string path = CurrentPublicDataDirectory;

        // Copies only when the target is missing and the source exists, so an existing file is
        // never overwritten and a missing source is silently skipped. destinationFile may contain
        // subfolders, e.g. Templates\a.xml.
        if (!File.Exists(path + destinationFile) && File.Exists(sourceFile))
        {
            if (!Directory.Exists(Path.GetDirectoryName(path + destinationFile)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path + destinationFile));
                // Rights are granted only on a folder this call created; a folder that already
                // existed keeps its ACL.
                SetDirectoryAttributes(Path.GetDirectoryName(path + destinationFile));
            }
            File.Copy(sourceFile, path + destinationFile);
            SetFileAttributes(path + destinationFile);
        }

        return path;
    }


    /// <summary>
    /// Folder z danymi prywatnymi dla użytkownika
    /// </summary>
    internal static string CurrentUserDataDirectory
    {
        get
        {
            // Same one-level-up rule as the shared folder, based on the local per-user path.
            string obecnaLokalizacjaPlikow = Path.GetFullPath(Path.Combine(Application.LocalUserAppDataPath, ".."));
            if (!obecnaLokalizacjaPlikow.EndsWith(Path.DirectorySeparatorChar.ToString()))
                obecnaLokalizacjaPlikow += Path.DirectorySeparatorChar;

            return obecnaLokalizacjaPlikow;
        }
    }

    /// <summary>
    /// Wstawia defaultowy plik do lokalizacji prywatnego pliku
    /// </summary>
    /// <param name="sourceFile">Źryodłowy plik domyślny</param>
    /// <param name="destinationFile">nazwa pliku do zapisu</param>
    /// <returns></returns>
    internal static string CreateCurrentUserDataFile(string sourceFile, string destinationFile)
    {
        string path = CurrentUserDataDirectory;

        // No folder is created here, so destinationFile must point into a folder that already
        // exists.
        if (!File.Exists(path + destinationFile) && File.Exists(sourceFile))
        {
            File.Copy(sourceFile, path + destinationFile);
            SetFileAttributes(path + destinationFile);
        }

        return path;
    }


    /// <summary>
    /// Returns false for null or empty paths and for paths that start with the Program Files or
    /// system folder path; the check is a plain string prefix match.
    /// </summary>
    internal static bool CanUseThisDirectoryToSaveUserProjectFile(string userDirectory)
    {
        if (string.IsNullOrEmpty(userDirectory))
            return false;

        string folder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        if (userDirectory.StartsWith(folder)) //nie mogę pisać w program Files
            return false;

        folder = Environment.GetFolderPath(Environment.SpecialFolder.System);
        if (userDirectory.StartsWith(folder)) //nie mogę pisać system32
            return false;

        return true;
    }
}
