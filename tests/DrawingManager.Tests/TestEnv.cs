using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using DM = DrawingManager.DrawingManager;

namespace DrawingManager.Tests
{
    /// <summary>
    /// A temporary copy of the empty job database and a config pointing at it, as the setup dialog
    /// leaves them; the main window opened on them the way Program.Main opens it.
    /// </summary>
    public sealed class TestEnv : IDisposable
    {
        public readonly string Dir;
        public readonly string Db;
        public readonly DM Dm;
        private readonly List<Form> m_Forms = new List<Form>();

        public TestEnv()
        {
            Dir = Path.Combine(Path.GetTempPath(), "dm-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Db = Path.Combine(Dir, "jobs.accdb");
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(TestEnv).Assembly.Location), "DrawingManager.accdb"), Db);
            Dm = new DM();
            Priv.Set(Dm, "m_ConfigFileName", Path.Combine(Dir, "Config.xml"));
            Dm.User = "tester";
            Dm.Db = Db;
            Dm.ExtList = "dwg,pdf";
            Dm.DefaultExt = "dwg";
            Dm.WriteConfig();
            DM.Edition = string.Empty;
        }

        /// <summary>Adds a job (and its keywords) to the database; returns its id.</summary>
        public int AddJob(string date, string code, string title, string folder, params string[] keyWords)
        {
            using (SqliteConnection cn = Connect())
            {
                SqliteCommand cmd = new SqliteCommand("INSERT INTO T01_Job (F_Date, F_JobCode, F_JobTitle, F_Folder) VALUES (@d, @c, @t, @f)", cn);
                cmd.Parameters.AddWithValue("@d", DateTime.Parse(date));
                cmd.Parameters.AddWithValue("@c", code);
                cmd.Parameters.AddWithValue("@t", title);
                cmd.Parameters.AddWithValue("@f", folder);
                cmd.ExecuteNonQuery();
                int id = Convert.ToInt32(new SqliteCommand("SELECT last_insert_rowid()", cn).ExecuteScalar());
                for (int i = 0; i < keyWords.Length; i++)
                {
                    SqliteCommand kw = new SqliteCommand("INSERT INTO T02_KeyWords (F_CID, F_KeyWord, F_Order) VALUES (@c, @k, @o)", cn);
                    kw.Parameters.AddWithValue("@c", id);
                    kw.Parameters.AddWithValue("@k", keyWords[i]);
                    kw.Parameters.AddWithValue("@o", i + 1);
                    kw.ExecuteNonQuery();
                }
                return id;
            }
        }

        /// <summary>The rows of a query on the database, each as its values joined by '|'.</summary>
        public List<string> Rows(string sql)
        {
            List<string> rows = new List<string>();
            using (SqliteConnection cn = Connect())
            using (SqliteDataReader rd = new SqliteCommand(sql, cn).ExecuteReader())
            {
                while (rd.Read())
                    rows.Add(string.Join("|", Enumerable.Range(0, rd.FieldCount).Select(i => Convert.ToString(rd.GetValue(i)))));
            }
            return rows;
        }

        /// <summary>The values of one column of a grid, top to bottom.</summary>
        public static string[] Column(frmMain frm, string grid, string column)
        {
            SYRALIO.C1FlexGridEx fg = Priv.Get<SYRALIO.C1FlexGridEx>(frm, grid);
            string[] values = new string[fg.Rows.Count - 1];
            for (int i = 1; i < fg.Rows.Count; i++) values[i - 1] = (string)fg[i, column];
            return values;
        }

        /// <summary>Makes a folder under the test folder with the given files; returns its path.</summary>
        public string Folder(string name, params string[] files)
        {
            string path = Path.Combine(Dir, name);
            Directory.CreateDirectory(path);
            foreach (string f in files)
            {
                // Dated before today: a folder whose files are all from today has no date.
                File.WriteAllText(Path.Combine(path, f), f);
                File.SetLastWriteTime(Path.Combine(path, f), new DateTime(2020, 4, 1));
            }
            return path;
        }

        /// <summary>Opens the main window (its Load reads the config and the database).</summary>
        public frmMain Open()
        {
            frmMain frm = new frmMain(Dm);
            m_Forms.Add(frm);
            frm.Show();
            return frm;
        }

        private SqliteConnection Connect()
        {
            SqliteConnection cn = new SqliteConnection("Data Source=" + Db + ";Version=3");
            cn.Open();
            return cn;
        }

        public void Dispose()
        {
            // Dispose, not Close: closing with unsaved changes would ask first.
            foreach (Form f in m_Forms) f.Dispose();
            DM.Edition = string.Empty;
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// <summary>The program's private members, as its own handlers use them.</summary>
    public static class Priv
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, Flags).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>Clicks a handler as the control's event would.</summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Flags).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Flags).SetValue(target, value);
        }
    }

    /// <summary>
    /// Answers the modal windows that the program opens while <c>body</c> runs: a message box with
    /// <c>reply</c> (its text is returned), any other window through <c>answer</c>, which returns
    /// false to be asked again later; without one the window is closed.
    /// </summary>
    public static class Dialogs
    {
        public static List<string> Run(Action body, DialogResult reply = DialogResult.OK, Func<Form, bool> answer = null)
        {
            List<string> messages = new List<string>();
            List<Form> done = new List<Form>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!f.Modal || !f.Visible || done.Contains(f)) continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        done.Add(f);
                        messages.Add((string)text.GetValue(f));
                        f.DialogResult = reply;
                    }
                    else if (answer == null)
                    {
                        done.Add(f);
                        f.Close();
                    }
                    else if (answer(f))
                    {
                        done.Add(f);
                    }
                }
            };
            timer.Start();
            try
            {
                body();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return messages;
        }
    }
}
