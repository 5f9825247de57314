/*
 * Tests the update check and the options window. RunMainForm runs MainForm with its own message
 * loop on a separate STA thread. Two timers on that thread click the chosen menu, then close and
 * record every window that opens until the update checker is idle. UiContext makes that thread's
 * BackgroundWorker complete there. CatalogueFixture is started with the "latest" version for each
 * case before the window is run. EditOptions edits frmOptions and presses OK or Cancel, and the
 * test checks what reached the settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using eLibrary.Update_Modules;
using Xunit;

namespace eLibrary.Tests
{
    public class OptionsTests : IClassFixture<CatalogueFixture>
    {
        private CatalogueFixture catalogue;

        public OptionsTests(CatalogueFixture catalogue)
        {
            this.catalogue = catalogue;
            // Mono's WindowsFormsSynchronizationContext posts to a control made by the first thread
            // that uses the type: that must be the tests' own thread, not the UI threads started here.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WindowsFormsSynchronizationContext).TypeHandle);
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Runs the main window in a fresh data folder on its own UI thread, calls click (if any) once it
        /// is shown, closes every window that opens above it and returns what they were: the caption of
        /// a message box, or "frmUpdates" and the address of its page.
        /// </summary>
        static List<string> RunMainForm(bool autoUpdate, Action<MainForm> click)
        {
            // Filled on the UI thread and read only after Join, so the two threads never use it at
            // the same time.
            List<string> seen = new List<string>();
            Exception error = null;
            using (new TempFolder())
            {
                // Empty folders and an empty library stop the start from warning about missing
                // files or scanning, so only update windows appear.
                File.WriteAllText("folders.dir", "");
                File.WriteAllText("library.xml", "<library></library>");
                Thread ui = new Thread(delegate()
                {
                    try
                    {
                        // Set on the UI thread before the window is built, because the start-up
                        // check reads it when the window starts.
                        Properties.Settings.Default.AutomaticUpdate = autoUpdate;
                        MainForm main = new MainForm();
                        BackgroundWorker checker = Field<BackgroundWorker>(main, "updateBackgndChecker");
                        bool clicked = false;
                        System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
                        System.Windows.Forms.Timer clicker = new System.Windows.Forms.Timer();
                        closer.Interval = 200;
                        clicker.Interval = 300;
                        closer.Tick += delegate
                        {
                            bool closed = false;
                            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                            {
                                // Skips the main window, windows owned by another thread and
                                // hidden ones. Anything else is recorded by its caption, or by the
                                // updates page address, and then closed.
                                if (f == main || f.InvokeRequired || !f.Visible) continue;
                                seen.Add(f is frmUpdates ? "frmUpdates " + ((frmUpdates)f).webBrowser.Address : f.Text);
                                f.Close();
                                closed = true;
                            }
                            // The main window closes only after the click has run, the checker is
                            // idle and a whole tick closed nothing, so a dialog raised by a late
                            // result is still caught.
                            if (clicked && !checker.IsBusy && !closed) { closer.Stop(); main.Close(); }
                        };
                        clicker.Tick += delegate
                        {
                            // Stops first so the click runs once even if it pumps messages and the
                            // timer ticks again.
                            clicker.Stop();
                            if (click != null) click(main);
                            clicked = true;
                        };
                        // Installed on Load, because the message loop that its BeginInvoke needs
                        // is only running by then.
                        main.Load += delegate { SynchronizationContext.SetSynchronizationContext(new UiContext(main)); };
                        main.Shown += delegate { closer.Start(); clicker.Start(); };
                        Application.Run(main);
                    }
                    catch (Exception e) { error = e; }
                });
                ui.SetApartmentState(ApartmentState.STA);
                // As a background thread, a window that never closes cannot keep the test process
                // alive after the 30-second Join fails.
                ui.IsBackground = true;
                ui.Start();
                Assert.True(ui.Join(30000), "the main window did not close");
            }
            // Exceptions on the UI thread would not fail the test by themselves, so they are
            // caught there and rethrown here with the original as the inner exception.
            if (error != null) throw new Exception("UI thread failed", error);
            return seen;
        }

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext posts to the first UI thread of the process only,
        /// so a later UI thread would never see its BackgroundWorker complete; this one posts to it.
        /// </summary>
        class UiContext : SynchronizationContext
        {
            private Control control;
            public UiContext(Control control) { this.control = control; }
            /// <summary>
            /// Send is not overridden, so only Post is sent through the control's thread.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) { control.BeginInvoke(d, state); }
        }

        static void CheckFromMenu(MainForm main)
        {
            Field<ToolStripMenuItem>(main, "checkForUpdatesToolStripMenuItem").PerformClick();
        }

        [Theory]
        [InlineData("9.9.9.9", true)]
        [InlineData("1.0.0.0", false)]
        public void MenuCheckOpensUpdatesOnlyForANewerVersion(string latest, bool newer)
        {
            // A menu check reports both outcomes: the updates page when the catalogue's version is
            // newer, or a "No Updates" box when it is not.
            catalogue.Start(latest);
            List<string> seen = RunMainForm(false, CheckFromMenu);
            if (newer)
                Assert.Equal(new[] { "frmUpdates http://app.example/updates/details.htm" }, seen);
            else
                Assert.Equal(new[] { "No Updates" }, seen);
        }

        [Theory]
        [InlineData("9.9.9.9", true, true)]
        [InlineData("1.0.0.0", true, false)]
        [InlineData("9.9.9.9", false, false)]
        public void StartUpCheckOpensUpdatesOnlyWhenOnAndNewer(string latest, bool autoUpdate, bool opens)
        {
            // At start-up nothing opens unless AutomaticUpdate is on and the version is newer; an
            // older version brings no "No Updates" box.
            catalogue.Start(latest);
            List<string> seen = RunMainForm(autoUpdate, null);
            if (opens)
                Assert.Equal(new[] { "frmUpdates http://app.example/updates/details.htm" }, seen);
            else
                Assert.Empty(seen);
        }

        [Fact]
        public void StartUpCheckComparesVersionsByNumber()
        {
            catalogue.Start("1.10.0.0");
            bool newer = false;
            RunMainForm(false, main =>
            {
                main.GetType().GetMethod("checkForUpdates", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { "1.9.0.0" });
                newer = Field<bool>(main, "updateAvailable");
            });
            Assert.True(newer);
        }

        static void EditOptions(string button)
        {
            using (frmOptions f = new frmOptions())
            {
                f.Show();
                Panel header = Field<Panel[]>(f, "swatches")[0];
                CheckBox auto = Field<CheckBox>(Field<List<Properties_Modules.propertiesTabPage>>(f, "pages")[0], "checkBoxAuto");
                // The window must first show the current settings, before the header colour and
                // the auto-update box are changed.
                Assert.Equal(Properties.Settings.Default.HTMLHeaderBackgroundColor, header.BackColor);
                Assert.Equal(Properties.Settings.Default.AutomaticUpdate, auto.Checked);
                header.BackColor = Color.Red;
                auto.Checked = !auto.Checked;
                Field<Button>(f, button).PerformClick();
            }
        }

        [Fact]
        public void OptionsOkSavesColoursAndAutoUpdateCancelLeavesThem()
        {
            Properties.Settings s = Properties.Settings.Default;
            s.HTMLHeaderBackgroundColor = Color.Navy;
            s.AutomaticUpdate = true;
            int saves = 0;
            // Counts calls to Save, which raise SettingsSaving: Cancel must cause none and OK
            // exactly one.
            s.SettingsSaving += delegate { saves++; };
            EditOptions("btnCancel");
            Assert.Equal(Color.Navy, s.HTMLHeaderBackgroundColor);
            Assert.True(s.AutomaticUpdate);
            Assert.Equal(0, saves);
            EditOptions("btnOK");
            Assert.Equal(Color.Red, s.HTMLHeaderBackgroundColor);
            Assert.False(s.AutomaticUpdate);
            // OK also passes the auto-update choice to SettingsDal's update settings.
            Assert.False(Data_Modules.SettingsDal.Settings.Update.AutoCheck);
            Assert.Equal(1, saves);
        }
    }
}
