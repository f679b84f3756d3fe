/*
 * Runs as a setup custom action. On install, it gives the built-in Users group full control over
 * the chosen install folder and three of its subfolders, then picks a driver installer by the
 * operating system caption and runs it to completion. On uninstall, it removes per-user data
 * folders under local application data. Each step sits in its own try block with an empty catch,
 * so a failing step is skipped silently and the later steps and the base call still run. Install
 * takes the target directory only from the "folder" context parameter, which the setup must pass
 * in.
 */
using System;
using System.Linq;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ComponentModel;
using System.Configuration.Install;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Management;

namespace CustomInstaller
{
    /// <summary>
    /// RunInstaller(true) lets the installer host and setup custom actions find and create this
    /// class by reflection.
    /// </summary>
    [RunInstaller(true)]
    public class CustomInstaller : Installer
    {
        /// <summary>
        /// Created in InitializeComponent and released in Dispose; the shown code never adds
        /// anything to it.
        /// </summary>
        private IContainer components;

        #region Installer
        public CustomInstaller()
        {
            InitializeComponent();
        }

        // Method is used for uninstallation. 
        [System.Security.Permissions.SecurityPermission(
        System.Security.Permissions.SecurityAction.Demand)]
        public override void Uninstall(IDictionary savedState)
        {
            // Cleanup errors, such as a locked file inside one of the folders, are swallowed, so
            // base.Uninstall still runs and product removal is not blocked.
            try
            {
                // Base directory path
                string directoryToDelete = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IXDALIN");
                // Check if the directory exists
                if (Directory.Exists(directoryToDelete))
                {
                    // Find all directories matching the pattern
                    string[] directories = Directory.GetDirectories(directoryToDelete, "ApplicationMain.*");

                    // Only folders named ApplicationMain.* directly under IXDALIN are removed;
                    // IXDALIN itself and any other content stay. The path is resolved for the
                    // account that runs the uninstall.
                    foreach (var dir in directories)
                    {
                        // Permanently delete each directory and its contents
                        Directory.Delete(dir, true); // true = recursive deletion
                    }
                }
            }
            catch
            {

            }

            base.Uninstall(savedState);
        }

