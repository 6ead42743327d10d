using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using NUnit.Framework;

namespace FreeSky.Tests
{
    /// <summary>
    /// Runs Form1 as Program does, in the HOME and registry that tests/run gives each run, with
    /// the update-server stand-in on the port that this assembly's App.config names. Every message
    /// box is read into messageBoxes and answered No: those on the test's thread by a timer while
    /// the thread pumps messages, those of Form1's update check by WaitForUpdateCheck.
    /// </summary>
    [TestFixture]
    public class Form1Tests
    {
        const string PolicyKey = @"SOFTWARE\Policies\Skype\Phone";

        // Each policy box and the value that its handler writes, in the order of CheckSettings.
        static readonly string[,] Policies =
        {
            { "cbFileTransfer", "DisableFileTransfer" },
            { "cbDisableContactImport", "DisableContactImport" },
            { "cbDisablePersonalization", "DisablePersonalise" },
            { "cbDisableUpdateCheck", "DisableVersionCheck" },
            { "cbDisableLanguageEditing", "DisableLanguageEdit" },
            { "cdDisableUserStatus", "WebStatus" },
            { "cbDisableApi", "DisableApi" },
            { "cbRamMode", "MemoryOnly" },
            { "cbDisableScreenSharing", "DisableScreenSharing" },
            { "cbDisableSuperNode", "DisableSupernode" },
        };

        static readonly string[] HelpButtons =
        {
            "FileTransfer", "ContactImport", "Personalisation", "UpdateCheck", "Language",
            "UserStatus", "API", "RAM", "Supernode", "Screensharing",
        };

        static readonly string Profiles = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Skype";

        Process updateServer;
        Form1 form;
        System.Windows.Forms.Timer messageBoxWatch;
        List<Form> answered = new List<Form>();
        List<string> messageBoxes = new List<string>();

        [TestFixtureSetUp]
        public void StartUpdateServer()
        {
            StartUpdateServer("1.0.0.0");
        }

        [TestFixtureTearDown]
        public void StopUpdateServer()
        {
            updateServer.Kill();
            updateServer.WaitForExit();
        }

        [SetUp]
        public void SetUp()
        {
            Reset();
            messageBoxWatch = new System.Windows.Forms.Timer();
            messageBoxWatch.Interval = 50;
            messageBoxWatch.Tick += AnswerMessageBoxes;
            messageBoxWatch.Start();
        }

        [TearDown]
        public void TearDown()
        {
            CloseForm();
            messageBoxWatch.Dispose();
        }

        [Test]
        public void StartShowsTitleAndVersionWithoutErrorBox()
        {
            StartForm();

            Assert.AreEqual("FreeSky 1.0.0.0", form.Text);
            Assert.IsTrue(form.Visible);
            CollectionAssert.IsEmpty(messageBoxes);
        }

        [Test]
        public void PolicyValueOneUnderEitherHiveChecksOnlyItsBox()
        {
            foreach (string hive in new[] { "HKEY_LOCAL_MACHINE\\", "HKEY_CURRENT_USER\\" })
            {
                for (int i = 0; i < Policies.GetLength(0); i++)
                {
                    // The next policy holds 0, which leaves its box unchecked.
                    Reset();
                    Registry.SetValue(hive + PolicyKey, Policies[i, 1], 1, RegistryValueKind.DWord);
                    Registry.SetValue(hive + PolicyKey, Policies[(i + 1) % Policies.GetLength(0), 1], 0, RegistryValueKind.DWord);

                    StartForm();

                    for (int j = 0; j < Policies.GetLength(0); j++)
                    {
                        Assert.AreEqual(i == j, Find<CheckBox>(Policies[j, 0]).Checked, Policies[j, 1] + " with " + hive + Policies[i, 1] + " = 1");
                    }
                }
            }
        }

