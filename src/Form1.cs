/*
 * Runs a settings window that reads and writes a group of DWORD policy values under the Phone
 * policy key in HKLM and HKCU, and edits each profile's config.xml under %APPDATA% to switch off
 * promo and tip content. The constructor picks the UI culture, starts a background update check
 * and then checks for admin or elevated rights, offering to restart elevated or to quit. On load,
 * CheckSettings ticks every checkbox whose value reads "1" in either hive, and LoadAdsStatus sets
 * the ad label and button. Each checkbox handler writes 1 or 0 to HKLM only. btnDisableAds_Click
 * rewrites the profile files and then calls LoadAdsStatus again. All user-facing texts come from
 * one shared ResourceManager, looked up with cult_system.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;

namespace FreeSky
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Background thread that runs CheckForUpdate. It is created and started in the constructor
        /// and is not touched again.
        /// </summary>
        Thread UpdateCheck;
        /// <summary>
        /// Helper used only by CheckSettings for the policy reads. The form's own writes go
        /// straight through Registry.SetValue.
        /// </summary>
        RegEdit reg = new RegEdit();
        /// <summary>
        /// Shared lookup for every localised label, message and help text. The resources are read
        /// from this assembly under the given base name, always with cult_system as the culture.
        /// </summary>
        public static ResourceManager resMan = new ResourceManager("FreeSky.Languages.Strings", Assembly.GetExecutingAssembly());
        public static CultureInfo cult_german = new CultureInfo("de");
        public static CultureInfo cult_english = new CultureInfo("en");
        public static CultureInfo cult_neutral = CultureInfo.InvariantCulture;
        /// <summary>
        /// Captured once, when the type is first used, from the culture of whichever thread touches
        /// Form1 first. The constructor may replace it, and because the field is static the
        /// replacement holds for the rest of the process.
        /// </summary>
        public static CultureInfo cult_system = System.Threading.Thread.CurrentThread.CurrentCulture;

        /// <summary>
        /// Result of the latest LoadAdsStatus scan. Each scan resets it to true before looking at
        /// the profiles, so the initial value here is overwritten before it is read.
        /// </summary>
        bool adsDisabled = true;

        public Form1()
        {
            InitializeComponent();

            // Only German and English texts are expected, so any other language falls back to
            // English. Example: "fr-FR" gives "fr", which matches neither, so English is used.
            // "de-AT" gives "de" and is kept as is; the ResourceManager then falls back from de-AT
            // to its parent culture "de".
            if (cult_system.TwoLetterISOLanguageName != cult_german.TwoLetterISOLanguageName && cult_system.TwoLetterISOLanguageName != cult_english.TwoLetterISOLanguageName)
            {
                cult_system = cult_english;
            }

            // The check runs on its own thread, so network waits do not hold up the form, and in
            // the background, so it ends with the program. It is started before CheckRights, so it
            // is already running if CheckRights ends or restarts the process.
            UpdateCheck = new Thread(CheckForUpdate);
            UpdateCheck.IsBackground = true;
            UpdateCheck.Start();

            CheckRights();
        }

        /// <summary>
        /// The three status-strip link handlers hand a fixed address to Process.Start, which opens
        /// it with the shell's default handler.
        /// </summary>
        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
            Process.Start("http://facebook.com/exampledev");
        }

        private void toolStripStatusLabel3_Click(object sender, EventArgs e)
        {
            Process.Start("http://devsite.example");
        }

        private void toolStripStatusLabel4_Click(object sender, EventArgs e)
        {
            Process.Start("http://gplus.to/exampledev");
        }

        public static string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        private static string AssemblyTitle
        {
            get
            {
                // The attribute is read without inheritance. The title is used only when the
                // attribute is present and its text is not empty.
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // Fallback: CodeBase is a file URI to the assembly, and only its bare file name is
                // kept. For example, ".../App.exe" yields "App".
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        /// <summary>
        /// Runs after the constructor, so by this point CheckRights has either returned or ended
        /// the process. The policy state must be loaded before the ad status; both only fill in
        /// controls.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            Text = AssemblyTitle + " " + AssemblyVersion;

            // Nachsehen was in den Key-Policies steht
            CheckSettings();
            // Ads ausgeschalten?
            LoadAdsStatus();
        }

        /// <summary>
        /// For each of the ten policy values, reads HKLM and HKCU and ticks the matching box when
        /// either hive holds "1". A box is never unticked here, so it only moves from its designer
        /// state to checked. Every read sits in one try, so a failure stops the remaining reads,
        /// and the boxes already ticked stay ticked.
        /// </summary>
        public void CheckSettings()
        {
            try
            {
                // Both hives are read with the same value name. Only a result that compares equal
                // to the string "1" counts; any other result, including 0, leaves the box alone.
                string localResult = reg.readRegistryKeyMultiPlatform(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableFileTransfer", @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", Registry.LocalMachine, null, null);
                string userResult = reg.readRegistryKeyMultiPlatform(@"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", "DisableFileTransfer", @"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", Registry.CurrentUser, null, null);

                // Example: HKLM returns "0" and HKCU returns "1", so the box is ticked. Setting
                // Checked raises cbFileTransfer_CheckedChanged, which then writes 1 into the HKLM
                // value as well. The same chain applies to every block below.
                if(localResult == "1" || userResult == "1")
                {
                    cbFileTransfer.Checked = true;
                }

                #region ContactImport

                localResult = reg.readRegistryKeyMultiPlatform(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableContactImport", @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", Registry.LocalMachine, null, null);
                userResult = reg.readRegistryKeyMultiPlatform(@"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", "DisableContactImport", @"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", Registry.CurrentUser, null, null);

                if (localResult == "1" || userResult == "1")
                {
                    cbDisableContactImport.Checked = true;
                }
                #endregion

                #region Personalization
                localResult = reg.readRegistryKeyMultiPlatform(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisablePersonalise", @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", Registry.LocalMachine, null, null);
                userResult = reg.readRegistryKeyMultiPlatform(@"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", "DisablePersonalise", @"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", Registry.CurrentUser, null, null);

                if (localResult == "1" || userResult == "1")
                {
                    cbDisablePersonalization.Checked = true;
                }
                #endregion

                #region UpdateCheck

                localResult = reg.readRegistryKeyMultiPlatform(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableVersionCheck", @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", Registry.LocalMachine, null, null);
                userResult = reg.readRegistryKeyMultiPlatform(@"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", "DisableVersionCheck", @"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", Registry.CurrentUser, null, null);
                if (localResult == "1" || userResult == "1")
                {
                    cbDisableUpdateCheck.Checked = true;
                }
                #endregion

                #region Language
                localResult = reg.readRegistryKeyMultiPlatform(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableLanguageEdit", @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", Registry.LocalMachine, null, null);
                userResult = reg.readRegistryKeyMultiPlatform(@"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", "DisableLanguageEdit", @"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", Registry.CurrentUser, null, null);
                if (localResult == "1" || userResult == "1")
                {
                    cbDisableLanguageEditing.Checked = true;
                }
                #endregion

                #region Webstatus
                // The value named WebStatus drives the box called cdDisableUserStatus.
                localResult = reg.readRegistryKeyMultiPlatform(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "WebStatus", @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", Registry.LocalMachine, null, null);
                userResult = reg.readRegistryKeyMultiPlatform(@"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", "WebStatus", @"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", Registry.CurrentUser, null, null);
                if (localResult == "1" || userResult == "1")
                {
                    cdDisableUserStatus.Checked = true;
                }
                #endregion

                #region API
                localResult = reg.readRegistryKeyMultiPlatform(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableApi", @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", Registry.LocalMachine, null, null);
                userResult = reg.readRegistryKeyMultiPlatform(@"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", "DisableApi", @"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", Registry.CurrentUser, null, null);
                if (localResult == "1" || userResult == "1")
                {
                    cbDisableApi.Checked = true;
                }
                #endregion

                #region MemoryOnly
                // The value named MemoryOnly drives cbRamMode.
                localResult = reg.readRegistryKeyMultiPlatform(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "MemoryOnly", @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", Registry.LocalMachine, null, null);
                userResult = reg.readRegistryKeyMultiPlatform(@"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", "MemoryOnly", @"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", Registry.CurrentUser, null, null);
                if (localResult == "1" || userResult == "1")
                {
                    cbRamMode.Checked = true;
                }
                #endregion

                #region ScreenSharing
                localResult = reg.readRegistryKeyMultiPlatform(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableScreenSharing", @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", Registry.LocalMachine, null, null);
                userResult = reg.readRegistryKeyMultiPlatform(@"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", "DisableScreenSharing", @"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", Registry.CurrentUser, null, null);
                if (localResult == "1" || userResult == "1")
                {
                    cbDisableScreenSharing.Checked = true;
                }
                #endregion

                #region Supernode
                localResult = reg.readRegistryKeyMultiPlatform(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableSupernode", @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", Registry.LocalMachine, null, null);
                userResult = reg.readRegistryKeyMultiPlatform(@"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", "DisableSupernode", @"HKEY_CURRENT_USER\SOFTWARE\Policies\Skype\Phone", Registry.CurrentUser, null, null);
                if (localResult == "1" || userResult == "1")
                {
                    cbDisableSuperNode.Checked = true;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Only the message text is shown. The form stays open with whatever boxes were
                // ticked before the failure.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Treats each subfolder of %APPDATA%\Skype that is not in the list below as a profile. Ads
        /// count as disabled only when every profile's config.xml has both DisablePromo and
        /// DisableTip set to "1". With no profiles found, or no Skype folder at all, the result
        /// stays true and the button is disabled.
        /// </summary>
        private void LoadAdsStatus()
        {
            // The profile root under the roaming application-data folder. The same root and
            // exclusion list are built again in btnDisableAds_Click, and the two must match.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Skype";
            // Sibling folders that are not profiles. Directory.GetDirectories returns full paths
            // built on the same root, and List.Contains compares strings exactly, so these entries
            // must match that output character for character.
            List<string> exceptions = new List<string>();

            exceptions.Add(path + "\\Content");
            exceptions.Add(path + "\\My Skype Received Files");
            exceptions.Add(path + "\\Pictures");
            exceptions.Add(path + "\\shared_dynco");
            exceptions.Add(path + "\\shared_httpfe");

             adsDisabled = true;
            // A missing root yields no folders, so the result stays true.
            foreach (string folder in Directory.Exists(path) ? Directory.GetDirectories(path) : new string[0])
            {
                // The flags are reset for each folder, so one profile's values never carry over to
                // the next.
                bool xmlPromo = false, xmlTip = false;
                if (!exceptions.Contains(folder))
                {
                    // A folder without config.xml is skipped and does not affect the result.
                    if (File.Exists(folder + "\\config.xml"))
                    {
                        XmlDocument doc = new XmlDocument();
                        // With no resolver, external DTDs and entities are not fetched while the
                        // file loads.
                        doc.XmlResolver = null;
                        doc.Load(folder + "\\config.xml");
                        // Finds every DynContent element under config/Lib anywhere in the
                        // document. A flag turns true if any of them has the element set to "1"; a
                        // later "0" does not turn it back.
                        XmlNodeList adNodes = doc.SelectNodes("//config/Lib/DynContent");
                        foreach (XmlElement adNode in adNodes)
                        {
                            foreach (XmlElement sub in adNode.ChildNodes)
                            {
                                string subValue = sub.InnerText;
                                if (sub.Name == "DisablePromo")
                                {
                                    if (subValue == "1")
                                    {
                                        xmlPromo = true;
                                    }
                                }
                                if (sub.Name == "DisableTip")
                                {
                                    if (subValue == "1")
                                    {
                                        xmlTip = true;
                                    }
                                }
                            }
                        }
                        // One profile missing either setting is enough to report ads as enabled.
                        // Example: DisablePromo "1" and DisableTip "0" sets adsDisabled to false
                        // for the whole scan.
                        if (!xmlTip || !xmlPromo)
                        {
                            adsDisabled = false;
                        }
                     }
                }
            }
            // The button is enabled only while some profile still lacks a setting, so it is
            // enabled only after a scan has found an existing profile folder.
            if (adsDisabled)
            {
                lAdStatus.Text = resMan.GetString("AdsDisabled", cult_system);
                btnDisableAds.Enabled = false;
            }
            else
            {
                lAdStatus.Text = resMan.GetString("AdsEnabled", cult_system);
                btnDisableAds.Enabled = true;
            }
        }

        /// <summary>
        /// Asks the process token for its TokenElevation class. A nonzero TokenIsElevated means the
        /// process runs elevated. If GetTokenInformation returns false, the method reports not
        /// elevated; an invalid token handle throws instead, and CheckRights catches that.
        /// </summary>
        private static bool hasElevatedRights()
        {
            bool IsProcessElevated = false;

            SafeWaitHandle processHandle;
            NativeMethods.OpenProcessToken(Process.GetCurrentProcess().Handle, (uint)TokenAccessLevels.Query, out processHandle);

            if (processHandle.IsInvalid)
            {
                Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
            }

            IntPtr infoPtr = IntPtr.Zero;
            try
            {
                // The unmanaged buffer is sized exactly to the structure being read back. The
                // finally block frees it and closes the token handle on every path.
                int dwLength = Marshal.SizeOf(typeof(TOKEN_ELEVATION));

                infoPtr = Marshal.AllocHGlobal(dwLength);

                if (NativeMethods.GetTokenInformation(processHandle, TOKEN_INFORMATION_CLASS.TokenElevation, infoPtr, dwLength, out dwLength))
                {
                    TOKEN_ELEVATION elevation = (TOKEN_ELEVATION)Marshal.PtrToStructure(infoPtr, typeof(TOKEN_ELEVATION));
                    IsProcessElevated = (elevation.TokenIsElevated != 0);
                }
            }
            finally
            {
                if (infoPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(infoPtr);
                }
                processHandle.Close();
            }

            if (IsProcessElevated)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True only when EnableLUA reads exactly 1. A missing value comes back as null, which
        /// Convert.ToInt32 turns into 0, so the result is false.
        /// </summary>
        private bool UACisEnabled()
        {
            bool EnableLUA = false;
            object uac = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\System",
                                                    "EnableLUA", null);
            if (Convert.ToInt32(uac, System.Globalization.CultureInfo.InvariantCulture) == 1)
            {
                EnableLUA = true;
            }

            return EnableLUA;
        }

        /// <summary>
        /// Checks whether the current process token belongs to the built-in Administrators group.
        /// </summary>
        private static bool userHasAdminRights()
        {
            bool hasAdminRights = false;
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            if (principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                hasAdminRights = true;
            }

            return hasAdminRights;
        }

        /// <summary>
        /// Any major version 5 counts, whatever the minor version.
        /// </summary>
        private static bool isWindowsXP()
        {
            if (Environment.OSVersion.Version.Major == 5)
            {
                return true;                
            }

            return false;
        }

        /// <summary>
        /// Starts this same executable with the runas verb, which shows the elevation prompt, and
        /// passes "-elevate". The current process then exits with code 0, so only the new process
        /// carries on.
        /// </summary>
        private static void RestartProcessWithElevatedRightsAndKillCurrent()
        {
            var proc = new Process();
            proc.StartInfo.Verb = "runas";
            proc.StartInfo.Arguments = "-elevate";
            proc.StartInfo.FileName = Application.ExecutablePath;

            // If the user cancels the elevation prompt, Start throws. The exception propagates to
            // CheckRights, which shows its message, and the non-elevated form opens.
            proc.Start();

            Environment.Exit(0);
        }

        /// <summary>
        /// The process counts as privileged when either the admin-role check or the elevated-token
        /// check is true. The prompt appears only when it is neither, UAC is enabled and the major
        /// version is not 5. In every other case the form opens without elevation, and HKLM writes
        /// may then be refused.
        /// </summary>
        private void CheckRights()
        {
            bool hasElevated;
            bool hasUAC = false;

            try
            {
                bool hasAdminRights = false;
                bool hasElevatedRights = Form1.hasElevatedRights();
                hasUAC = UACisEnabled();
                hasAdminRights = userHasAdminRights();

                hasElevated = hasAdminRights || hasElevatedRights;

                if (!hasElevated)
                {
                    if (hasUAC && !isWindowsXP())
                    {
                        DialogResult res = DialogResult.None;
                        res = MessageBox.Show(resMan.GetString("MsgAdminRights", cult_system), resMan.GetString("MsgAdminRightsTitle", cult_system), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        // Yes restarts the process elevated and No ends it. A YesNo box returns no
                        // other result.
                        switch (res)
                        {
                            case DialogResult.Yes:
                                RestartProcessWithElevatedRightsAndKillCurrent();
                                break;
                            case DialogResult.No:
                                Environment.Exit(0);
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // For example, a failed token query or a cancelled elevation prompt ends up here.
                // The form then keeps loading without elevation.
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// All ten checkbox handlers follow the same pattern: they write DWORD 1 or 0 to the HKLM
        /// value only, and Registry.SetValue creates the key if it does not exist. Unticking writes
        /// 0 rather than deleting the value, and HKCU is never changed, so a "1" left in HKCU ticks
        /// the box again at the next load.
        /// </summary>
        private void cbFileTransfer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbFileTransfer.Checked)
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableFileTransfer", 1, RegistryValueKind.DWord);
                }
                else
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableFileTransfer", 0, RegistryValueKind.DWord);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private void cbDisableContactImport_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbDisableContactImport.Checked)
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableContactImport", 1, RegistryValueKind.DWord);
                }
                else
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableContactImport", 0, RegistryValueKind.DWord);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// The value name uses the spelling DisablePersonalise, which is the same name
        /// CheckSettings reads.
        /// </summary>
        private void cbDisablePersonalization_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbDisablePersonalization.Checked)
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisablePersonalise", 1, RegistryValueKind.DWord);
                }
                else
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisablePersonalise", 0, RegistryValueKind.DWord);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// The update-check box maps to the value named DisableVersionCheck.
        /// </summary>
        private void cbDisableUpdateCheck_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbDisableUpdateCheck.Checked)
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableVersionCheck", 1, RegistryValueKind.DWord);
                }
                else
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableVersionCheck", 0, RegistryValueKind.DWord);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// The language box maps to the value named DisableLanguageEdit.
        /// </summary>
        private void cbDisableLanguageEditing_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbDisableLanguageEditing.Checked)
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableLanguageEdit", 1, RegistryValueKind.DWord);
                }
                else
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableLanguageEdit", 0, RegistryValueKind.DWord);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// The user-status box writes the value named WebStatus.
        /// </summary>
        private void cdDisableUserStatus_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cdDisableUserStatus.Checked)
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "WebStatus", 1, RegistryValueKind.DWord);
                }
                else
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "WebStatus", 0, RegistryValueKind.DWord);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private void cbDisableApi_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbDisableApi.Checked)
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableApi", 1, RegistryValueKind.DWord);
                }
                else
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableApi", 0, RegistryValueKind.DWord);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// The RAM box writes the value named MemoryOnly.
        /// </summary>
        private void cbRamMode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbRamMode.Checked)
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "MemoryOnly", 1, RegistryValueKind.DWord);
                }
                else
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "MemoryOnly", 0, RegistryValueKind.DWord);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private void cbDisableScreenSharing_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbDisableScreenSharing.Checked)
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableScreenSharing", 1, RegistryValueKind.DWord);
                }
                else
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableScreenSharing", 0, RegistryValueKind.DWord);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private void cbDisableSuperNode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbDisableSuperNode.Checked)
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableSupernode", 1, RegistryValueKind.DWord);
                }
                else
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Skype\Phone", "DisableSupernode", 0, RegistryValueKind.DWord);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// The root folder is listed without an existence check. This handler is reachable only
        /// when LoadAdsStatus enabled the button, and that requires the root folder to exist.
        /// </summary>
        private void btnDisableAds_Click(object sender, EventArgs e)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Skype";
            List<string> exceptions = new List<string>();

            exceptions.Add(path + "\\Content");
            exceptions.Add(path + "\\My Skype Received Files");
            exceptions.Add(path + "\\Pictures");
            exceptions.Add(path + "\\shared_dynco");
            exceptions.Add(path + "\\shared_httpfe");

            // The same exclusion rules as LoadAdsStatus apply, so the status re-read at the end
            // looks at exactly the folders changed here.
            foreach (string folder in Directory.GetDirectories(path))
            {
                if (!exceptions.Contains(folder))
                {
                    if (File.Exists(folder + "\\config.xml"))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.Load(folder + "\\config.xml");
                        XmlNodeList adNodes = doc.SelectNodes("//config/Lib/DynContent");
                        // These flags record whether at least one element of each name existed
                        // anywhere under a DynContent. Every element found is set to "1", however
                        // many DynContent elements there are.
                        bool changedPromo = false, changedTip = false;
                        foreach (XmlElement adNode in adNodes)
                        {
                            foreach (XmlElement sub in adNode.ChildNodes)
                            {
                                if (sub.Name == "DisablePromo")
                                {
                                    sub.InnerText = "1";
                                    changedPromo = true;
                                }
                                if (sub.Name == "DisableTip")
                                {
                                    sub.InnerText = "1";
                                    changedTip = true;
                                }
                            }
                        }
                        // Each of the two elements that no DynContent holds is appended to the
                        // first DynContent, so a file holding only one of them gets the other. A
                        // file without DynContent gets one, and a Lib for it where that is missing.
                        XmlNode root = doc.SelectSingleNode("//config/Lib/DynContent");
                        if (root == null)
                        {
                            XmlNode lib = doc.SelectSingleNode("//config/Lib") ?? doc.SelectSingleNode("//config").AppendChild(doc.CreateNode(XmlNodeType.Element, "Lib", null));
                            root = lib.AppendChild(doc.CreateNode(XmlNodeType.Element, "DynContent", null));
                        }
                        if (!changedPromo)
                        {
                            XmlNode node = doc.CreateNode(XmlNodeType.Element, "DisablePromo", null);
                            node.InnerText = "1";
                            root.AppendChild(node);
                        }
                        if (!changedTip)
                        {
                            XmlNode node = doc.CreateNode(XmlNodeType.Element, "DisableTip", null);
                            node.InnerText = "1";
                            root.AppendChild(node);
                        }
                        // The file is written back in place, replacing the original.
                        doc.Save(folder + "\\config.xml");
                    }
                }
            }
            // Re-scans the profiles so the label and button reflect the files just written. Once
            // every profile holds both settings, the label switches to the disabled text and the
            // button turns off.
            LoadAdsStatus();
        }

        #region HelpBtns
        /// <summary>
        /// Each help button shows the localised text for its own resource key, titled with the
        /// "help" resource. If a key is missing, GetString returns null and the box shows no text.
        /// </summary>
        private void btnHelpFileTransfer_Click(object sender, EventArgs e)
        {
            MessageBox.Show(resMan.GetString("HelpFileTransfer", cult_system), resMan.GetString("help", cult_system), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnHelpContactImport_Click(object sender, EventArgs e)
        {
            MessageBox.Show(resMan.GetString("HelpContactImport", cult_system), resMan.GetString("help", cult_system), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnHelpPersonalisation_Click(object sender, EventArgs e)
        {
            MessageBox.Show(resMan.GetString("HelpPersonalisation", cult_system), resMan.GetString("help", cult_system), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnHelpUpdateCheck_Click(object sender, EventArgs e)
        {
            MessageBox.Show(resMan.GetString("HelpUpdateCheck", cult_system), resMan.GetString("help", cult_system), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnHelpLanguage_Click(object sender, EventArgs e)
        {
            MessageBox.Show(resMan.GetString("HelpLanguage", cult_system), resMan.GetString("help", cult_system), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnHelpUserStatus_Click(object sender, EventArgs e)
        {
            MessageBox.Show(resMan.GetString("HelpUserStatus", cult_system), resMan.GetString("help", cult_system), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnHelpAPI_Click(object sender, EventArgs e)
        {
            MessageBox.Show(resMan.GetString("HelpAPI", cult_system), resMan.GetString("help", cult_system), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnHelpRAM_Click(object sender, EventArgs e)
        {
            MessageBox.Show(resMan.GetString("HelpRAM", cult_system), resMan.GetString("help", cult_system), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnHelpSupernode_Click(object sender, EventArgs e)
        {
            MessageBox.Show(resMan.GetString("HelpSupernode", cult_system), resMan.GetString("help", cult_system), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnHelpScreensharing_Click(object sender, EventArgs e)
        {
            MessageBox.Show(resMan.GetString("HelpScreensharing", cult_system), resMan.GetString("help", cult_system), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        /// <summary>
        /// Runs on the background thread. Every exception is swallowed, so a network or parsing
        /// failure simply ends the thread without a message.
        /// </summary>
        private void CheckForUpdate()
        {
            try
            {
                WebClient wc = new WebClient();
                // The request is sent with the current Windows user's credentials.
                wc.UseDefaultCredentials = true;
                while (wc.IsBusy)
                {
                    Application.DoEvents();
                }
                string info = null;
                Regex version_regex = null;
                string remoteVersion = null;

                // If the setting is missing, the probe URL becomes just "/p.txt". Creating a
                // request from that throws, so RemoteFileExists returns false and the page
                // fallback below is used.
                string updateServer = ConfigurationManager.AppSettings["UpdateServer"];
                // A 200 reply to the HEAD probe selects the update endpoint. Any other outcome
                // selects scraping the project page instead.
                if (RemoteFileExists(updateServer + "/p.txt"))
                {
                    info = wc.DownloadString(updateServer + "/update.php?product=TWEAKSKYPE").Trim();
                    version_regex = new Regex("[0-9]*.[0-9]*.[0-9]*.[0-9]*", RegexOptions.IgnoreCase);
                    MatchCollection matches = version_regex.Matches(info);
                    Match match = matches[0];
                    remoteVersion = match.Value;
                }
                else
                {
                    info = wc.DownloadString("http://devsite.example/portfolio/tweaks-skype/");
                    version_regex = new Regex("Current Version: [0-9]*.[0-9]*.[0-9]*.[0-9]*</b>", RegexOptions.IgnoreCase);
                    MatchCollection matches = version_regex.Matches(info);
                    Match match = matches[0];
                    remoteVersion = match.Value.Replace("Current Version: ", "").Replace("</b>", "");
                }

                bool outdated = false;
                CompareVersionStrings(AssemblyVersion, remoteVersion, ref outdated);
                if (outdated)
                {
                    DialogResult res = DialogResult.None;
                    // The box is shown from this background thread. Yes opens the project page and
                    // ends the whole process; No just lets the thread finish.
                    res = MessageBox.Show(resMan.GetString("updateCheck_downloadUpdateQuestion", cult_system), resMan.GetString("updateCheck_UpdateAvailable", cult_system), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    switch (res)
                    {
                        case System.Windows.Forms.DialogResult.Yes:
                            Process.Start("http://devsite.example/portfolio/tweaks-skype/");
                            Environment.Exit(0);
                            break;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Walks the parts of latestVersion from left to right, left-pads the shorter of each pair
        /// with zeros to equal length, and compares them as integers. It stops at the first part
        /// that differs. outdated is set only when the local part is smaller, otherwise it keeps
        /// its incoming value.
        /// </summary>
        private void CompareVersionStrings(string localVersion, string latestVersion, ref bool outdated)
        {
            try
            {
                if (localVersion.Contains("."))
                {
                    // An empty or null remote version leaves outdated unchanged, so no update is
                    // offered.
                    if (!string.IsNullOrEmpty(latestVersion))
                    {
                        string[] latestArray = latestVersion.Split(".".ToCharArray());
                        string[] localArray = localVersion.Split(".".ToCharArray());

                        for (int i = 0; i < latestArray.Length; i++)
                        {
                            if (latestArray[i].Length > localArray[i].Length)
                            {
                                int charCount = latestArray[i].Length - localArray[i].Length;
                                for (int j = 0; j < charCount; j++)
                                {
                                    localArray[i] = "0" + localArray[i];
                                }
                            }
                            else if (latestArray[i].Length < localArray[i].Length)
                            {
                                int charCount = localArray[i].Length - latestArray[i].Length;
                                for (int j = 0; j < charCount; j++)
                                {
                                    latestArray[i] = "0" + latestArray[i];
                                }
                            }

                            if (int.Parse(localArray[i], CultureInfo.InvariantCulture) < int.Parse(latestArray[i], CultureInfo.InvariantCulture))
                            {
                                outdated = true;
                                break;
                            }
                            else if (int.Parse(localArray[i], CultureInfo.InvariantCulture) > int.Parse(latestArray[i], CultureInfo.InvariantCulture))
                            {
                                break;
                            }
                        }
                    }
                }
                else if (localVersion != "N/A")
                {
                    // A local version with no dot counts as outdated unless it is exactly "N/A".
                    outdated = true;
                }
            }
            catch (Exception ex)
            {
                // A parse or indexing failure is shown in a box, and outdated keeps whatever value
                // it had at that point.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// True only for a 200 reply to a HEAD request. GetResponse throws for error statuses, and
        /// the cast yields null for non-HTTP schemes; both land in the catch and give false.
        /// </summary>
        private bool RemoteFileExists(string url)
        {
            try
            {
                //Creating the HttpWebRequest
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                //Setting the Request method HEAD, you can also use GET too.
                request.UseDefaultCredentials = true;
                request.Method = "HEAD";
                //Getting the Web Response, closed again once its status is read.
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    //Returns TRUE if the Status code == 200
                    return (response.StatusCode == HttpStatusCode.OK);
                }
            }
            catch
            {
                //Any exception will returns false.
                return false;
            }
        }
    }
}
