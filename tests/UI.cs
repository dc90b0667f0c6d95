using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Drives the samples' forms as a person would: their controls and handlers are
    /// private, so they are reached by name.</summary>
    static class UI
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, All).SetValue(owner, value);
        }

        /// <summary>Calls a handler (or any method) by name; its exception is thrown as is.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            MethodInfo m = owner.GetType().GetMethod(name, All);
            if (args.Length == 0 && m.GetParameters().Length == 2) args = new object[] { owner, EventArgs.Empty };
            try { return m.Invoke(owner, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Click(object form, string button) { Get<Button>(form, button).PerformClick(); }

        /// <summary>Pumps messages until the condition holds or the time runs out.</summary>
        public static bool Wait(Func<bool> condition, int ms = 10000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Runs an action that opens a modal dialog of type T, works in it once it shows,
        /// then closes it if the work left it open.</summary>
        public static void Dialog<T>(Action open, Action<T> inside, string typeName = null) where T : Form
        {
            Exception failure = null;
            bool done = false;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible && (typeName == null || x.GetType().Name == typeName));
                if (f == null || done) return;
                done = true;
                timer.Stop();
                try { inside(f); }
                catch (Exception e) { failure = e; }
                if (f.Visible) f.Close();
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) throw new Exception("in " + typeof(T).Name, failure);
            Assert.True(done, typeof(T).Name + " did not open");
        }

        /// <summary>Runs an action that opens a file dialog, and chooses the file in it.</summary>
        public static void ChooseFile(Action open, string path)
        {
            Dialog<Form>(open, f =>
            {
                Wait(() => false, 300);
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            }, "DialogForm");
        }

        /// <summary>Runs an action that may show message boxes; each one is answered and its text kept.</summary>
        public static List<string> Answering(Action action, DialogResult answer = DialogResult.OK)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(Get<string>(f, "msgbox_text"));
                    f.DialogResult = answer;
                    f.Close();
                }
            };
            timer.Start();
            try { action(); Wait(() => false, 100); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }
    }
}
