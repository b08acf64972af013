using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace BioLogViewer.Tests
{
    /// <summary>
    /// Drives the program's windows on one UI thread, the way a user does: it clicks controls and
    /// answers each modal dialog when it shows.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
        static readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
        static readonly HashSet<Form> Answered = new HashSet<Form>();
        static readonly List<string> Unexpected = new List<string>();
        static System.Windows.Forms.Timer DialogTimer;

        static Ui()
        {
            Thread AThread = new Thread(() => { foreach (Action AWork in Work.GetConsumingEnumerable()) AWork(); });
            AThread.SetApartmentState(ApartmentState.STA);
            AThread.IsBackground = true;
            AThread.Start();
        }

        /// <summary>
        /// Runs the steps on the UI thread; fails when a dialog showed that no step expected, or an
        /// expected dialog never showed.
        /// </summary>
        public static void Run(Action ASteps)
        {
            Exception AError = null;
            using (ManualResetEventSlim ADone = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try
                    {
                        if (DialogTimer == null)
                        {
                            DialogTimer = new System.Windows.Forms.Timer { Interval = 50 };
                            DialogTimer.Tick += (sender, e) => DoAnswerDialog();
                            DialogTimer.Start();
                        }
                        Answers.Clear();
                        Unexpected.Clear();
                        ASteps();
                        Assert(Unexpected.Count == 0, "Unexpected dialogs: " + string.Join(", ", Unexpected));
                        Assert(Answers.Count == 0, Answers.Count + " expected dialogs did not show");
                    }
                    catch (Exception E)
                    {
                        AError = E;
                    }
                    finally
                    {
                        foreach (MainForm AForm in Application.OpenForms.OfType<MainForm>().ToArray())
                        {
                            Get<System.Windows.Forms.Timer>(AForm, "timerSystem").Stop();
                            AForm.Dispose();
                        }
                        ADone.Set();
                    }
                });
                ADone.Wait();
            }
            if (AError != null)
                ExceptionDispatchInfo.Capture(AError).Throw();
        }

        static void Assert(bool ACondition, string AMessage)
        {
            if (!ACondition)
                throw new Xunit.Sdk.XunitException(AMessage);
        }

        static void DoAnswerDialog()
        {
            Form ADialog = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !Answered.Contains(x));
            if (ADialog == null)
                return;
            Answered.Add(ADialog);
            if (Answers.Count > 0)
            {
                Answers.Dequeue()(ADialog);
                return;
            }
            Unexpected.Add(ADialog.GetType().Name + " \"" + ADialog.Text + "\"");
            ADialog.Close();
        }

        /// <summary>
        /// Queues the answers to the next modal dialogs, in the order they show.
        /// </summary>
        public static void Answer(params Action<Form>[] AAnswers)
        {
            foreach (Action<Form> AAnswer in AAnswers)
                Answers.Enqueue(AAnswer);
        }

        /// <summary>
        /// Answers a message box with the given caption by clicking the button.
        /// </summary>
        public static Action<Form> Box(string ACaption, string AButton)
        {
            return ADialog =>
            {
                Assert(ADialog.Text == ACaption, "Expected box \"" + ACaption + "\", got \"" + ADialog.Text + "\"");
                Click(ADialog, AButton);
            };
        }

        /// <summary>
        /// Answers a file dialog with the path.
        /// </summary>
        public static Action<Form> FileName(string APath)
        {
            return ADialog =>
            {
                ComboBox AName = All<ComboBox>(ADialog).First(x => x.DropDownStyle == ComboBoxStyle.DropDown && x.GetType() == typeof(ComboBox));
                AName.Text = APath;
                Button AButton = All<Button>(ADialog).First(x => x.Text == "Open" || x.Text == "Save");
                AButton.PerformClick();
            };
        }

        public static IEnumerable<T> All<T>(Control AParent) where T : Control
        {
            foreach (Control AControl in AParent.Controls)
            {
                if (AControl is T)
                    yield return (T)AControl;
                foreach (T AChild in All<T>(AControl))
                    yield return AChild;
            }
        }

        public static void Click(Form ADialog, string AText)
        {
            All<Button>(ADialog).First(x => x.Text == AText).PerformClick();
        }

        /// <summary>
        /// A private member of the object, such as a control of a form.
        /// </summary>
        public static T Get<T>(object AObject, string AName)
        {
            FieldInfo AField = AObject.GetType().GetField(AName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)AField.GetValue(AObject);
        }

        /// <summary>
        /// Lets the program's timer and the dialogs run for a while.
        /// </summary>
        public static void Pump(int AMilliseconds = 400)
        {
            DateTime AEnd = DateTime.Now.AddMilliseconds(AMilliseconds);
            while (DateTime.Now < AEnd)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static string DataFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Velnoria"); }
        }

        public static string RecordsFolder
        {
            get { return Path.Combine(DataFolder, "BioLogViewer", "Records"); }
        }

        /// <summary>
        /// Deletes the records database and the settings, in the test run's own folders only.
        /// </summary>
        public static void ClearDatabase()
        {
            Assert(DataFolder.StartsWith(AppDomain.CurrentDomain.BaseDirectory), "The application data folder is not the test run's: " + DataFolder);
            if (Directory.Exists(DataFolder))
                Directory.Delete(DataFolder, true);
            Properties.Settings.Default.Reset();
        }

        /// <summary>
        /// A new start of the program: the settings read back and the main window shown.
        /// </summary>
        public static MainForm Start()
        {
            Properties.Settings.Default.Reload();
            MainForm AForm = new MainForm();
            AForm.Show();
            Pump();
            return AForm;
        }

        public static void Exit(MainForm AForm)
        {
            Get<ToolStripMenuItem>(AForm, "exitToolStripMenuItem").PerformClick();
            Pump(100);
        }

        /// <summary>
        /// Clicks the menu item and waits until its dialogs were answered.
        /// </summary>
        public static void Menu(MainForm AForm, string AItem)
        {
            Get<ToolStripItem>(AForm, AItem).PerformClick();
            Settle();
        }

        static void Settle()
        {
            DateTime ATimeout = DateTime.Now.AddSeconds(10);
            do
                Pump();
            while (DateTime.Now < ATimeout && (Answers.Count > 0 || Application.OpenForms.Cast<Form>().Any(x => x.Modal && x.Visible)));
        }

        public static void AddSite(MainForm AForm, string AID, string AName)
        {
            Answer(ADialog =>
            {
                FSite ASite = (FSite)ADialog;
                ASite.ASiteID = AID;
                ASite.ASiteName = AName;
                Click(ADialog, "OK");
            });
            Get<Button>(AForm, "buttonAddSite").PerformClick();
            Settle();
        }

        /// <summary>
        /// Imports the file into the selected site; the extra answers are for the dialogs the
        /// import itself shows.
        /// </summary>
        public static void Import(MainForm AForm, string APath, params Action<Form>[] AAnswers)
        {
            Answer(FileName(APath));
            Answer(AAnswers);
            Get<Button>(AForm, "buttonImport").PerformClick();
            Settle();
        }

        public static string FilePath(string AName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "files", AName);
        }

        public static string WriteFile(string AName, params string[] ALines)
        {
            string APath = FilePath(AName);
            Directory.CreateDirectory(Path.GetDirectoryName(APath));
            File.WriteAllLines(APath, ALines);
            return APath;
        }

        /// <summary>
        /// The text the grid shows in each visible cell of the row.
        /// </summary>
        public static string[] Row(DataGridView AGrid, int ARow)
        {
            return AGrid.Rows[ARow].Cells.Cast<DataGridViewCell>().Where(x => x.Visible).Select(x => x.FormattedValue.ToString()).ToArray();
        }

        public static void Select(DataGridView AGrid, params int[] ARows)
        {
            AGrid.ClearSelection();
            foreach (int ARow in ARows)
                AGrid.Rows[ARow].Selected = true;
            // The records menu follows the selection once it settled.
            Pump(1000);
        }
    }
}
