/*
 * Registers the example's actions and post actions in the Scheduler's shared lists, then opens the
 * scheduler dialog as a modal window. Registration must come first, because the dialog fills its
 * action lists from these lists when it is built and reads the first entry of each. Every
 * FileAction pairs a factory with a delegate. The factory returns a fresh parameter array holding
 * default values, and the delegate reads those values back by position.
 */
using ELSARIA.EasyList.General.Components;
using ELSARIA.EasyList.General.Enums;
using ELSARIA.EasyList.General.Helpers.EventScheduler;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SchedulerExample {
    /// <summary>
    /// Plays the host program: registers its actions and opens the scheduler's dialog
    /// </summary>
    public static class Program {

        /// <summary>
        /// Windows Forms dialogs, including the folder and file browsers the parameters use, need a
        /// single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main() {
            RegisterActions();
            SchedulerUI.ShowSchedules();
        }

        public static void RegisterActions() {
            // Captured by the lambdas below, so every default path points into the current user's
            // temporary folder.
            string temp = Path.GetTempPath();
            // The run delegate reads p[0], p[1] and p[2] by position, so it depends on the order
            // the factory builds.
            Scheduler.Actions.Add(new FileAction("Write a note", () => new[] {
                new ActionParameter("Folder", temp, ActionParameterType.BrowseForFolderActionParameter),
                new ActionParameter("File name", "scheduler-note.txt", ActionParameterType.TextActionParameter),
                new ActionParameter("Text", "Written by the scheduler", ActionParameterType.MultiLineActionParameter) },
                p => File.WriteAllText(Path.Combine((string)p[0].Value, (string)p[1].Value), (string)p[2].Value)));
            // CreateDirectory returns the folder whether or not it existed. The copy keeps the
            // source's file name and overwrites an earlier copy.
            Scheduler.Actions.Add(new FileAction("Copy a file", () => new[] {
                new ActionParameter("Source file", Path.Combine(temp, "scheduler-note.txt"), ActionParameterType.BrowseForFileActionParameter),
                new ActionParameter("Destination folder", Path.Combine(temp, "scheduler-copies"), ActionParameterType.BrowseForFolderActionParameter) },
                p => File.Copy((string)p[0].Value, Path.Combine(Directory.CreateDirectory((string)p[1].Value).FullName,
                    Path.GetFileName((string)p[0].Value)), true)));
            Scheduler.PostActions.Add(new FileAction("Append a signed log line", () => new[] {
                new ActionParameter("Log file", Path.Combine(temp, "scheduler-log.txt"), ActionParameterType.BrowseForFileActionParameter),
                new ActionParameter("Signing key", "secret", ActionParameterType.PasswordActionParameter) },
                p => {
                    string line = "Task run at " + DateTime.Now.ToString("s");
                    using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes((string)p[1].Value))) {
                        byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(line));
                        // BitConverter writes the 32-byte HMAC-SHA256 as hyphen-separated pairs;
                        // removing the hyphens leaves 64 hex digits after the line.
                        File.AppendAllText((string)p[0].Value, line + " " + BitConverter.ToString(hash).Replace("-", "") + Environment.NewLine);
                    }
                }));
            // A null factory makes ActionParameters null, so the dialog disables the post action
            // parameter button for this entry, and the run ignores p.
            Scheduler.PostActions.Add(new FileAction("Write the done file", null,
                p => File.WriteAllText(Path.Combine(temp, "scheduler-done.txt"), DateTime.Now.ToString("s"))));
        }

        /// <summary>
        /// An action on files: new parameters on each call, and the work to run with them
        /// </summary>
        private class FileAction : IActionable {

            private readonly Func<ActionParameter[]> m_parameters;
            private readonly Action<ActionParameter[]> m_run;

            public FileAction(string text, Func<ActionParameter[]> parameters, Action<ActionParameter[]> run) {
                ActionText = text;
                m_parameters = parameters;
                m_run = run;
            }

            public string ActionText { get; }

            public ActionParameter[] ActionParameters {
                // Each read builds a new array, so every schedule keeps its own values; null when
                // no factory was given.
                get { return m_parameters?.Invoke(); }
            }

            public void ActionRun(ActionParameter[] parameters) {
                m_run(parameters);
            }
        }
    }
}
