using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Lanviro.Tests
{
    /// <summary>
    /// Drives the main form in tests: its private fields, menu clicks, and message boxes closed as they open.
    /// </summary>
    public static class FormDriver
    {
        public static LanviroMain Open()
        {
            LanviroMain main = new LanviroMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        public static Bitmap Solid(int w, int h, Color c)
        {
            Bitmap b = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
            return b;
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Calls the non-public method of o, declared by its type or a base type, and lets the forms handle what it posted.
        /// </summary>
        public static void Call(object o, string method, params object[] args)
        {
            Type t = o.GetType();
            while (t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) == null) t = t.BaseType;
            t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Invoke(o, args);
            Application.DoEvents();
        }

        public static void Click(LanviroMain main, string menuItem)
        {
            Get<MenuItem>(main, menuItem).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the action and closes every message box that opens meanwhile; returns their texts. A QuickDialog gets answer.
        /// </summary>
        public static List<string> Messages(Action action, string answer = null)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                    if (f.Modal && f.GetType().Name.Contains("MessageBox"))
                    {
                        texts.Add(MessageText(f));
                        f.Close();
                    }
                    else if (f is QuickDialog)
                    {
                        Get<TextBox>(f, "valueBox").Text = answer;
                        f.DialogResult = DialogResult.OK;
                    }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        private static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }

        private static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return fi != null ? (string)fi.GetValue(f) : f.Text;
        }
    }
}
