/*
 * Test harness that opens frmMain against a device list file it writes, after deleting Config.ini
 * so that each driver starts without saved settings. Private fields and event handlers are reached
 * by reflection, and Answer closes the dialogs an action opens and records their captions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace MS_03ProductionTool.Tests
{
    /// <summary>
    /// Opens frmMain on a devices file of its own, with no settings file, and answers its message boxes.
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        public static readonly string ConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini");
        public readonly frmMain Form;

        public FormDriver(bool show = true)
        {
            string devices = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices-test.txt");
            // The two devices differ in the fourth field, and the tests expect a login error only
            // for the second.
            File.WriteAllLines(devices, new[] {
                "DEV0001 127.0.0.21 96:7A:58:E5:6C:01 admin pool.ntp.org 28800",
                "DEV0002 127.0.0.22 96:7A:58:E5:6C:02 secret time.example.com 3600" });
            Environment.SetEnvironmentVariable("HI_NET_STUB_DEVICES", devices);
            File.Delete(ConfigFile);
            Form = new frmMain();
            // Passing false leaves the form hidden, so a test can change the environment first and
            // then show the form inside Answer.
            if (show)
            {
                Form.Show();
            }
        }

        public ListView List => Get<ListView>("lvSerch");

        public T Get<T>(string field) =>
            (T)typeof(frmMain).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        /// <summary>
        /// Calls a private handler by name as if it were clicked, with a null sender and
        /// EventArgs.Empty.
        /// </summary>
        public void Click(string handler) =>
            typeof(frmMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Runs the action and answers each message box it shows with the next answer (OK when none is
        /// left); returns the boxes' captions in order.
        /// </summary>
        public List<string> Answer(Action action, params DialogResult[] answers)
        {
            List<string> captions = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, so it still fires inside the modal
            // loop of a box that the action is blocked on.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms)
                {
                    // Any open form other than the main one counts as a box. The set keeps a box
                    // from being answered twice, and break limits each tick to one new box.
                    if (box != Form && answered.Add(box))
                    {
                        captions.Add(box.Text);
                        // With answers {Cancel}, the first box gets Cancel and any later box gets
                        // OK.
                        box.DialogResult = captions.Count <= answers.Length ? answers[captions.Count - 1] : DialogResult.OK;
                        break;
                    }
                }
            };
            timer.Start();
            action();
            // Boxes that appear after the action returns are not answered.
            timer.Dispose();
            return captions;
        }

        public void Dispose() => Form.Close();
    }
}