        // Method is used for installation.
        [System.Security.Permissions.SecurityPermission(
         System.Security.Permissions.SecurityAction.Demand)]
        public override void Install(IDictionary stateSaver)
        {
            try
            {
                // A missing "folder" parameter gives null, which makes the DirectoryInfo
                // constructor throw; the catch swallows that and the permissions stay unchanged.
                string installationPath = Context.Parameters["folder"];
                DirectoryInfo directoryInfo = new DirectoryInfo(installationPath);
                DirectorySecurity acl = directoryInfo.GetAccessControl();
                // ContainerInherit and ObjectInherit make the rule reach files and subfolders.
                // NoPropagateInherit limits it to direct children, so deeper levels do not inherit
                // it. The null domain SID is accepted because BuiltinUsersSid is a built-in,
                // domain-independent SID.
                acl.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                directoryInfo.SetAccessControl(acl);
            }
            catch
            {

            }
            try
            {
                // The same rule applied to the ExtractValidationFiles subfolder; its own try block
                // means a missing subfolder does not stop the following steps.
                string validationInstallationPath = Context.Parameters["folder"] + @"\ExtractValidationFiles";
                DirectoryInfo directoryInfo = new DirectoryInfo(validationInstallationPath);
                DirectorySecurity acl = directoryInfo.GetAccessControl();
                acl.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                directoryInfo.SetAccessControl(acl);
            }
            catch
            {

            }
            try
            {
                // Same grant for the ExtractMCUValidationFiles subfolder, with the same
                // independent failure handling.
                string validationMCUInstallationPath = Context.Parameters["folder"] + @"\ExtractMCUValidationFiles";
                DirectoryInfo directoryInfo = new DirectoryInfo(validationMCUInstallationPath);
                DirectorySecurity acl = directoryInfo.GetAccessControl();
                acl.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                directoryInfo.SetAccessControl(acl);
            }
            catch
            {

            }
            try
            {
                // Same grant for the SingleFirmwareUpdateFile subfolder.
                string firmwareInstallationPath = Context.Parameters["folder"] + @"\SingleFirmwareUpdateFile";
                DirectoryInfo directoryInfo = new DirectoryInfo(firmwareInstallationPath);
                DirectorySecurity acl = directoryInfo.GetAccessControl();
                acl.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                directoryInfo.SetAccessControl(acl);
            }
            catch
            {

            }
            try
            {
                string uninstallExePath = @"C:\WINDOWS\System32\DriverStore\FileRepository\sttube.inf_amd64_a8b237bfe1fbdc78\sttube.inf";

                // Reads Caption from the first Win32_OperatingSystem instance through WMI, for
                // example "Microsoft Windows 10 Pro". If there is none, it becomes "Unknown",
                // which falls through to the warning branch.
                string osVersion = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem")
                    .Get()
                    .Cast<ManagementObject>()
                    .Select(x => x.GetPropertyValue("Caption"))
                    .FirstOrDefault()?.ToString() ?? "Unknown";
                // Windows 10 and 11 captions share the Win10 driver package.
                if (osVersion.Contains("Windows 10") || osVersion.Contains("Windows 11"))
                {
                    // Locate the driver installer in the installation folder
                    string installPath = Context.Parameters["folder"];
                    string exePath = installPath + @"\Driver\Win10\dpinst_amd64.exe";
                    Process process = new Process();
                    process.StartInfo.FileName = exePath;
                    process.StartInfo.WorkingDirectory = installPath + @"\Driver\Win10";
                    // WaitForExit blocks setup until the driver installer closes, so base.Install
                    // runs only afterwards. If the exe is missing, Start throws and the catch
                    // skips the rest of the driver step.
                    process.Start();
                    process.WaitForExit();
                }
                else if (osVersion.Contains("Windows 7"))
                {
                    // Locate the driver installer in the installation folder
                    string installPath = Context.Parameters["folder"];
                    string exePath = installPath + @"\Driver\Win7\x64\dpinst_amd64.exe";
                    Process process = new Process();
                    process.StartInfo.FileName = exePath;
                    process.StartInfo.WorkingDirectory = installPath + @"\Driver\Win7";
                    process.Start();
                    process.WaitForExit();
                }
                else if (osVersion.Contains("Windows 8") && !osVersion.Contains("Windows 8.1"))
                {
                    // Locate the driver installer in the installation folder
                    string installPath = Context.Parameters["folder"];
                    // A Windows 8.1 caption also contains "Windows 8", so the condition above
                    // excludes it. For example, "Microsoft Windows 8.1 Pro" fails that test and
                    // matches the next branch.
                    string exePath = installPath + @"\Driver\Win8\x64\dpinst_amd64.exe"; ;
                    Process process = new Process();
                    process.StartInfo.FileName = exePath;
                    process.StartInfo.WorkingDirectory = installPath + @"\Driver\Win8";
                    process.Start();
                    process.WaitForExit();
                }
                else if (osVersion.Contains("Windows 8.1"))
                {
                    // Locate the driver installer in the installation folder
                    string installPath = Context.Parameters["folder"];
                    string exePath = installPath + @"\Driver\Win8.1\x64\dpinst_amd64.exe";
                    Process process = new Process();
                    process.StartInfo.FileName = exePath;
                    process.StartInfo.WorkingDirectory = installPath + @"\Driver\Win8.1";
                    process.Start();
                    process.WaitForExit();
                }
                else
                {
                    // Any other caption, such as a server edition or "Unknown", gets no driver
                    // installed; this only warns, and setup carries on.
                    MessageBox.Show("Firmware Update will not work because of unavailability of update driver. Please do not try to Update Firmware ");
                }
            }
            catch
            {

            }
            // Always reached, because every earlier step catches its own errors.
            base.Install(stateSaver);
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose (disposing true), not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
        #endregion
    }
}
