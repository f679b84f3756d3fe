/*
 * Runs during setup to widen folder permissions and install a USB driver. It grants the built-in
 * Users group full control on the install folder and three of its subfolders. It then reads the
 * operating system caption and runs the matching driver-installer executable, waiting for it to
 * finish. Every step reads its path from the installer context parameter "folder". Each step sits
 * in its own try block with an empty catch, so a failing step is skipped and the later ones still
 * run before base.Install.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Forms;

namespace Ixdalin.Exact.Li
{
    /// <summary>
    /// RunInstaller(true) lets installer tooling, such as InstallUtil or a setup project's custom
    /// action, find and run this class.
    /// </summary>
    [RunInstaller(true)]
    public class InstallerEol : Installer
    {
        /// <summary>
        /// Created by InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components = null;
        public InstallerEol()
        {
            this.InitializeComponent();
        }

        [SecurityPermissionAttribute(SecurityAction.Demand)]
        public override void Install(IDictionary stateSaver)
        {
            // The setup supplies this parameter, and the driver branches read it again. If it is
            // null, the DirectoryInfo constructor below throws ArgumentNullException and the catch
            // swallows it.
            string folder = this.Context.Parameters["folder"];

            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(folder);
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                // The ACL is read, changed and written back, so existing entries are kept.
                // ContainerInherit|ObjectInherit with NoPropagateInherit applies the rule to the
                // folder's direct children but not to deeper levels.
                dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                dInfo.SetAccessControl(dSecurity);
            }
            catch
            {
            }

            // The parent's non-propagating rule does not reach items inside this subfolder, so the
            // grant is repeated here. If the subfolder does not exist, GetAccessControl throws and
            // only this grant is skipped.
            string folder1 = folder + "\\ExtractValidationFiles";
            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(folder1);
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                dInfo.SetAccessControl(dSecurity);
            }
            catch
            {

            }
            
            string folder2 = folder + "\\ExtractMCUValidationFiles";
            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(folder2);
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                dInfo.SetAccessControl(dSecurity);
            }
            catch
            {

            }

           
            string folder3 = folder + "\\SingleFirmwareUpdateFile";
            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(folder3);
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                dInfo.SetAccessControl(dSecurity);
            }
            catch
            {

            }

            // Install Driver
            try
            {
                string driverLocation = @"C:\WINDOWS\System32\DriverStore\FileRepository\sttube.inf_amd64_a8b237bfe1fbdc78\sttube.inf";

                // The WMI query returns the OS caption. If it returns no rows, the caption becomes
                // "Unknown", which falls through to the warning dialog.
                ManagementObjectSearcher myOperatingSystemObject = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem");

                object caption = myOperatingSystemObject.Get().Cast<ManagementObject>().Select(x => x.GetPropertyValue("Caption")).FirstOrDefault();
                string OSName = caption != null ? caption.ToString() : "Unknown";

                // Branches match by substring on the caption and are tested in order, so the first
                // matching version wins.
                if (OSName.Contains("Windows 10"))
                {
                    String dpinstPath = this.Context.Parameters["folder"];
                    String path1 = dpinstPath + "\\Driver\\Win10\\dpinst_amd64.exe";
                    Process process = new Process();
                    process.StartInfo.FileName = path1;
                    process.StartInfo.WorkingDirectory = (dpinstPath + "\\Driver\\Win10");
                    process.Start();
                    // WaitForExit blocks the setup until the driver installer closes, so
                    // base.Install runs only after the driver step is done.
                    process.WaitForExit();
                }

                else if (OSName.Contains("Windows 7"))
                {
                    String dpinstPath = this.Context.Parameters["folder"];
                    String path1 = dpinstPath + "\\Driver\\Win7\\x64\\dpinst_amd64.exe";
                    Process process = new Process();
                    process.StartInfo.FileName = path1;
                    process.StartInfo.WorkingDirectory = (dpinstPath + "\\Driver\\Win7");
                    process.Start();
                    process.WaitForExit();
                }

                else if (OSName.Contains("Windows 8") && !OSName.Contains("Windows 8.1"))
                {
                    String dpinstPath = this.Context.Parameters["folder"];
                    String path1 = dpinstPath + "\\Driver\\Win8\\x64\\dpinst_amd64.exe";
                    Process process = new Process();
                    process.StartInfo.FileName = path1;
                    process.StartInfo.WorkingDirectory = (dpinstPath + "\\Driver\\Win8");
                    process.Start();
                    process.WaitForExit();
                }

                else if (OSName.Contains("Windows 8.1"))
                {
                    String dpinstPath = this.Context.Parameters["folder"];
                    String path1 = dpinstPath + "\\Driver\\Win8.1\\x64\\dpinst_amd64.exe";
                    Process process = new Process();
                    process.StartInfo.FileName = path1;
                    process.StartInfo.WorkingDirectory = (dpinstPath + "\\Driver\\Win8.1");
                    process.Start();
                    process.WaitForExit();
                    
                }
            
                else
                {
                    // Reached for any caption that matches none of the four versions, including
                    // "Unknown". Setup still continues after the dialog closes.
                    MessageBox.Show("Firmware Update will not work because of unavailability of update driver. Please do not try to Update Firmware ");
                }

                                               
            }     

            catch 
            {
            }

            // Called after the custom steps so the base installer's own processing runs last.
            base.Install(stateSaver);
        }

        /// <summary>
        /// Releases the component container before the base installer disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
