using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MySQLConfigurator.Tests
{
    // Starts the form as Program.Main does, in a working folder of the test's, and answers every modal box
    // (message boxes, the open-file dialog) from a timer, keeping the text of each.
    internal sealed class FormDriver : IDisposable
    {
        public readonly Main Form;
        public readonly List<string> Boxes = new List<string>();
        public string FileToOpen;
        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };

        public FormDriver(string folder)
        {
            Directory.SetCurrentDirectory(folder);
            answerer.Tick += Answer;
            answerer.Start();
            Form = new Main();
            Form.Show();
        }

        public void Pump(int milliseconds)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Browse(string iniFile)
        {
            FileToOpen = iniFile;
            Boxes.Clear();
            Form.btnBrowse.PerformClick();
        }

        private void Answer(object sender, EventArgs e)
        {
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Visible).ToList())
            {
                var text = Field(box, "msgbox_text");
                var dialog = Field(box, "owner") as FileDialog;
                Boxes.Add(text != null ? (string)text : box.Text);
                if (dialog != null)
                {
                    // Mono's open-file dialog: type the name and press Open
                    ((ComboBox)Field(dialog, "fileNameComboBox")).Text = FileToOpen;
                    ((Button)Field(dialog, "openSaveButton")).PerformClick();
                }
                else
                {
                    box.DialogResult = DialogResult.Cancel;
                }
            }
        }

        // A private field (of Mono's Windows Forms or of the form), declared on the object's type or one of its bases.
        public static object Field(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return field.GetValue(owner);
                }
            }

            return null;
        }

        public void Dispose()
        {
            answerer.Dispose();
            Form.Dispose();
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "cfg-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