        [Test]
        public void PolicyBoxWritesOneWhenCheckedAndZeroWhenUnchecked()
        {
            StartForm();

            for (int i = 0; i < Policies.GetLength(0); i++)
            {
                CheckBox box = Find<CheckBox>(Policies[i, 0]);
                box.Checked = true;
                Assert.AreEqual(1, Registry.GetValue("HKEY_LOCAL_MACHINE\\" + PolicyKey, Policies[i, 1], null), Policies[i, 0]);
                box.Checked = false;
                Assert.AreEqual(0, Registry.GetValue("HKEY_LOCAL_MACHINE\\" + PolicyKey, Policies[i, 1], null), Policies[i, 0]);
            }
            Assert.IsNull(Registry.GetValue("HKEY_CURRENT_USER\\" + PolicyKey, Policies[0, 1], null));
        }

        [Test]
        public void EachHelpButtonShowsItsOwnText()
        {
            StartForm();
            Assert.AreEqual("Stops the messenger from sending and receiving files.", Form1.resMan.GetString("HelpFileTransfer", Form1.cult_system));

            foreach (string help in HelpButtons)
            {
                Find<Button>("btnHelp" + help).PerformClick();
                Assert.AreEqual("Help: " + Form1.resMan.GetString("Help" + help, Form1.cult_system), messageBoxes[messageBoxes.Count - 1]);
            }
            Assert.AreEqual(HelpButtons.Length, messageBoxes.Count);
        }

        [Test]
        public void GermanSystemGetsGermanTextsAndAnyOtherEnglish()
        {
            Form1.cult_system = new CultureInfo("de-DE");
            StartForm();
            Assert.AreEqual("Werbung ist deaktiviert.", Find<Label>("lAdStatus").Text);

            Reset();
            Form1.cult_system = new CultureInfo("fr-FR");
            StartForm();
            Assert.AreEqual("Ads are disabled.", Find<Label>("lAdStatus").Text);
        }

        [Test]
        public void UpdateCheckAsksOnlyWhenTheServerHasANewerVersion()
        {
            string question = "Update available: A new version is available. Do you want to open the download page?";
            string[] versions = { "1.0.0.1", "1.0.0.10", "1.0.0.0", "0.9.9.9" };
            bool[] asks = { true, true, false, false };
            try
            {
                for (int i = 0; i < versions.Length; i++)
                {
                    StartUpdateServer(versions[i]);
                    Reset();
                    // The check starts in the constructor; the form stays hidden, so that only the
                    // check's own thread works the display.
                    form = new Form1();

                    WaitForUpdateCheck();
                    CollectionAssert.AreEqual(asks[i] ? new[] { question } : new string[0], messageBoxes, versions[i]);
                }
            }
            finally
            {
                StartUpdateServer("1.0.0.0");
            }
        }

        [Test]
        public void AdsCountAsDisabledOnlyWhenEveryProfileHasBothFlags()
        {
            StartForm();
            Assert.AreEqual("Ads are disabled.", Find<Label>("lAdStatus").Text);
            Assert.IsFalse(Find<Button>("btnDisableAds").Enabled);

            Reset();
            Directory.Delete(Profiles, true);
            StartForm();
            Assert.AreEqual("Ads are disabled.", Find<Label>("lAdStatus").Text, "no Skype folder");

            foreach (string flags in new[] { "<DisablePromo>1</DisablePromo>", "<DisablePromo>1</DisablePromo><DisableTip>0</DisableTip>" })
            {
                Reset();
                WriteProfile("two", flags);
                StartForm();
                Assert.AreEqual("Ads are enabled.", Find<Label>("lAdStatus").Text, flags);
                Assert.IsTrue(Find<Button>("btnDisableAds").Enabled, flags);
            }
        }

