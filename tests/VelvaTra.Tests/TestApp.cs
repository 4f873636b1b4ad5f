using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelvaTra.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does, on an empty Data folder, and answers the modal
    /// windows it opens: each new modal window is handed to the next queued handler.
    /// </summary>
    internal static class TestApp
    {
        private static readonly Queue<Action<Form>> Handlers = new();
        private static readonly HashSet<Form> Seen = new();
        private static Timer _timer;

        /// <summary>The texts of the message boxes shown since the last Start.</summary>
        internal static List<string> Messages { get; } = new();

        internal static string DataPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>Empties the Data folder (unless keepData) and makes a new Core, which creates the login screen.</summary>
        internal static Core Start(bool keepData = false)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Handlers.Clear();
            Seen.Clear();
            _failure = null;
            Messages.Clear();
            if (!keepData && Directory.Exists(DataPath))
            {
                Directory.Delete(DataPath, true);
            }
            Core core = new();
            _timer ??= new Timer { Interval = 50 };
            _timer.Tick -= Tick;
            _timer.Tick += Tick;
            _timer.Start();
            return core;
        }

        /// <summary>Opens the main window as the login does (the first start's wizard is closed here).</summary>
        internal static MainForm OpenMain()
        {
            Core.Instance.Language = "CZ";
            Functions.LoadAllLabels();
            MainForm main = new();
            Core.Instance.MainForm = main;
            main.Initialize();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>Hands the next modal window that opens to the handler.</summary>
        internal static void OnModal(Action<Form> handler) => Handlers.Enqueue(handler);

        /// <summary>Presses the named button of the next modal window (a message box's are OK, Yes, No, Cancel).</summary>
        internal static void Press(string buttonName) => OnModal(form => Click(form, buttonName));

        internal static T Find<T>(Control parent, string name) where T : Control
            => (T)parent.Controls.Find(name, true).First();

        internal static void Click(Control parent, string buttonName)
        {
            Find<Button>(parent, buttonName).PerformClick();
            if (_failure != null)
            {
                Exception failure = _failure;
                _failure = null;
                throw new InvalidOperationException("A modal window's handler failed.", failure);
            }
        }

        /// <summary>A failing handler closes the modal windows; Click then throws its exception.</summary>
        private static Exception _failure;

        private static void Run(Action<Form> handler, Form modal)
        {
            try
            {
                handler(modal);
            }
            catch (Exception ex)
            {
                _failure ??= ex;
                Handlers.Clear();
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    form.DialogResult = DialogResult.Cancel;
                }
            }
        }

        private static void Tick(object sender, EventArgs e)
        {
            Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !Seen.Contains(f));
            if (modal == null)
            {
                return;
            }
            Seen.Add(modal);
            if (modal.Name == "XtraMessageBox")
            {
                Messages.Add(modal.Controls.Find("text", true)[0].Text);
            }
            if (Handlers.Count > 0)
            {
                // Run after this tick, so that a window the handler opens is handled in turn.
                Action<Form> handler = Handlers.Dequeue();
                modal.BeginInvoke(new Action(() => Run(handler, modal)));
            }
            else
            {
                modal.BeginInvoke(new Action(modal.Close));
            }
        }
    }
}
