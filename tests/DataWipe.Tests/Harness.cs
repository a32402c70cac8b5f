using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataWipe;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataWipe.Tests
{
    /// <summary>
    /// Drives Form1 through its own private handlers and answers its message boxes.
    /// </summary>
    internal static class Harness
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Texts of the message boxes answered so far.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>Answer given to the next message boxes.</summary>
        public static DialogResult Answer = DialogResult.Yes;

        private static Timer answerer;

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, Any).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(target, args);
        }

        /// <summary>Runs a control's event handler as the designer wires it.</summary>
        public static void Click(Form1 form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public static Form1 NewForm()
        {
            Messages.Clear();
            Answer = DialogResult.Yes;
            if (answerer == null)
            {
                answerer = new Timer { Interval = 50 };
                answerer.Tick += (s, e) => AnswerOpenBoxes();
                answerer.Start();
            }
            // Each form stands for a new run of the program: the static selection starts empty.
            Form1.selectedFiles.Clear();
            // The program's start creates its registry key.
            Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(Variables.regcode).Close();
            Form1 form = new Form1();
            form.Show();
            Pump(() => true);
            return form;
        }

        private static void AnswerOpenBoxes()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
            {
                // Mono's message box draws its text itself: it is read from the box's string fields.
                string text = string.Join(" ", box.GetType().GetFields(Any).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
                if (!box.Visible || box.Tag != null)
                {
                    continue;
                }
                box.Tag = text;
                lock (Messages)
                {
                    Messages.Add(text);
                }
                box.DialogResult = Answer;
            }
        }

        /// <summary>Runs the message loop until done() holds, or fails after the timeout.</summary>
        public static void Pump(Func<bool> done, int seconds = 60)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
                if (watch.Elapsed.TotalSeconds > seconds)
                {
                    throw new TimeoutException("the form did not finish in time");
                }
            }
            while (!done());
            Application.DoEvents();
        }

        public static bool Said(string text)
        {
            lock (Messages)
            {
                return Messages.Any(m => m.Contains(text));
            }
        }
    }
}