        [Test]
        public void DisableAdsSetsBothFlagsInEveryProfile()
        {
            WriteProfile("one", "<DisablePromo>0</DisablePromo><DisableTip>0</DisableTip>");
            WriteProfile("two", "<DisablePromo>0</DisablePromo>");
            WriteProfile("three", "<DisableTip>0</DisableTip>");
            WriteProfile("four", "");
            WriteConfig("five", "<config><Lib /></config>");
            WriteConfig("six", "<config />");
            StartForm();
            Assert.AreEqual("Ads are enabled.", Find<Label>("lAdStatus").Text);

            Find<Button>("btnDisableAds").PerformClick();

            foreach (string profile in new[] { "one", "two", "three", "four", "five", "six" })
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Profiles + "\\" + profile + "\\config.xml");
                Assert.AreEqual(1, doc.SelectNodes("//config/Lib/DynContent/DisablePromo").Count, profile);
                Assert.AreEqual(1, doc.SelectNodes("//config/Lib/DynContent/DisableTip").Count, profile);
                Assert.AreEqual("1", doc.SelectSingleNode("//config/Lib/DynContent/DisablePromo").InnerText, profile);
                Assert.AreEqual("1", doc.SelectSingleNode("//config/Lib/DynContent/DisableTip").InnerText, profile);
            }
            Assert.AreEqual("Ads are disabled.", Find<Label>("lAdStatus").Text);
            Assert.IsFalse(Find<Button>("btnDisableAds").Enabled);
        }

        /// <summary>
        /// Closes the form and gives the next one an empty registry, the one profile with both
        /// flags "1" and an English system.
        /// </summary>
        void Reset()
        {
            CloseForm();
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Policies\Skype", false);
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Policies\Skype", false);
            if (Directory.Exists(Profiles))
            {
                Directory.Delete(Profiles, true);
            }
            WriteProfile("one", "<DisablePromo>1</DisablePromo><DisableTip>1</DisableTip>");
            Form1.cult_system = new CultureInfo("en-US");
            messageBoxes.Clear();
        }

        void CloseForm()
        {
            if (form != null)
            {
                WaitForUpdateCheck();
                form.Close();
                form = null;
            }
        }

        void StartForm()
        {
            form = new Form1();
            form.Show();
            Application.DoEvents();
        }

        T Find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        void WriteProfile(string profile, string flags)
        {
            WriteConfig(profile, "<?xml version=\"1.0\"?><config><Lib><DynContent>" + flags + "</DynContent></Lib></config>");
        }

        void WriteConfig(string profile, string config)
        {
            Directory.CreateDirectory(Profiles + "\\" + profile);
            File.WriteAllText(Profiles + "\\" + profile + "\\config.xml", config);
        }

        /// <summary>
        /// Waits without pumping this thread's messages while Form1's update check runs on its own
        /// thread, and answers its question.
        /// </summary>
        void WaitForUpdateCheck()
        {
            Thread check = (Thread)typeof(Form1).GetField("UpdateCheck", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Stopwatch wait = Stopwatch.StartNew();
            while (check.IsAlive && wait.ElapsedMilliseconds < 10000)
            {
                AnswerMessageBoxes(null, null);
                Thread.Sleep(20);
            }
            Assert.IsFalse(check.IsAlive, "the update check is still running");
        }

        void AnswerMessageBoxes(object sender, EventArgs e)
        {
            // Mono keeps a closed message box in Application.OpenForms.
            foreach (Form box in new ArrayList(Application.OpenForms))
            {
                if (box.GetType().Name == "MessageBoxForm" && !answered.Contains(box))
                {
                    answered.Add(box);
                    // Mono's message box form keeps its text in this field.
                    messageBoxes.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.BeginInvoke(new MethodInvoker(delegate { box.DialogResult = DialogResult.No; }));
                }
            }
        }

        void StartUpdateServer(string version)
        {
            if (updateServer != null)
            {
                StopUpdateServer();
            }
            int port = new Uri(ConfigurationManager.AppSettings["UpdateServer"]).Port;
            string script = Path.Combine(Path.GetDirectoryName(typeof(Form1Tests).Assembly.Location), "..", "..", "stubs", "update_server.py");
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + script + "\" " + version + " " + port);
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            updateServer = Process.Start(start);
            updateServer.ErrorDataReceived += delegate { };
            updateServer.BeginErrorReadLine();

            Stopwatch wait = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    if (wait.ElapsedMilliseconds > 5000)
                    {
                        throw;
                    }
                    Thread.Sleep(50);
                }
            }
        }
    }
}
