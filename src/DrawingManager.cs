/*
 * Keeps the program's settings in three XML files under the user's roaming application data
 * folder. Each file is read and written through a DataSet that holds one table of string columns.
 * Setup data and the offline code live in static fields shared by the whole process, while user,
 * database, path strings and extension settings belong to each instance. The Read methods fill
 * fields from the first row of the file's table, and the Write methods build a fresh one-row table
 * from the fields and overwrite the file. Every read and write swallows all exceptions, so callers
 * get no failure signal and fields simply keep their previous values.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace DrawingManager
{
    /// <summary>
    /// Instances carry only the Config.xml values; every setup and offline member is static, so two
    /// instances share those values while each keeps its own config.
    /// </summary>
    public class DrawingManager
    {
        #region PrivateMemberDefinition

        /// <summary>
        /// Per-instance path to Config.xml in the roaming application data folder; ReadConfig
        /// creates its folder when absent, and WriteConfig does not.
        /// </summary>
        private string m_ConfigFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\DrawingManager\Config.xml";
        private string m_User = string.Empty;
        private string m_Db = string.Empty;
        private string m_OriginalPathString = string.Empty;
        private string m_ReplacedPathString = string.Empty;
        private string m_ExtList = string.Empty;
        private string m_DefaultExt = string.Empty;
        /// <summary>
        /// Static setup fields start as empty strings and stay so until ReadSetup finds a value, so
        /// readers see empty text rather than null before loading.
        /// </summary>
        private static string m_SetupDate = string.Empty;
        private static string m_SetupPath = string.Empty;
        private static string m_Edition = string.Empty;
        private static string m_SerialCode = string.Empty;
        private static string m_LicenseKey = string.Empty;
        private static string m_OfflineCode = string.Empty;
        /// <summary>
        /// WriteSetup opens this path with FileMode.Create without creating the folder, so the
        /// folder must already exist, as ReadSetup ensures.
        /// </summary>
        private static string m_SetupFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\DrawingManager\Setup.xml";
        /// <summary>
        /// Unlike Setup.xml, Profile.xml has no default copy to seed it, and WriteOfflineCode
        /// creates its folder itself.
        /// </summary>
        private static string m_OfflineFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\DrawingManager\Profile.xml";

        #endregion

        #region PublicMemberDefinition

        /// <summary>
        /// ProductsCode
        /// </summary>
        public static string ProductsCode { get { return "DRMSTD"; } }

        /// <summary>
        /// Base character for offline authentication code
        /// </summary>
        public static int Shift { get { return 17; } }

        /// <summary>
        /// Installation Day
        /// </summary>
        public static string SetupDate { get { return m_SetupDate; } set { m_SetupDate = value; } }

        /// <summary>
        /// Installation path
        /// </summary>
        public static string SetupPath { get { return m_SetupPath; } set { m_SetupPath = value; } }

        /// <summary>
        /// Edition
        /// </summary>
        public static string Edition { get { return m_Edition; } set { m_Edition = value; } }

        /// <summary>
        /// Product Serial Code
        /// </summary>
        public static string SerialCode { get { return m_SerialCode; } set { m_SerialCode = value; } }

        /// <summary>
        /// Product License Key
        /// </summary>
        public static string LicenseKey { get { return m_LicenseKey; } set { m_LicenseKey = value; } }

        /// <summary>
        /// Offline authentication code
        /// </summary>
        public static string OfflineCode { get { return m_OfflineCode; } set { m_OfflineCode = value; } }

        /// <summary>
        /// Web site URL
        /// </summary>
        public static string Url { get { return @"http://vendor.example/"; } }

        /// <summary>
        /// Mail Address
        /// </summary>
        public static string MailAddress { get { return @"support@vendor.example"; } }

        /// <summary>
        /// User name
        /// </summary>
        public string User { get { return m_User; } set { m_User = value; } }

        /// <summary>
        /// Database name
        ///  </summary>
        public string Db { get { return m_Db; } set { m_Db = value; } }

        /// <summary>
        /// Stored in Config.xml as F_OriginalPathString; nothing here checks the value, and it
        /// reaches disk only when WriteConfig runs.
        /// </summary>
        public string OriginalPathString { get { return m_OriginalPathString; } set { m_OriginalPathString = value; } }

        public string ReplacedPathString { get { return m_ReplacedPathString; } set { m_ReplacedPathString = value; } }

        /// <summary>
        /// Held as a single string and written as is under F_ExtList; no splitting is done in this
        /// class.
        /// </summary>
        public string ExtList { get { return m_ExtList; } set { m_ExtList = value; } }

        public string DefaultExt { get { return m_DefaultExt; } set { m_DefaultExt = value; } }

        #endregion
        #region ConstructorAndDestractor
        #endregion
        #region PublicMethodDefinition
        /// <summary>
        /// Product setup information reading process
        /// </summary>
        public static void ReadSetup()
        {
            // Declared before the try so the finally block can release whatever was opened, even
            // when an exception is thrown partway.
            DataSet dsSetup = null;
            FileStream fs = null;
            XmlTextReader xtr = null;
            try
            {
                dsSetup = new DataSet("DrawingManager");
                // The directory part of the setup path decides between reading the file and
                // seeding it from the copy shipped beside the executable.
                string sSetupFilePath = Path.GetDirectoryName(m_SetupFileName);
                // If this default file is absent, File.Copy throws and the catch leaves every
                // static field unchanged.
                string defaultFilePath = Application.StartupPath + @"\Setup.xml";
                // Whether there is a setup information existence confirmation
                if (Directory.Exists(sSetupFilePath))
                {
                    if (File.Exists(m_SetupFileName))
                    {
                        // FileMode.Open throws if the file has vanished since the existence check;
                        // that exception is swallowed like any other.
                        fs = new FileStream(m_SetupFileName, FileMode.Open);
                        xtr = new XmlTextReader(fs);
                        // With no resolver, external entities and DTD references in the file are
                        // not fetched.
                        xtr.XmlResolver = null;
                        // ReadXml infers the schema from the file, so only elements actually
                        // present become columns; that is why each column is checked with Contains
                        // before it is read.
                        dsSetup.ReadXml(xtr);
                        // Closed as soon as the data is loaded; the finally block checks ReadState
                        // so it does not close the reader a second time.
                        xtr.Close();
                        fs.Close();
                        // Only the first row is used. If the file has no Setup table, the indexer
                        // returns null, the Rows access throws, and the catch leaves every field
                        // as it was.
                        if (dsSetup.Tables["Setup"].Rows.Count > 0)
                        {
                            if (dsSetup.Tables["Setup"].Columns.Contains("F_SetupDate"))
                            {
                                // A DBNull value for the first row is skipped, so the field keeps
                                // its current value instead of being overwritten.
                                if (dsSetup.Tables["Setup"].Rows[0]["F_SetupDate"] != System.DBNull.Value) m_SetupDate = dsSetup.Tables["Setup"].Rows[0]["F_SetupDate"].ToString();
                            }
                            if (dsSetup.Tables["Setup"].Columns.Contains("F_SetupPath"))
                            {
                                if (dsSetup.Tables["Setup"].Rows[0]["F_SetupPath"] != System.DBNull.Value) m_SetupPath = dsSetup.Tables["Setup"].Rows[0]["F_SetupPath"].ToString();
                            }
                            if (dsSetup.Tables["Setup"].Columns.Contains("F_Edition"))
                            {
                                if (dsSetup.Tables["Setup"].Rows[0]["F_Edition"] != System.DBNull.Value) m_Edition = dsSetup.Tables["Setup"].Rows[0]["F_Edition"].ToString();
                            }
                            if (dsSetup.Tables["Setup"].Columns.Contains("F_SerialCode"))
                            {
                                if (dsSetup.Tables["Setup"].Rows[0]["F_SerialCode"] != System.DBNull.Value) m_SerialCode = dsSetup.Tables["Setup"].Rows[0]["F_SerialCode"].ToString();
                            }
                            if (dsSetup.Tables["Setup"].Columns.Contains("F_LicenseKey"))
                            {
                                if (dsSetup.Tables["Setup"].Rows[0]["F_LicenseKey"] != System.DBNull.Value) m_LicenseKey = dsSetup.Tables["Setup"].Rows[0]["F_LicenseKey"].ToString();
                            }
                        }
                    }
                    else
                    {
                        // The default file is copied but not read, so on this call the static
                        // fields keep their current values; the copied settings load on the next
                        // ReadSetup.
                        File.Copy(defaultFilePath, m_SetupFileName, true);
                    }
                }
                else
                {
                    // Create a directory if you do not
                    Directory.CreateDirectory(sSetupFilePath);
                    // Copy if the file does not exist to the directory
                    File.Copy(defaultFilePath, m_SetupFileName, true);
                }
            }
            catch
            { }
            finally
            {
                // Runs on success and failure alike; the ReadState check skips a reader already
                // closed in the try, and closing the FileStream again does nothing further.
                if (dsSetup != null) dsSetup.Dispose();
                if ((xtr != null) && (xtr.ReadState != ReadState.Closed)) xtr.Close();
                if (fs != null) fs.Close();
            }

        }

        /// <summary>
        /// Product setup information writing processing
        /// </summary>
        public static void WriteSetup()
        {
            // The DataSet name becomes the XML root element and the table name the row element,
            // matching the "Setup" table that ReadSetup looks up.
            DataSet dsSetup = new DataSet("DrawingManager");
            DataTable dtSetup = new DataTable("Setup");
            DataColumn dcSetup = null;
            DataRow drSetup = null;
            FileStream fs = null;
            XmlTextWriter xtw = null;

            try
            {
                // Every column is a string, and the names must match those ReadSetup checks;
                // renaming one here alone makes the read skip that value.
                dcSetup = new DataColumn("F_SetupDate", typeof(String));
                dtSetup.Columns.Add(dcSetup);
                dcSetup = new DataColumn("F_SetupPath", typeof(String));
                dtSetup.Columns.Add(dcSetup);
                dcSetup = new DataColumn("F_Edition", typeof(String));
                dtSetup.Columns.Add(dcSetup);
                dcSetup = new DataColumn("F_SerialCode", typeof(String));
                dtSetup.Columns.Add(dcSetup);
                dcSetup = new DataColumn("F_LicenseKey", typeof(String));
                dtSetup.Columns.Add(dcSetup);

                // Exactly one row is written, holding the current static values.
                drSetup = dtSetup.NewRow();
                drSetup["F_SetupDate"] = m_SetupDate;
                drSetup["F_SetupPath"] = m_SetupPath;
                drSetup["F_Edition"]   = m_Edition;
                drSetup["F_SerialCode"] = m_SerialCode;
                drSetup["F_LicenseKey"] = m_LicenseKey;
                dtSetup.Rows.Add(drSetup);

                dsSetup.Tables.Add(dtSetup);

                // FileMode.Create replaces any existing file, so elements other than these five
                // columns are lost.
                fs = new FileStream(m_SetupFileName, FileMode.Create);
                // WriteStartDocument records the Shift-JIS encoding in the XML declaration, and
                // XmlTextReader uses that declaration to decode the file on the next read.
                xtw = new XmlTextWriter(fs, Encoding.GetEncoding("Shift-JIS"));
                xtw.Formatting = Formatting.Indented;
                xtw.WriteStartDocument();
                dsSetup.WriteXml(xtw);
                // Closing the writer flushes it before the stream is closed; the finally block
                // closes again only if needed.
                xtw.Close();
                fs.Close();
            }
            catch
            { }
            finally
            {
                if (dsSetup != null) dsSetup.Dispose();
                if (dtSetup != null) dtSetup.Dispose();
                if (dcSetup != null) dcSetup.Dispose();
                if ((xtw != null) && (xtw.WriteState != WriteState.Closed)) xtw.Close();
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// Offline authentication code reading processing
        /// </summary>
        public static void ReadOfflineCode()
        {
            DataSet dsOfflineCode = null;
            FileStream fs = null;
            XmlTextReader xtr = null;

            try
            {
                // Only Profile.xml in application data is consulted; when it is absent, nothing is
                // created and m_OfflineCode keeps its current value.
                dsOfflineCode = new DataSet("DrawingManager");
                // Presence confirmation requested offline authentication code
                if (File.Exists(m_OfflineFileName))
                {
                    fs = new FileStream(m_OfflineFileName, FileMode.Open);
                    xtr = new XmlTextReader(fs);
                    xtr.XmlResolver = null;
                    dsOfflineCode.ReadXml(xtr);
                    xtr.Close();
                    fs.Close();
                    // The table must be named Profile, as WriteOfflineCode names it, and only the
                    // first row's F_OfflineCode is read; a missing table throws into the catch.
                    if (dsOfflineCode.Tables["Profile"].Rows.Count > 0)
                    {
                        if (dsOfflineCode.Tables["Profile"].Columns.Contains("F_OfflineCode"))
                        {
                            if (dsOfflineCode.Tables["Profile"].Rows[0]["F_OfflineCode"] != System.DBNull.Value) m_OfflineCode = dsOfflineCode.Tables["Profile"].Rows[0]["F_OfflineCode"].ToString();
                        }
                    }
                }
            }
            catch
            { }
            finally
            {
                if (dsOfflineCode != null) dsOfflineCode.Dispose();
                if ((xtr != null) && (xtr.ReadState != ReadState.Closed)) xtr.Close();
                if (fs != null) fs.Close();
            }

        }

        /// <summary>
        /// Offline authentication code write processing
        /// </summary>
        public static void WriteOfflineCode()
        {
            // Table name Profile and column F_OfflineCode are what ReadOfflineCode expects;
            // changing one side alone makes the read find nothing.
            DataSet dsOfflineCode = new DataSet("DrawingManager");
            DataTable dtOfflineCode = new DataTable("Profile");
            DataColumn dcOfflineCode = null;
            DataRow drOfflineCode = null;
            FileStream fs = null;
            XmlTextWriter xtw = null;

            try
            {
                dcOfflineCode = new DataColumn("F_OfflineCode", typeof(String));
                dtOfflineCode.Columns.Add(dcOfflineCode);
                drOfflineCode = dtOfflineCode.NewRow();
                drOfflineCode["F_OfflineCode"] = m_OfflineCode;
                dtOfflineCode.Rows.Add(drOfflineCode);
                dsOfflineCode.Tables.Add(dtOfflineCode);

                // The folder is created here, so this write succeeds even if neither ReadSetup nor
                // ReadConfig has run before.
                string filePath = Path.GetDirectoryName(m_OfflineFileName);
                // Create a directory if you do not
                if (!Directory.Exists(filePath)) Directory.CreateDirectory(filePath);

                // FileMode.Create truncates any earlier Profile.xml, so the file holds exactly one
                // row afterward.
                fs = new FileStream(m_OfflineFileName, FileMode.Create);
                xtw = new XmlTextWriter(fs, Encoding.GetEncoding("Shift-JIS"));
                xtw.Formatting = Formatting.Indented;
                xtw.WriteStartDocument();
                dsOfflineCode.WriteXml(xtw);
                xtw.Close();
                fs.Close();
            }
            catch
            { }
            finally
            {
                if (dsOfflineCode != null) dsOfflineCode.Dispose();
                if (dtOfflineCode != null) dtOfflineCode.Dispose();
                if (dcOfflineCode != null) dcOfflineCode.Dispose();
                if ((xtw != null) && (xtw.WriteState != WriteState.Closed)) xtw.Close();
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// Read config file
        /// </summary>
        public void ReadConfig()
        {
            // Same flow as ReadSetup, but the values go to this instance's fields, so each
            // DrawingManager object has to call ReadConfig itself.
            DataSet ds = null;
            FileStream fs = null;
            XmlTextReader xtr = null;
            try
            {
                ds = new DataSet("DrawingManager");
                // Holds the folder of the config file, which is checked and created below.
                string filename = Path.GetDirectoryName(m_ConfigFileName);
                string defaultFilePath = Application.StartupPath + @"\Config.xml";
                // Whether there is a config information existence confirmation
                if (Directory.Exists(filename))
                {
                    if (File.Exists(m_ConfigFileName))
                    {
                        fs = new FileStream(m_ConfigFileName, FileMode.Open);
                        xtr = new XmlTextReader(fs);
                        xtr.XmlResolver = null;
                        ds.ReadXml(xtr);
                        xtr.Close();
                        fs.Close();
                        // The table must be Config, the name WriteConfig gives it; a missing table
                        // throws into the catch, and no field changes.
                        if (ds.Tables["Config"].Rows.Count > 0)
                        {
                            if (ds.Tables["Config"].Columns.Contains("F_User"))
                            {
                                if (ds.Tables["Config"].Rows[0]["F_User"] != System.DBNull.Value) m_User = ds.Tables["Config"].Rows[0]["F_User"].ToString();
                            }
                            if (ds.Tables["Config"].Columns.Contains("F_Db"))
                            {
                                if (ds.Tables["Config"].Rows[0]["F_Db"] != System.DBNull.Value) m_Db = ds.Tables["Config"].Rows[0]["F_Db"].ToString();
                            }
                            if (ds.Tables["Config"].Columns.Contains("F_OriginalPathString"))
                            {
                                if (ds.Tables["Config"].Rows[0]["F_OriginalPathString"] != System.DBNull.Value) m_OriginalPathString = ds.Tables["Config"].Rows[0]["F_OriginalPathString"].ToString();
                            }
                            if (ds.Tables["Config"].Columns.Contains("F_ReplacedPathString"))
                            {
                                if (ds.Tables["Config"].Rows[0]["F_ReplacedPathString"] != System.DBNull.Value) m_ReplacedPathString = ds.Tables["Config"].Rows[0]["F_ReplacedPathString"].ToString();
                            }
                            if (ds.Tables["Config"].Columns.Contains("F_ExtList"))
                            {
                                if (ds.Tables["Config"].Rows[0]["F_ExtList"] != System.DBNull.Value) m_ExtList = ds.Tables["Config"].Rows[0]["F_ExtList"].ToString();
                            }
                            if (ds.Tables["Config"].Columns.Contains("F_DefaultExt"))
                            {
                                if (ds.Tables["Config"].Rows[0]["F_DefaultExt"] != System.DBNull.Value) m_DefaultExt = ds.Tables["Config"].Rows[0]["F_DefaultExt"].ToString();
                            }
                        }
                    }
                    else
                    {
                        // As with setup, the default Config.xml is copied but not loaded, so this
                        // instance keeps its current values until ReadConfig runs again.
                        File.Copy(defaultFilePath, m_ConfigFileName, true);
                    }
                }
                else
                {
                    // Create a directory if you do not
                    Directory.CreateDirectory(filename);
                    // Copy if the file does not exist to the directory
                    File.Copy(defaultFilePath, m_ConfigFileName, true);
                }
            }
            catch
            { }
            finally
            {
                if (ds != null) ds.Dispose();
                if ((xtr != null) && (xtr.ReadState != ReadState.Closed)) xtr.Close();
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// Write config file
        /// </summary>
        public void WriteConfig()
        {
            // Saves only the six instance values; setup and offline data go to their own files.
            DataSet ds = null;
            DataTable dt = null;
            DataColumn dc = null;
            DataRow dr = null;
            FileStream fs = null;
            XmlTextWriter xtw = null;
            try
            {
                ds = new DataSet("DrawingManager");
                dt = new DataTable("Config");

                dc = new DataColumn("F_User", typeof(String));
                dt.Columns.Add(dc);
                dc = new DataColumn("F_Db", typeof(String));
                dt.Columns.Add(dc);
                dc = new DataColumn("F_OriginalPathString", typeof(String));
                dt.Columns.Add(dc);
                dc = new DataColumn("F_ReplacedPathString", typeof(String));
                dt.Columns.Add(dc);
                dc = new DataColumn("F_ExtList", typeof(String));
                dt.Columns.Add(dc);
                dc = new DataColumn("F_DefaultExt", typeof(String));
                dt.Columns.Add(dc);

                dr = dt.NewRow();
                dr["F_User"] = m_User;
                dr["F_Db"] = m_Db;
                dr["F_OriginalPathString"] = m_OriginalPathString;
                dr["F_ReplacedPathString"] = m_ReplacedPathString;
                dr["F_ExtList"] = m_ExtList;
                dr["F_DefaultExt"] = m_DefaultExt;
                dt.Rows.Add(dr);

                ds.Tables.Add(dt);

                // If the folder is missing, this constructor throws, the catch hides it and
                // nothing is saved; ReadConfig is what creates the folder.
                fs = new FileStream(m_ConfigFileName, FileMode.Create);
                xtw = new XmlTextWriter(fs, Encoding.GetEncoding("Shift-JIS"));
                xtw.Formatting = Formatting.Indented;
                xtw.WriteStartDocument();
                ds.WriteXml(xtw);
                xtw.Close();
                fs.Close();
            }
            catch
            { }
            finally
            {
                if (ds != null) ds.Dispose();
                if (dt != null) dt.Dispose();
                if (dc != null) dc.Dispose();
                if ((xtw != null) && (xtw.WriteState != WriteState.Closed)) xtw.Close();
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// Chops the extension from the file name
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <returns></returns>
        public static string GetFileNameWithoutExt(string fileName)
        {
            fileName = Path.GetFileName(fileName);
            // The last dot is used, so "plan.rev2.dwg" gives "plan.rev2". Path.GetFileName runs
            // first, so dots in folder names are never counted.
            int index = fileName.LastIndexOf(".");
            // A name whose only dot comes first, such as ".dwg", gives index 0 and so returns an
            // empty string.
            if (index != -1)
            {                
                return fileName.Substring(0, index);
            }

            return fileName;
        }

        /// <summary>
        /// Get extension
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <returns></returns>
        public static string GetFileExtension(string fileName)
        {
            // The whole string is searched, not just the file name, and the result has no dot:
            // "plan.rev2.dwg" gives "dwg", "plan" gives an empty string, and "plan." also gives an
            // empty string.
            int index = fileName.LastIndexOf(".");
            if (index != -1)
            {
                return fileName.Substring(index + 1);
            }

            return string.Empty;
        }

        /// <summary>
        /// Determines whether the character string consists only of single-byte characters
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        public static bool IsAllHankaku(string word)
        {

            // Empty input counts as not single-byte. A null argument is not equal to string.Empty,
            // so it reaches GetByteCount, which throws ArgumentNullException.
            if (word == string.Empty) return false;
            // Each character that Shift_JIS encodes in one byte adds one to the count, and any
            // double-byte character pushes the count past the length: "AB1" gives 3 against 3 and
            // returns true, while "A" plus one full-width character gives 3 against 2 and returns
            // false.
            return Encoding.GetEncoding("Shift_JIS").GetByteCount(word) == word.Length;

        }

        /// <summary>
        /// ErrorProvider icon clear
        /// </summary>
        public static void ClearErrIcon(ErrorProvider err, Control ctl)
        {
            // Only descendants are cleared, not the control passed in. Recursion reaches controls
            // nested inside panels and group boxes. A copy of the list is walked: Mono's ErrorProvider
            // adds an icon control to the parent for each control it is given.
            foreach (Control itm in new System.Collections.ArrayList(ctl.Controls))
            {
                // An empty message removes the error icon from that child control.
                err.SetError(itm, "");

                ClearErrIcon(err, itm);
            }
        }

        /// <summary>
        /// DataTable error icon of clean
        /// </summary>
        /// <param name="dt">DataTable</param>
        public static void ClearGridErr(DataTable dt)
        {
            // GetErrors returns only rows that have an error set, so rows without errors are never
            // touched.
            foreach (DataRow row in dt.GetErrors())
            {
                // Both the row error and every column error are cleared, since a row with either
                // one set still counts as having errors and would stay in GetErrors.
                row.RowError = string.Empty;
                foreach (DataColumn column in dt.Columns)
                {
                    // An empty string removes the column error; for a table with 3 columns this
                    // runs 3 times for each row that had errors.
                    row.SetColumnError(column, string.Empty);
                }
            }
        }

        #endregion
    }
}
