// Test helpers: a fresh database, private controls of the real forms, raised control events,
// and message boxes answered while a test's action runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LTP.SQLServerDAL;
using lorvazo;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace lorvazo.Tests
{
    static class Ui
    {
        /// <summary>Loads db/lorvazo.sql again (only staff admin, level 5) and signs admin in.</summary>
        public static void Reset()
        {
            DbHelperSQL.ExecuteSql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lorvazo.sql")));
            CPublic.M_users = new JTS.BLL.Users().GetModel("admin");
        }

        public static object Sql(string sql)
        {
            return DbHelperSQL.GetSingle(sql);
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>Raises a control's event through its protected On... method.</summary>
        public static void Raise(Control control, string onMethod, EventArgs e)
        {
            MethodInfo method = control.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .First(m => m.Name == onMethod && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(e));
            method.Invoke(control, new object[] { e });
        }

        public static void Click(object form, string button)
        {
            Raise(Get<Control>(form, button), "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Runs act while a timer answers each message box with result and closes each other
        /// open form for which close returns true; returns the texts of the boxes shown.
        /// </summary>
        public static List<string> Answer(Action act, DialogResult result = DialogResult.Yes, Func<Form, bool> close = null)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                        {
                            texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                            form.DialogResult = result;
                        }
                        else if (close != null && close(form))
                        {
                            form.Close();
                        }
                    }
                };
                timer.Start();
                act();
                timer.Stop();
            }
            return texts;
        }
    }
}
