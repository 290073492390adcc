/*
 * Maps each subclass's public properties onto the columns of a database table named after the
 * subclass, and reads and writes its rows through OleDb on the shared connection and optional
 * transaction held in SQLUtils. Loading runs a select from one of the Open overloads and stores
 * the text in SourceSql. It then fills datatable, or keeps a forward-only reader when UseReader is
 * set, and calls First, which copies a row into the properties by reflection; Next, Prev and Last
 * move the 1-based currentrow and copy that row in. Writing goes the other way: New picks the next
 * key as max plus one, Save builds an INSERT and Update an UPDATE from the property values, each
 * after checking the UniqueID field groups for duplicates, and both hand the text to Execute. The
 * AssignValues and ReadValues overloads move values between the properties and WinForms controls
 * or FlexCell grid cells, matched by control name or column Tag.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using Elegant.Ui;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using FlexCell;
using System.Reflection;
using System.Collections;

namespace garreLix
{
    /// <summary>
    /// Subclasses declare public properties named exactly like their columns. KeyID, UniqueID,
    /// UniqueMsg, ID, LastError, datatable, currentrow and UseReader are inherited and drive every
    /// query built here. TableName is set to the subclass's own type name, so a class must be named
    /// like its table unless TableName is changed later.
    /// </summary>
    public class SQLTable : BaseTable
    {
        /// <summary>
        /// Forward-only result used only when UseReader is true. Refresh and the Open overloads
        /// close any previous reader before replacing it. Because it cannot go back, Last and Prev
        /// do nothing in reader mode, and First only advances one row.
        /// </summary>
        OleDbDataReader reader;
        /// <summary>
        /// Text of the last statement run. Each Open overload stores its select here, and Refresh
        /// runs it again. Execute also stores its statement here, so after a Save, Update or
        /// Execute the field holds that statement rather than the last select.
        /// </summary>
        public string SourceSql = string.Empty;

        /// <summary>
        /// All three arguments are optional. compID and yearID are pushed into the subclass only
        /// when it declares properties named compid or yearid; otherwise they are ignored.
        /// </summary>
        public SQLTable(bool bUseReader = false, int compID = 0, int yearID = 0)
        {
            UseReader = bUseReader;
            TableName = this.GetType().Name;
            // GetProperty is case-sensitive and finds only public properties, so a property
            // spelled CompId or a private one is not set.
            PropertyInfo fromobj = this.GetType().GetProperty("compid");
            if (fromobj != null)
            {
                fromobj.SetValue(this, compID, null);
            }
            fromobj = this.GetType().GetProperty("yearid");
            if (fromobj != null)
            {
                fromobj.SetValue(this, yearID, null);
            }
            
        }

        /// <summary>
        /// A call with no arguments binds to this constructor rather than the all-optional one
        /// above. UseReader therefore keeps its inherited default here, and compid and yearid are
        /// not touched.
        /// </summary>
        public SQLTable()
        {
            TableName = this.GetType().Name;
        }

        ~SQLTable()
        {
        }

        /// <summary>
        /// Resets the object to blank values before a new entry. compid and yearid are skipped so
        /// the current company and year survive a Clear. Read-only properties are skipped too,
        /// unlike the load methods, which write them through SetPropValue.
        /// </summary>
        void ClearProperties()
        {
            PropertyInfo[] props = this.GetType().GetProperties();

            foreach (PropertyInfo prop in props)
            {
                if (prop.Name == "compid" || prop.Name == "yearid" || !prop.CanWrite)
                    continue;
                // Types are compared by full name, so a Nullable<int> or decimal property falls to
                // the final branch and is set to null. For value-type properties, reflection turns
                // null into the type's default.
                string type = prop.PropertyType.ToString();
                if (type == "System.String")
                    prop.SetValue(this, string.Empty, null);
                else if (type == "System.Int32" || type == "System.Int16")
                    prop.SetValue(this, 0, null);
                else if (type == "System.Double" || type == "System.Int16")
                    prop.SetValue(this, 0, null);
                else if (type == "System.DateTime")
                    prop.SetValue(this, null, null);
                else if (type == "System.Drawing.Image")
                    prop.SetValue(this, null, null);
                else
                    prop.SetValue(this, null, null);
            }
        }

        /// <summary>
        /// Copies one DataRow into the properties whose names match a column, then sets ID from the
        /// KeyID column. A null row returns at once and leaves every property and ID as they were.
        /// Properties with no matching column keep their old values.
        /// </summary>
        void AssignProperties(DataRow dr)
        {
            try
            {
                if (dr == null)
                    return;
                PropertyInfo[] props = this.GetType().GetProperties();

                foreach (PropertyInfo prop in props)
                {
                    // byte[] properties are never loaded from a row, so they keep whatever the
                    // object already held, even though Save writes them.
                    if (prop.PropertyType.ToString() == "System.Byte[]")
                        continue;
                    if (dr.Table.Columns.IndexOf(prop.Name) >= 0)
                    {
                        // A database null becomes a type-appropriate blank: 0 for numbers, today
                        // for dates, null for images and an empty string for everything else. A
                        // null date therefore comes back as today rather than year 1, and a later
                        // Save writes today's date for it.
                        if (dr[prop.Name] == System.DBNull.Value)
                        {
                            if (prop.PropertyType.ToString() == "System.Int32" || prop.PropertyType.ToString() == "System.Double" || prop.PropertyType.ToString() == "System.Int16")
                            {
                                // Convert.ChangeType turns the boxed int 0 into the property's own
                                // type. Without it a boxed int could not be assigned to a double
                                // or short property. Read-only properties go through SetPropValue,
                                // which writes the matching public field instead.
                                if (prop.CanWrite)
                                    prop.SetValue(this, Convert.ChangeType(0, prop.PropertyType), null);
                                else
                                    SetPropValue(prop.Name, Convert.ChangeType(0, prop.PropertyType));
                            }
                            else if (prop.PropertyType.ToString() == "System.DateTime")
                            {
                                if (prop.CanWrite)
                                    prop.SetValue(this, DateTime.Today, null);
                                else
                                    SetPropValue(prop.Name, DateTime.Today);
                            }                            
                            else if (prop.PropertyType.ToString() == "System.Drawing.Image")
                            {
                                prop.SetValue(this, null, null);
                            }
                            else if (prop.PropertyType.ToString() == "System.Byte[]")
                            {
                            }
                            else
                            {
                                if (prop.CanWrite)
                                    prop.SetValue(this, string.Empty, null);
                                else
                                    SetPropValue(prop.Name, string.Empty);
                            }
                        }
                        else
                        {
                            // Numbers are parsed from the value's text, so a failed parse silently
                            // gives 0. Example: a decimal column holding 12.50 yields the text
                            // "12.50"; int.TryParse rejects it and an Int32 property gets 0. The
                            // double parse follows the current culture.
                            string type = prop.PropertyType.ToString();
                            if (type == "System.Double")
                            {
                                double val = 0;
                                double.TryParse(dr[prop.Name].ToString(), out val);
                                if (prop.CanWrite)
                                    prop.SetValue(this, val, null);
                                else
                                    SetPropValue(prop.Name, val);
                            }
                            else if (type == "System.Int32")
                            {
                                int val = 0;
                                int.TryParse(dr[prop.Name].ToString(), out val);
                                if (prop.CanWrite)
                                    prop.SetValue(this, val, null);
                                else
                                    SetPropValue(prop.Name, val);
                            }
                            else if (type == "System.Int16")
                            {
                                short val = 0;
                                short.TryParse(dr[prop.Name].ToString(), out val);
                                if (prop.CanWrite)
                                    prop.SetValue(this, val, null);
                                else
                                    SetPropValue(prop.Name, val);
                            }
                            else if (type == "System.Drawing.Image")
                            {
                                // The column must hold a byte array; the cast throws for any other
                                // type. The stream stays referenced by the image because
                                // Image.FromStream requires its stream to remain open for the
                                // image's lifetime.
                                object imgbytes = dr[prop.Name];
                                if (imgbytes != DBNull.Value)
                                {
                                    MemoryStream ms = new MemoryStream((byte[])imgbytes);
                                    Image img = Image.FromStream(ms);
                                    prop.SetValue(this, img, null);
                                }
                                else
                                {
                                    prop.SetValue(this, null, null);
                                }
                                
                            }
                            else if (type == "System.DateTime")
                            {
                                // The column value is assigned as is, so the column must really be
                                // a date type. A text column would make SetValue throw an
                                // ArgumentException, which the catch below does not handle.
                                if (prop.CanWrite)
                                    prop.SetValue(this, dr[prop.Name], null);
                                else
                                    SetPropValue(prop.Name, dr[prop.Name]);
                            }                            
                            else if (type == "System.Byte[]")
                            {                                
                            }
                            else
                            {
                                // Strings and any other types take the column value unchanged. The
                                // column's runtime type must therefore match the property's type.
                                if (prop.CanWrite)
                                    prop.SetValue(this, dr[prop.Name], null);
                                else
                                    SetPropValue(prop.Name, dr[prop.Name]);
                            }
                        }
                    }
                }
                // KeyID must name a column of the row. A missing column or a null key throws an
                // exception other than OleDbException, which propagates to the caller.
                ID = Convert.ToInt32(dr[KeyID]);
            }
            catch (OleDbException ex)
            {
                // Only OleDbException is caught. LastError keeps the message plus stack trace,
                // while Msg.Error is given the message alone.
                LastError = ex.Message.ToString() + " >>> " + ex.StackTrace.ToString();
                Msg.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Same column-to-property mapping as AssignProperties, applied to the reader's current
        /// row. Two differences: read-only properties are written with SetValue directly rather
        /// than through SetPropValue, and ID is left unchanged.
        /// </summary>
        void AssignReaderProperties()
        {
            try
            {
                if (reader == null)
                    return;
                PropertyInfo[] props = this.GetType().GetProperties();
                foreach (PropertyInfo prop in props)
                {
                    if (prop.PropertyType.ToString() == "System.Byte[]")
                        continue;
                    // A property whose column the result lacks (the reader throws IndexOutOfRangeException) is skipped, as AssignProperties skips it.
                    object value;
                    try
                    {
                        // Reading a column by name throws IndexOutOfRangeException when the result
                        // has no such column. That is caught per property, so one missing column
                        // skips only that property.
                        value = reader[prop.Name];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        continue;
                    }
                    // Same blank values as AssignProperties. The continue skips the conversion
                    // code below, which expects a real value.
                    if (value == System.DBNull.Value)
                    {
                        if (prop.PropertyType.ToString() == "System.Int32" || prop.PropertyType.ToString() == "System.Double" || prop.PropertyType.ToString() == "System.Int16")
                            prop.SetValue(this, Convert.ChangeType(0, prop.PropertyType), null);
                        else if (prop.PropertyType.ToString() == "System.DateTime")
                            prop.SetValue(this, DateTime.Today, null);
                        else if (prop.PropertyType.ToString() == "System.Drawing.Image")
                            prop.SetValue(this, null, null);
                        else if (prop.PropertyType.ToString() == "System.Byte[]")
                        {
                        }
                        else
                            prop.SetValue(this, string.Empty, null);
                        continue;
                    }
                    // Each branch reads the column by name again rather than reusing value. The
                    // value is parsed from text, so failures give 0 as in AssignProperties.
                    string type = prop.PropertyType.ToString();
                    if (type == "System.Double")
                    {
                        double val = 0;
                        double.TryParse(reader[prop.Name].ToString(), out val);
                        prop.SetValue(this, val, null);
                    }
                    else if (type == "System.Int32")
                    {
                        int val = 0;
                        int.TryParse(reader[prop.Name].ToString(), out val);
                        prop.SetValue(this, val, null);
                    }
                    else if (type == "System.Int16")
                    {
                        short val = 0;
                        short.TryParse(reader[prop.Name].ToString(), out val);
                        prop.SetValue(this, val, null);
                    }
                    else if (type == "System.Drawing.Image")
                    {
                        object imgbytes = reader[prop.Name];
                        if (imgbytes != DBNull.Value)
                        {
                            MemoryStream ms = new MemoryStream((byte[])imgbytes);
                            Image img = Image.FromStream(ms);
                            prop.SetValue(this, img, null);
                        }
                        else
                        {
                            prop.SetValue(this, null, null);
                        }
                    }
                    else if (type == "System.Byte[]")
                    {
                    }
                    else
                        prop.SetValue(this, reader[prop.Name], null);
                }
            }
            catch (OleDbException ex)
            {
                Msg.Error(ex.Message.ToString());
                LastError = ex.Message.ToString() + " >>> " + ex.StackTrace.ToString();
            }
        }

        /// <summary>
        /// Opens the connection shared by every SQLTable instance, creating it on first use and
        /// reusing it afterwards. The connection string is read from ConnectionInfo each time a
        /// closed connection is reopened. On an OleDbException it reports and logs the error and
        /// returns false; callers in this class ignore the flag and go on to run their command.
        /// </summary>
        public bool OpenCon()
        {
            try
            {
                if (SQLUtils.con == null)
                 {
                    SQLUtils.con = new OleDbConnection();
                }
                if (SQLUtils.con.State != ConnectionState.Open)
                {
                    string strCon = ConnectionInfo.constring;
                    SQLUtils.con.ConnectionString = strCon;
                    SQLUtils.con.Open();
                }
                return true;
            }
            catch (OleDbException exp)
            {
                Msg.Error(exp.Message);
                Msg.WriteLog(exp.Message.ToString() + "\n" + exp.StackTrace.ToString() + "\n" + exp.TargetSite.ToString());
                return false;
            }
        }

        /// <summary>
        /// Closes the shared connection; a connection that was never created counts as success.
        /// Because SQLUtils.con is static, closing it affects every table object and any reader
        /// still open on it.
        /// </summary>
        public bool CloseCon1()
        {
            try
            {
                if (SQLUtils.con == null)
                    return true;
                if (SQLUtils.con.State != ConnectionState.Closed)
                {
                    SQLUtils.con.Close();

                }
                return true;
            }
            catch (OleDbException exp)
            {
                Msg.Error(exp.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Sets ID to the next key: the largest existing KeyID plus one, optionally limited by a
        /// where condition. Example: if the largest key is 41, ID becomes 42; on an empty table max
        /// returns null and ID becomes 1. The properties are not cleared, so call Clear as well for
        /// a blank record.
        /// </summary>
        public override bool New(string condition = "")
        {
            try
            {
                string where = string.Empty;
                if (condition != string.Empty)
                    where = " where " + condition;

                OpenCon();
                // The condition is inserted as raw SQL text after "where", so quoting inside it is
                // the caller's responsibility.
                OleDbCommand command = new OleDbCommand("Select max(" + KeyID + ") from " + TableName + where, SQLUtils.con);

                OleDbDataReader dr1 = command.ExecuteReader();
                if (dr1.HasRows)
                {
                    dr1.Read();
                    if (dr1[0] == DBNull.Value)
                        ID = 1;
                    else
                        ID = Convert.ToInt32(dr1[0]) + 1;
                }
                dr1.Close();

                return true;
            }
            catch (OleDbException ex)
            {
                Msg.Error(ex.Message.ToString());
                LastError = ex.Message.ToString() + " >>> " + ex.StackTrace.ToString();
                // A failure leaves ID at 0. Save and Update both refuse to run while ID is 0.
                ID = 0;
                return false;
            }
        }

        /// <summary>
        /// Blanks the properties only. ID, datatable, currentrow and SourceSql are kept.
        /// </summary>
        public override void Clear()
        {
            ClearProperties();
        }


        /// <summary>
        /// Runs SourceSql again and reloads the first row, with the same table/reader split as the
        /// Open overloads. Unlike them it does not attach SQLUtils.trans. It reports errors without
        /// returning a result, so a failed refresh leaves the previous properties in place.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                OpenCon();
                OleDbCommand c = null;
                
                c = new OleDbCommand(SourceSql, SQLUtils.con);
                
                if (!UseReader)
                {
                    OleDbDataAdapter adapter = new OleDbDataAdapter();
                    adapter.SelectCommand = c;
                    if (datatable == null)
                        datatable = new DataTable();
                    // Clear removes the rows but keeps the columns, so Fill adds the new rows to
                    // the existing schema instead of mixing them with old rows.
                    datatable.Clear();
                    adapter.Fill(datatable);                    
                }
                else
                {
                    // Only one reader can be open on the shared connection at a time, so the old
                    // one is closed before the command runs.
                    if (reader != null)
                        reader.Close();
                    reader = c.ExecuteReader();
                }
                First();
            }
            catch (OleDbException exp)
            {
                Msg.Error(exp.Message.ToString() + exp.StackTrace.ToString() + " >>> " + exp.TargetSite.ToString());
                LastError = exp.Message.ToString() + " >>> " + exp.StackTrace.ToString();
            }
            catch (ArgumentException exp1)
            {
                Msg.Error(exp1.Message.ToString() + exp1.StackTrace.ToString() + " >>> " + exp1.TargetSite.ToString());
                LastError = exp1.Message.ToString() + " >>> " + exp1.StackTrace.ToString();
            }
        }

        /// <summary>
        /// Loads the first row and sets currentrow to 1; currentrow is 1-based, so row index =
        /// currentrow - 1. An empty result leaves the properties untouched, so the caller cannot
        /// tell that nothing was loaded. In reader mode it reads the next row; that is the first
        /// row only when called right after the query runs.
        /// </summary>
        public override void First()
        {
            if (!UseReader)
            {
                if (datatable == null)
                    return;
                if (datatable.Rows.Count == 0)
                    return;
                currentrow = 1;
                AssignProperties(datatable.Rows[0]);
            }
            else
            {
                if (reader == null)
                    return;
                if (reader.Read())
                {
                    currentrow = 1;
                    AssignReaderProperties();
                }
            }
        }

        /// <summary>
        /// Table mode only; a forward-only reader cannot jump to its last row, so in reader mode
        /// the call does nothing.
        /// </summary>
        public override void Last()
        {
            if (!UseReader)
            {
                if (datatable == null)
                    return;
                if (datatable.Rows.Count == 0)
                    return;
                currentrow = datatable.Rows.Count;
                AssignProperties(datatable.Rows[currentrow - 1]);
            }
        }

        /// <summary>
        /// Moves one row forward and reloads. At the last row currentrow is not advanced, and the
        /// same row is assigned again. Example: with 3 rows and currentrow 3 it stays 3 and row
        /// index 2 is reloaded. Compare currentrow with datatable.Rows.Count to detect the end.
        /// </summary>
        public override void Next()
        {
            if (!UseReader)
            {
                if (datatable == null)
                    return;
                if (datatable.Rows.Count == 0)
                    return;
                if (currentrow < datatable.Rows.Count)
                {
                    currentrow++;
                }
                AssignProperties(datatable.Rows[currentrow - 1]);
            }
            else
            {
                if (reader == null)
                    return;
                // When Read returns false the reader is exhausted; properties and currentrow stay
                // unchanged.
                if (reader.Read())
                {
                    currentrow++;
                    AssignReaderProperties();
                }
            }
        }

        /// <summary>
        /// Moves one row back and reloads. The row stops at 1, so at the first row the same row is
        /// reloaded. The call does nothing in reader mode.
        /// </summary>
        public override void Prev()
        {
            if (!UseReader)
            {
                if (datatable == null)
                    return;
                if (datatable.Rows.Count == 0)
                    return;
                if (currentrow > 1)
                    currentrow--;
                AssignProperties(datatable.Rows[currentrow - 1]);
            }
        }

        /// <summary>
        /// Inserts the current property values as a new row keyed by ID. It requires an ID from
        /// New, a KeyID, and a passing CheckSaveDup, which may show UniqueMsg; any failure returns
        /// false without touching the database. The statement is built as text and passed to
        /// Execute with at most one binary parameter.
        /// </summary>
        public override bool Save(int userid = 0)
        {
            OleDbParameter p = null;
            
            if (ID == 0)
                return false;

            if (KeyID == string.Empty)
                return false;

            if (!CheckSaveDup())
                return false;
            try
            {
                string sql = "insert into " + TableName + "(";


                // Both loops walk the same props array and apply the same CanWrite test. That
                // keeps the column list and the value list in the same order; read-only properties
                // appear in neither.
                PropertyInfo[] props = this.GetType().GetProperties();
                foreach (PropertyInfo prop in props)
                {
                    if (prop.CanWrite)
                    {                        
                        sql += prop.Name + ",";
                    }
                }
                // The key column closes the column list, matching ID, which closes the value list
                // below.
                sql += KeyID;
                sql += ") values (";

                foreach (PropertyInfo prop in props)
                {
                    if (prop.CanWrite)
                    {
                        // EntryDate is always written as today's date, whatever the property
                        // holds.
                        if (prop.Name == "EntryDate")
                        {
                            sql += "'" + DateTime.Today.ToString("MM/dd/yyyy") + "',";
                        }
                        else
                        {
                            string type = prop.PropertyType.ToString();
                            // Strings are quoted, with embedded single quotes doubled; a null
                            // string is written as ''.
                            if (type == "System.String")
                            {
                                var value = prop.GetValue(this, null);
                                var valueStr = string.Empty;
                                if (value != null)
                                    valueStr = value.ToString();

                                valueStr = valueStr.Replace("'", "''");
                                sql += "'" + valueStr + "',";
                            }
                            else if (type == "System.Int32" || type == "System.Int16")
                                sql += prop.GetValue(this, null) + ",";
                            else if (type == "System.DateTime")
                            {
                                // LastUpdate always gets the current date and time. Other dates
                                // are written date-only, so any time part is dropped. A year of 1
                                // (an unset or cleared DateTime) is written as null.
                                if (prop.Name == "LastUpdate")
                                    sql += "'" + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + "',";
                                else
                                {
                                    DateTime dt = (DateTime)prop.GetValue(this, null);
                                    if (dt.Year != 1)
                                        sql += "'" + dt.ToString("MM/dd/yyyy") + "',";
                                    else
                                        sql += "null,";
                                }
                            }
                            else if (type == "System.Drawing.Image")
                            {
                                // Images are re-encoded as BMP bytes and sent through a parameter
                                // whose placeholder replaces the value in the text. For ACCESS the
                                // parameter type is inferred from the byte array; otherwise it is
                                // declared VarBinary with the byte count, or -1 for a null image.
                                if (ConnectionInfo.dbtype == "ACCESS")
                                {
                                    // p is a single variable and Execute takes one parameter, so
                                    // the statement carries one binary value. With several Image
                                    // or byte[] properties, only the last one's parameter is
                                    // attached.
                                    sql += "@" + prop.Name + ",";
                                    Image image = (Image)prop.GetValue(this, null);

                                    if (image != null)
                                    {
                                        Bitmap bmp = new Bitmap(image);
                                        MemoryStream ms = new MemoryStream();
                                        bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                                        p = new OleDbParameter("@" + prop.Name, ms.ToArray());
                                    }
                                    else
                                        p = new OleDbParameter("@" + prop.Name, DBNull.Value);
                                }
                                else
                                {
                                    sql += "@" + prop.Name + ",";
                                    Image image = (Image)prop.GetValue(this, null);
                                    if (image != null)
                                    {
                                        Bitmap bmp = new Bitmap(image);
                                        MemoryStream ms = new MemoryStream();
                                        bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                                        byte[] bytes = ms.ToArray();

                                        p = new OleDbParameter("@" + prop.Name, OleDbType.VarBinary, bytes.Length);
                                        p.Value = bytes;
                                    }
                                    else
                                    {
                                        p = new OleDbParameter("@" + prop.Name, OleDbType.VarBinary, -1);
                                        p.Value = DBNull.Value;
                                    }
                                }
                            }
                            else if (type == "System.Byte[]")
                            {
                                // byte[] properties are saved through the same single parameter p,
                                // although AssignProperties never loads them back.
                                sql += "@" + prop.Name + ",";
                                byte[] imgarr = (byte[])prop.GetValue(this, null);
                                if (imgarr != null)
                                {
                                    p = new OleDbParameter("@" + prop.Name, OleDbType.VarBinary, imgarr.Length);
                                    p.Value = imgarr;
                                }
                                else
                                {
                                    p = new OleDbParameter("@" + prop.Name, OleDbType.VarBinary, -1);
                                    p.Value = DBNull.Value;
                                }
                            }
                            else if (type == "System.Double")
                            {
                                // Doubles are written as quoted text in the current culture's
                                // format, and the database converts the text.
                                object value = prop.GetValue(this, null);
                                string valueText = value.ToString();
                                valueText = valueText.Replace("'", "''");
                                sql += "'" + valueText + "',";
                            }
                            else
                            {
                                // Remaining types are written unquoted from ToString, with commas
                                // turned into periods so a comma-decimal culture still gives
                                // SQL-style numbers. Example: a decimal 3.75 printed as "3,75" is
                                // written as 3.75.
                                string sb = prop.GetValue(this, null).ToString();
                                sb = sb.Replace(',', '.');
                                sb = sb.Replace("'", "''");
                                sql += sb + ",";
                            }
                        }
                    }
                }
                // ID supplies the key value, matching KeyID at the end of the column list.
                sql += ID.ToString() + ")";

                // Execute reports errors itself and returns false, so Save returns that result
                // directly.
                if (p == null)
                    return Execute(sql);
                else
                    return Execute(sql, p);
            }
            catch (OleDbException exp)
            {
                Msg.Error(exp.Message.ToString() + exp.StackTrace.ToString() + " >>> " + exp.TargetSite.ToString());
                LastError = exp.Message.ToString() + " >>> " + exp.StackTrace.ToString();
                return false;
            }
        }

        /// <summary>
        /// Writes every writable property back to the row whose KeyID equals ID. It requires ID,
        /// KeyID and a passing CheckUpdateDup, which ignores the row itself and always shows
        /// UniqueMsg on a clash. Unlike Save, it has no EntryDate or LastUpdate special cases and
        /// skips byte[] properties.
        /// </summary>
        public override bool Update(int userid = 0)
        {
            OleDbParameter p = null;
            if (ID == 0)
                return false;

            if (KeyID == string.Empty)
                return false;

            if (!CheckUpdateDup())
                return false;

            try
            {
                string sql = "update " + TableName + " set ";

                PropertyInfo[] props = this.GetType().GetProperties();
                foreach (PropertyInfo prop in props)
                {
                    // compid is left out of the SET list, so the row keeps its stored company,
                    // except for the LedgersNew and LedgerMonthly tables, where it is written like
                    // any other column.
                    if (prop.Name == "compid" && TableName != "LedgersNew" && TableName != "LedgerMonthly")
                        continue;
                    if (!prop.CanWrite)
                        continue;
                    {
                        string type = prop.PropertyType.ToString();
                        if (type == "System.String")
                        {
                            var value = prop.GetValue(this, null);
                            var valueStr = string.Empty;
                            if (value != null)
                                valueStr = value.ToString();

                            valueStr = valueStr.Replace("'", "''");
                            sql += prop.Name + "=" + "'" + valueStr + "',";
                        }
                        else if (type == "System.Int32" || type == "System.Int16")
                            sql += prop.Name + "=" + prop.GetValue(this, null) + ",";
                        else if (type == "System.DateTime")
                        {
                            // Dates keep their time part and are wrapped on both sides by
                            // UserProfile.dateinc rather than plain quotes. As in Save, a year of
                            // 1 is written as null.
                            DateTime dt = (DateTime)prop.GetValue(this, null);
                            if (dt.Year != 1)
                                sql += prop.Name + "=" + UserProfile.dateinc + dt.ToString("MM/dd/yyyy HH:mm:ss") + UserProfile.dateinc + ",";
                            else
                                sql += prop.Name + "=null,";
                        }
                        else if (type == "System.Drawing.Image")
                        {
                            // Same BMP encoding and single parameter p as in Save.
                            if (ConnectionInfo.dbtype == "ACCESS")
                            {
                                sql += prop.Name + "=@" + prop.Name + ",";
                                Image image = (Image)prop.GetValue(this, null);

                                if (image != null)
                                {
                                    Bitmap bmp = new Bitmap(image);
                                    MemoryStream ms = new MemoryStream();
                                    bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                                    p = new OleDbParameter("@" + prop.Name, ms.ToArray());
                                }
                                else
                                    p = new OleDbParameter("@" + prop.Name, DBNull.Value);
                            }
                            else
                            {
                                sql += prop.Name + "=@" + prop.Name + ",";
                                Image image = (Image)prop.GetValue(this, null);

                                if (image != null)
                                {
                                    var bmp = new Bitmap(image);
                                    var ms = new MemoryStream();
                                    bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                                    byte[] bytes = ms.ToArray();

                                    p = new OleDbParameter("@" + prop.Name, OleDbType.VarBinary, bytes.Length);
                                    p.Value = bytes;
                                }
                                else
                                {
                                    p = new OleDbParameter("@" + prop.Name, OleDbType.VarBinary, -1);
                                    p.Value = DBNull.Value;
                                }
                            }
                        }
                        else
                        {
                            // byte[] properties are skipped here, so an update never changes a
                            // binary column held as byte[].
                            if (type == "System.Byte[]")
                                continue;
                            // Doubles, booleans and other types are written unquoted from
                            // ToString, with commas turned into periods. Example: 1234.5 printed
                            // as "1234,5" under a comma-decimal culture is written as 1234.5.
                            string sb = prop.GetValue(this, null).ToString();
                            sb = sb.Replace(',', '.');
                            sql += prop.Name + "=" + sb + ",";
                        }
                    }
                }
                // Removes the comma left after the last assignment.
                sql = sql.Substring(0, sql.Length - 1);
                {
                    // Execute returns true even if no row has this key, since the affected-row
                    // count is not checked.
                    sql += " where " + KeyID + "=" + ID.ToString();

                    if (p == null)
                        return Execute(sql);
                    else
                        return Execute(sql, p);
                }
            }
            catch (OleDbException exp)
            {
                Msg.Error(exp.Message.ToString() + exp.StackTrace.ToString() + " >>> " + exp.TargetSite.ToString());
                LastError = exp.Message.ToString() + " >>> " + exp.StackTrace.ToString();
                return false;
            }
        }

        /// <summary>
        /// Loads the row whose KeyID equals RowId from any table or view named by Datasource, not
        /// just TableName. It joins the open transaction when there is one and saves the select in
        /// SourceSql for Refresh. It returns true even when no row matches; the properties are then
        /// left unchanged.
        /// </summary>
        public override bool Open(string Datasource, int RowId)
        {
            try
            {
                OpenCon();
                OleDbCommand command = null;
                String sql = "select * from "  + Datasource + " where " + KeyID + "=" + RowId.ToString();
                if (SQLUtils.trans == null)
                {
                    command = new OleDbCommand(sql, SQLUtils.con);
                }
                else
                {
                    command = new OleDbCommand(sql, SQLUtils.con, SQLUtils.trans);
                }
                SourceSql = sql;
                if (!UseReader)
                {
                    OleDbDataAdapter adapter = new OleDbDataAdapter();
                    adapter.SelectCommand = command;
                    if (datatable == null)
                        datatable = new DataTable();
                    datatable.Clear();
                    adapter.Fill(datatable);
                }
                else
                {
                    
                    if (reader != null)
                        reader.Close();
                    reader = command.ExecuteReader();
                }
                First();
                return true;
            }
            catch (OleDbException exp)
            {
                Msg.Error(exp.Message.ToString() + exp.StackTrace.ToString() + " >>> " + exp.TargetSite.ToString());
                LastError = exp.Message.ToString() + " >>> " + exp.StackTrace.ToString();
                return false;
            }
            catch (ArgumentException exp1)
            {
                Msg.Error(exp1.Message.ToString() + exp1.StackTrace.ToString() + " >>> " + exp1.TargetSite.ToString());
                LastError = exp1.Message.ToString() + " >>> " + exp1.StackTrace.ToString();
                return false;
            }
        }

        /// <summary>
        /// Same as the overload above but always reads from TableName. A missing row still returns
        /// true, with the properties left unchanged.
        /// </summary>
        public override bool Open(int RowId)
        {
            try
            {
                OpenCon();
                OleDbCommand command = null;
                String sql = "select * from " + TableName + " where " + KeyID + "=" + RowId.ToString();
                if (SQLUtils.trans == null)
                {
                    command = new OleDbCommand(sql, SQLUtils.con);
                }
                else
                {
                    command = new OleDbCommand(sql, SQLUtils.con, SQLUtils.trans);
                }
                SourceSql = sql;
                if (!UseReader)
                {
                    OleDbDataAdapter adapter = new OleDbDataAdapter();
                    adapter.SelectCommand = command;
                    if (datatable == null)
                        datatable = new DataTable();
                    datatable.Clear();
                    adapter.Fill(datatable);
                }
                else
                {
                    if (reader != null)
                        reader.Close();
                    reader = command.ExecuteReader();
                }
                First();
                return true;
            }
            catch (OleDbException exp)
            {
                Msg.Error(exp.Message.ToString() + exp.StackTrace.ToString() + " >>> " + exp.TargetSite.ToString());
                LastError = exp.Message.ToString() + " >>> " + exp.StackTrace.ToString();
                return false;
            }
            catch (ArgumentException exp1)
            {
                Msg.Error(exp1.Message.ToString() + exp1.StackTrace.ToString() + " >>> " + exp1.TargetSite.ToString());
                LastError = exp1.Message.ToString() + " >>> " + exp1.StackTrace.ToString();
                return false;
            }
        }

        /// <summary>
        /// Loads rows matching a where condition, or runs the text as is when it already begins
        /// with select. In table mode it returns false when nothing matched, though First still
        /// runs and leaves the properties unchanged. In reader mode it returns true whenever the
        /// query ran.
        /// </summary>
        public override bool Open(string condition)
        {
            bool res = true;
            try
            {
                OpenCon();
                OleDbCommand cmd = null;
                // Callers also pass a whole select (FiscalYearForm, NumConvert): it runs as given.
                string query = condition.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase) ? condition : "select * from " + TableName + " where " + condition;
                if (SQLUtils.trans == null)
                    cmd = new OleDbCommand(query, SQLUtils.con);
                else
                    cmd = new OleDbCommand(query, SQLUtils.con, SQLUtils.trans);
                SourceSql = query;
                if (!UseReader)
                {
                    OleDbDataAdapter adapter = new OleDbDataAdapter();
                    adapter.SelectCommand = cmd;
                    if (datatable == null)
                        datatable = new DataTable();
                    datatable.Clear();
                    adapter.Fill(datatable);
                    if (datatable.Rows.Count == 0)
                        res = false;
                }
                else
                {
                    if (reader != null)
                        reader.Close();
                    reader = cmd.ExecuteReader();
                }
                First();
                return res;
            }
            catch (OleDbException exp)
            {
                Msg.Error(exp.Message.ToString() + exp.StackTrace.ToString() + " >>> " + exp.TargetSite.ToString());
                LastError = exp.Message.ToString() + " >>> " + exp.StackTrace.ToString();
                return false;
            }
            catch (ArgumentException exp1)
            {
                Msg.Error(exp1.Message.ToString() + exp1.StackTrace.ToString() + " >>> " + exp1.TargetSite.ToString());
                LastError = exp1.Message.ToString() + " >>> " + exp1.StackTrace.ToString();
                return false;
            }
        }

        /// <summary>
        /// Loads every row of TableName and places the first in the properties; walk the rest with
        /// Next. The return value is true even when the table is empty.
        /// </summary>
        public override bool Open()
        {
            try
            {
                OpenCon();
                OleDbCommand cmd = null;
                string query = "select * from " + TableName;
                if (SQLUtils.trans == null)
                    cmd = new OleDbCommand(query, SQLUtils.con);
                else
                    cmd = new OleDbCommand(query, SQLUtils.con, SQLUtils.trans);
                SourceSql = query;
                if (!UseReader)
                {
                    OleDbDataAdapter adapter = new OleDbDataAdapter();
                    adapter.SelectCommand = cmd;
                    if (datatable == null)
                        datatable = new DataTable();
                    datatable.Clear();
                    adapter.Fill(datatable);
                }
                else
                {
                    if (reader != null)
                        reader.Close();
                    reader = cmd.ExecuteReader();
                }
                First();
                return true;
            }
            catch (OleDbException exp)
            {
                Msg.Error(exp.Message.ToString() + exp.StackTrace.ToString() + " >>> " + exp.TargetSite.ToString());
                LastError = exp.Message.ToString() + " >>> " + exp.StackTrace.ToString();
                return false;
            }
            catch (ArgumentException exp1)
            {
                Msg.Error(exp1.Message.ToString() + exp1.StackTrace.ToString() + " >>> " + exp1.TargetSite.ToString());
                LastError = exp1.Message.ToString() + " >>> " + exp1.StackTrace.ToString();
                return false;
            }
        }

        /// <summary>
        /// Deletes the row whose key equals the argument; the parameter shadows the inherited ID,
        /// so the loaded record's own ID is not used. It does not clear the properties or
        /// datatable, and unlike most methods it does not set LastError on failure.
        /// </summary>
        public override bool Delete(int ID, int userid = 0)
        {
            try
            {
                OpenCon();
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "delete from " + TableName + " where " + KeyID + "=" + ID.ToString();
                string query = cmd.CommandText;
                cmd.Connection = SQLUtils.con;
                if (SQLUtils.trans != null)
                {
                    cmd.Transaction = SQLUtils.trans;
                }
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (OleDbException exp)
            {
                Msg.Error(exp.Message.ToString() + exp.StackTrace.ToString() + " >>> " + exp.TargetSite.ToString());
                return false;
            }           
        }

        /// <summary>
        /// The condition is inserted as raw SQL. An empty condition leaves a bare "where", so the
        /// database rejects the statement and the method returns false.
        /// </summary>
        public override bool Delete(string condition)
        {
            try
            {
                OpenCon();
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "delete from " + TableName + " where " + condition;
                cmd.Connection = SQLUtils.con;
                if (SQLUtils.trans != null)
                {
                    cmd.Transaction = SQLUtils.trans;
                }
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (OleDbException exp)
            {
                Msg.Error(exp.Message.ToString() + exp.StackTrace.ToString() + " >>> " + exp.TargetSite.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns whether any row of TableName matches the condition. A query error is reported
        /// and also returns false, so the duplicate checks that call this treat a failing query as
        /// "no duplicate".
        /// </summary>
        public override bool Exists(string condition)
        {
            try
            {
                OpenCon();
                String exp = "select " + KeyID + " from " + TableName + " where " + condition;
                OleDbCommand cmd = new OleDbCommand(exp, SQLUtils.con);
                if (SQLUtils.trans != null)
                {
                    cmd.Transaction = SQLUtils.trans;
                }
                // This local reader shadows the reader field, so an open reader-mode result on
                // this object is neither replaced nor closed here.
                OleDbDataReader reader = cmd.ExecuteReader();
                reader.Read();
                bool result = reader.HasRows;
                reader.Close();
                return result;
            }
            catch (OleDbException exp)
            {
                Msg.Error(exp.Message.ToString() + exp.StackTrace.ToString() + " >>> " + exp.TargetSite.ToString());
                return false;
            }

        }

        /// <summary>
        /// Runs one non-query statement on the shared connection, inside the open transaction if
        /// there is one, with at most one parameter. It returns true whenever no OleDbException is
        /// thrown, whatever the number of rows affected. It also overwrites SourceSql with the
        /// statement.
        /// </summary>
        public bool Execute(string sSQL, OleDbParameter param = null)
        {
            try
            {
                OpenCon();
                OleDbCommand command = new OleDbCommand();
                string sql = sSQL;
                command.CommandText = sql;
                command.Connection = SQLUtils.con;
                SourceSql = sql;
                if (SQLUtils.trans != null)
                {
                    command.Transaction = SQLUtils.trans;
                }
                if (param != null)
                {
                    command.Parameters.Add(param);
                }
                command.ExecuteNonQuery();
                return true;
            }
            catch (OleDbException exp)
            {
                Msg.Error(exp.Message.ToString() + exp.StackTrace.ToString() + " >>> " + exp.TargetSite.ToString());
                LastError = exp.Message.ToString() + " >>> " + exp.StackTrace.ToString();
                return false;
            }
        }

        public override void Select(string condition, string orderby = "")
        {
        }

        public override void Sum(string sql)
        {

        }       

        /// <summary>
        /// Copies values from controls on a form into the properties. Each property is matched with
        /// the first control, at any depth under ctrl, named prefix plus the property name.
        /// Properties without a control fall to the defaults further down. compid and yearid
        /// default to -1, which leaves those properties untouched.
        /// </summary>
        public void AssignValues(Control ctrl, string prefix, int compid = -1, int yearid = -1)
        {
            Type type = this.GetType();
            PropertyInfo[] fromprops = type.GetProperties();
            bool found = false;
            foreach (PropertyInfo prop in fromprops)
            {
                found = false;
                Control[] foundctrl = ctrl.Controls.Find(prefix + prop.Name, true);
                if (foundctrl.Length > 0)
                {
                    Control c = foundctrl[0];
                    string cname = c.Name.Replace(prefix,string.Empty);

                    if (prop.PropertyType.ToString() == "System.Double")
                    {
                        double val = 0;
                        // A control that exposes a Value property is read through it instead of
                        // its text, and the result is cast to double, so that property must hold a
                        // double. Other controls have their text parsed, with 0 on failure.
                        if (c.GetType().GetProperty("Value") == null)
                            double.TryParse(c.Text, out val);
                        else
                            val = (double)c.GetType().GetProperty("Value").GetValue(c, null);
                        if (!prop.CanWrite)
                            SetPropValue(prop.Name,val);
                        else
                            prop.SetValue(this, val, null);
                        found = true;
                    }
                    else if (prop.PropertyType.ToString() == "System.Int32")
                    {
                        int val = 0;
                        // The control's exact runtime type is compared, so only plain CheckBox and
                        // RadioButton map Checked to 1 or 0. A subclass of either goes through the
                        // text path. An empty text gives 0.
                        if (c.GetType().ToString() == "System.Windows.Forms.CheckBox"
                            || c.GetType().ToString() == "System.Windows.Forms.RadioButton")
                        {
                            var chkbox = (bool)c.GetType().GetProperty("Checked").GetValue(c, null);
                            val = chkbox ? 1 : 0;
                        }
                        else
                        {                            
                            if (c.Text != string.Empty)
                               int.TryParse(c.Text, out val);
                        }
                        if (!prop.CanWrite)
                            SetPropValue(prop.Name,val);
                        else
                            prop.SetValue(this, val, null);
                        found = true;
                    }
                    else if (prop.PropertyType.ToString() == "System.DateTime")
                    {
                        // An empty text leaves the default year-1 date, which Save and Update
                        // write as null. Non-empty text goes through Convert.ToDateTime, which
                        // throws on text it cannot read; nothing here catches that.
                        DateTime val = new DateTime();
                        if (c.Text != string.Empty)
                            val = Convert.ToDateTime(c.Text);
                        if (!prop.CanWrite)
                            SetPropValue(prop.Name,val);
                        else
                            prop.SetValue(this, val, null);
                        found = true;
                    }
                    else if (prop.PropertyType.ToString() == "System.Drawing.Image")
                    {
                        // The matching control must be a PictureBox, or the cast throws
                        // InvalidCastException.
                        PictureBox pictctrl = (PictureBox)c;
                        if (!prop.CanWrite)
                            SetPropValue(prop.Name,pictctrl.Image);
                        else
                            prop.SetValue(this, pictctrl.Image, null);
                        found = true;
                    }
                    else
                    {
                        if (!prop.CanWrite)
                            SetPropValue(prop.Name, c.Text);
                        else
                            prop.SetValue(this, c.Text, null);
                        found = true;
                    }
                }
                // Properties with no matching control: compid and yearid take the arguments only
                // when they are above 0, and EntryDate is set to today.
                if (!found)
                {
                    if (prop.Name == "compid")
                    {
                        if (compid > 0)
                            prop.SetValue(this, compid, null);
                    }
                    else if (prop.Name == "yearid")
                    {
                        if (yearid > 0)
                            prop.SetValue(this, yearid, null);
                    }
                    if (prop.Name == "EntryDate")
                        prop.SetValue(this, DateTime.Today, null);
                }                
            }
        }

        // PopupForm's quick-add fields are named "tbx" plus the column.
        public void AssignValues(Form form)
        {
            // compid and yearid keep their values because the -1 defaults fail the > 0 checks in
            // the overload called here.
            AssignValues(form, "tbx");
        }

        /// <summary>
        /// Sets a read-only property through its field: the field name is an underscore plus the
        /// lowercased property name. Example: property AcName maps to field _acname. GetField
        /// without binding flags finds only public fields, so a private field or a different
        /// spelling makes this a silent no-op.
        /// </summary>
        public void SetPropValue(string prop, object value)
        {
            string fieldname = "_" + prop.ToLower();
            FieldInfo pi = this.GetType().GetField(fieldname);
            if (pi != null)
            {
                pi.SetValue(this, value);
            }
        }

        /// <summary>
        /// Sets a property by exact name; a name the type does not declare is ignored.
        /// </summary>
        public void SetValue(string prop, object value)
        {
            PropertyInfo pi = this.GetType().GetProperty(prop);
            if (pi != null)
            {
                pi.SetValue(this, value, null);
            }
        }

        /// <summary>
        /// Copies one grid row into the properties. Columns from 1 upward are matched to properties
        /// by their header cell's Tag, taken from row 0, or row 1 when SuperHeader is set. Columns
        /// whose Tag names no property are skipped, and Int16 or Image properties receive the cell
        /// text through the final branch.
        /// </summary>
        public void AssignValues(Grid grid, int row, bool SuperHeader = false)
        {
            Type type = this.GetType();
            PropertyInfo[] fromprops = type.GetProperties();
            bool found = false;
            for (int i = 1; i < grid.Cols; i++)
            {
                string fname = string.Empty;
                if (SuperHeader)
                    fname = grid.Cell(1,i).Tag.ToString();
                else
                    fname = grid.Cell(0,i).Tag.ToString();
                PropertyInfo prop = type.GetProperty(fname);

                if (prop != null)
                {
                    if (prop.PropertyType.ToString() == "System.Int32")
                    {
                        int val = 0;
                        int.TryParse(grid.Cell(row,i).Text, out val);
                        if (!prop.CanWrite)
                            SetPropValue(prop.Name, val);
                        else
                            prop.SetValue(this, val, null);
                        found = true;
                    }
                    else if (prop.PropertyType.ToString() == "System.Double")
                    {
                        double val = 0;
                        double.TryParse(grid.Cell(row, i).Text, out val);
                        if (!prop.CanWrite)
                            SetPropValue(prop.Name, val);
                        else
                            prop.SetValue(this, val, null);
                        found = true;
                    }
                    else if (prop.PropertyType.ToString() == "System.DateTime")
                    {
                        // An empty cell passes null, which stores year 1 in a DateTime property
                        // and becomes SQL null on save. A non-empty cell that does not parse also
                        // ends up as year 1, because TryParse sets its output to DateTime.MinValue
                        // on failure.
                        DateTime val = DateTime.Today;
                        if (grid.Cell(row, i).Text == string.Empty)
                        {
                            if (!prop.CanWrite)
                                SetPropValue(prop.Name, null);
                            else
                                prop.SetValue(this, null, null);
                            found = true;
                        }
                        else
                        {
                            DateTime.TryParse(grid.Cell(row, i).Text, out val);
                            if (!prop.CanWrite)
                                SetPropValue(prop.Name, val);
                            else
                                prop.SetValue(this, val, null);
                            found = true;
                        }
                        
                    }                    
                    else
                    {
                        if (!prop.CanWrite)
                            SetPropValue(prop.Name, grid.Cell(row,i).Text);
                        else
                            prop.SetValue(this, grid.Cell(row, i).Text, null);
                        found = true;
                    }
                }
            }
        }

        /// <summary>
        /// The reverse of the control AssignValues: each property is written into the first control
        /// named prefix plus its name. A PictureBox gets the image, a plain CheckBox or RadioButton
        /// gets Checked, and every other control gets the value's text.
        /// </summary>
        public void ReadValues(Control ctrl, string prefix)
        {
            Type type = this.GetType();
            PropertyInfo[] fromprops = type.GetProperties();
            foreach (PropertyInfo prop in fromprops)
            {
                {
                    Control[] foundctrl = ctrl.Controls.Find(prefix + prop.Name, true);
                    if (foundctrl.Length > 0)
                    {
                        Control ctrl1 = foundctrl[0];
                        string cname = ctrl1.Name.Replace(prefix, string.Empty);
                        
                        if (ctrl1.GetType().ToString() == "System.Windows.Forms.PictureBox")
                        {                            
                            PictureBox pictctrl = (PictureBox)ctrl1;
                            pictctrl.Image = (Image)type.GetProperty(cname).GetValue(this, null);
                        }
                        else if (ctrl1.GetType().ToString() == "System.Windows.Forms.CheckBox" || ctrl1.GetType().ToString() == "System.Windows.Forms.RadioButton")
                        {
                            var val = type.GetProperty(cname).GetValue(this, null);
                            // The value is unboxed as int, so the property must be Int32. Only
                            // exactly 1 checks the box; 0, 2 or -1 all leave it unchecked.
                            bool found = ((int)val == 1) ? true : false;
                            ctrl1.GetType().GetProperty("Checked").SetValue(ctrl1, found, null);                           

                        }
                        else
                            ctrl1.Text = type.GetProperty(cname).GetValue(this, null).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Fills one grid row from a DataRow, not from the properties. Column Tags are matched as
        /// in the grid AssignValues. A property with the Tag's name only decides whether the cell
        /// is filled, and the value itself comes from dr[col].
        /// </summary>
        public void ReadValues(Grid grid, int row,DataRow dr,bool SuperHeader = false)
        {
            Type type = this.GetType();
            for (int i = 1; i < grid.Cols; i++)
            {
                string col = string.Empty;
                if (SuperHeader)
                    col = grid.Cell(1, i).Tag.ToString();
                else
                    col = grid.Cell(0, i).Tag.ToString();
                // Tags starting with "x" mark columns this method never fills.
                if (col.Substring(0, 1) == "x")
                    continue;
                PropertyInfo prop = type.GetProperty(col);
                if (prop != null)
                {
                    string s = string.Empty;
                    // The type of the stored value is tested, so a null date is a DBNull and goes
                    // through ToString as an empty string. Real dates are formatted with
                    // UserProfile.datefmt.
                    if (dr[col].GetType().ToString() == "System.DateTime")
                    {
                        if (dr[col] != DBNull.Value)
                        {
                            DateTime dt;
                            dt = new DateTime();
                            dt = (DateTime)dr[col];
                            s = dt.ToString(UserProfile.datefmt);
                        }                        
                    }
                    else
                        s = dr[col].ToString();
                    grid.Cell(row,i).Text = s;
                }
                else
                {
                    // The key column is filled even when the class has no property by that name,
                    // as long as its Tag equals KeyID.
                    if (col == KeyID)
                    {
                        grid.Cell(row,i).Text = dr[col].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new DataTable of TableName rows. It does not change datatable, currentrow or
        /// the properties. Empty strings leave out the clause, e.g. orderby "name" and condition ""
        /// give "select * from &lt;table&gt; order by name". Returns null on an OleDbException.
        /// </summary>
        public DataTable GetTable(string orderby, string condition)
        {
            try
            {
                OpenCon();
                OleDbCommand icmd;
                string cmd = "select * from " + TableName;
                if (condition != string.Empty)
                    cmd += " where " + condition;
                if (orderby != string.Empty)
                    cmd += " order by " + orderby;
                icmd = new OleDbCommand(cmd, SQLUtils.con);
                if (SQLUtils.trans != null)
                {
                    icmd.Transaction = SQLUtils.trans;
                }
                OleDbDataAdapter adapter = new OleDbDataAdapter();
                DataTable dt = new DataTable();
                adapter.SelectCommand = icmd;
                adapter.Fill(dt);
                return dt;

            }
            catch (OleDbException exp)
            {
                Msg.Error(exp.Message.ToString() + exp.StackTrace.ToString() + " >>> " + exp.TargetSite.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds an AND condition from a comma-separated list of property names using their
        /// current values, and returns true when a row already matches, i.e. a duplicate exists.
        /// Example: "code,compid" with code A'1 and compid 3 gives code='A''1' and compid=3. Names
        /// must match property names exactly.
        /// </summary>
        bool CheckUniqueID(string sql)
        {
            string condition = string.Empty;
            string[] words = sql.Split(',');
            if (words.Length == 0)
                return true;
            for (int num = 0; num < (words.Length); num++)
            {
                string s = words[num];
                var prop = this.GetType().GetProperty(s);
                var last = string.Empty;
                if (num != (words.Length - 1))
                    last = " and ";
                // String values are quoted with their quotes doubled; all other types are written
                // unquoted from ToString.
                if (prop.PropertyType.ToString() == "System.String")
                {
                    string sb = Convert.ToString(prop.GetValue(this, null));
                    sb = sb.Replace("'", "''");
                    condition += s + "='" + sb + "'" + last;
                }
                else
                {
                    condition += s + "=" + prop.GetValue(this, null).ToString() + last;
                }
            }
            if (Exists(condition))
                return true;
            else
                return false;
        }

        /// <summary>
        /// UniqueID lists field groups separated by '|', each group a comma list that must be
        /// unique as a whole. Example: "code|name,compid" checks code alone, then name with compid.
        /// The first group that finds a match shows UniqueMsg (unless showMsg is false) and returns
        /// false. An empty UniqueID always passes.
        /// </summary>
        public virtual bool CheckSaveDup(bool showMsg = true)
        {
            string[] fields = null;
            if (UniqueID == string.Empty)
                return true;
            if (UniqueID.IndexOf("|") != -1)
            {
                fields = UniqueID.Split('|');
                foreach (string s in fields)
                {
                    if (CheckUniqueID(s))
                    {
                        if (showMsg)
                            Msg.Info(UniqueMsg);
                        return false;
                    }

                }
            }
            else
            {
                if (CheckUniqueID(UniqueID))
                {
                    if (showMsg)
                        Msg.Info(UniqueMsg);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same condition as CheckUniqueID, but a null string is compared as '' and the record's
        /// own row is excluded. Example: group "code" with ID 7 checks code='A1' and
        /// &lt;key&gt;&lt;&gt;7, so saving a record unchanged does not clash with itself.
        /// </summary>
        bool CheckUniqueIDforUpdate(string sql)
        {
            string condition = string.Empty;
            string[] words = sql.Split(',');
            if (words.Length == 0)
                return true;
            for (int num = 0; num < (words.Length); num++)
            {
                string s = words[num];
                var prop = this.GetType().GetProperty(s);
                var last = string.Empty;
                if (num != (words.Length - 1))
                    last = " and ";
                if (prop.PropertyType.ToString() == "System.String")
                {
                    var prop2 = this;
                    var nulltest = prop.GetValue(prop2,null);
                    var cond1 = string.Empty;
                    if (nulltest != null)
                    {
                        string cond = prop.GetValue(this, null).ToString();
                        cond = cond.Replace("'", "''");
                        cond1 = cond;
                    }
                    condition += s + "='" + cond1 + "'" + last;
                }
                else
                {
                    condition += s + "=" + prop.GetValue(this, null).ToString() + last;
                }
            }
            if (Exists(condition + " and " + KeyID + "<>" + this.ID.ToString()))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Update counterpart of CheckSaveDup, using the same '|' groups. It always shows UniqueMsg
        /// on a clash, as there is no option to stay silent.
        /// </summary>
        public virtual bool CheckUpdateDup()
        {
            string[] fields = null;
            if (UniqueID == string.Empty)
                return true;
            if (UniqueID.IndexOf("|") != -1)
            {
                fields = UniqueID.Split('|');
                foreach (string s in fields)
                {
                    if (CheckUniqueIDforUpdate(s))
                    {
                        Msg.Info(UniqueMsg);
                        return false;
                    }

                }
            }
            else
            {
                if (CheckUniqueIDforUpdate(UniqueID))
                {
                    Msg.Info(UniqueMsg);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true, after a warning, when any table in DeleteDepends has a row whose KeyID
        /// column equals rowid, so the dependent tables must name that column the same way.
        /// DeleteTitles is a parallel comma list used in the warning. An empty DeleteDepends
        /// returns false, meaning nothing blocks the delete.
        /// </summary>
        public bool CheckDepend(int rowid, string DeleteDepends, string DeleteTitles)
        {
            int count = 0;
            if (DeleteDepends == string.Empty)
                return false;
            string[] arr;
            string[] arr1 = new string[1];
            // A list without commas becomes a single entry. When DeleteTitles is given, it is
            // expected to have the same number of entries as DeleteDepends, matched by index.
            if (DeleteDepends.IndexOf(",") == -1)
            {
                arr = new string[1];
                arr[0] = DeleteDepends;
                if (DeleteTitles != string.Empty)
                {
                    arr1 = new string[1];
                    arr1[0] = DeleteTitles;
                }
            }
            else
            {
                arr = DeleteDepends.Split(',');
                if (DeleteTitles != string.Empty)
                    arr1 = DeleteTitles.Split(',');
            }
            string Titles = string.Empty;
            SQLQuery sq = new SQLQuery(true);
            for (int i = 0; i < arr.Length; i++)
            {
                DataTable dependentRows = SQLQuery.GetTable("select * from " + arr[i] + " where " + KeyID + "=" + rowid.ToString(), null);

                if (dependentRows.Rows.Count > 0)
                {
                    count++;
                    if (DeleteTitles != string.Empty)
                    {
                        // With one title, that title is used for any referencing table. With
                        // several, each referencing table adds its own title once, checked by
                        // substring. Example: "Sales,Purch" with titles "Sales,Purchase", both
                        // referenced, gives "Sales, Purchase" after the trailing ", " is trimmed
                        // below.
                        if (arr1.Length == 1)
                            Titles = arr1[0];
                        else
                        {
                            if (!Titles.Contains(arr1[i]))
                                Titles += arr1[i] + ", ";
                        }
                    }
                }
            }
            if (count > 0)
            {
                if (Titles != string.Empty)
                {
                    if (Titles.Substring(Titles.Length - 2, 2) == ", ")
                        Titles = Titles.Substring(0, Titles.Length - 2);
                    Msg.Warning("This member has a reference in " + Titles + " and cannot be deleted");
                }
                else
                {
                    Msg.Warning("Record cannot be deleted because it has a reference in table(s)");
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes audit rows only when UserProfile.isauditable is not 0. "insert" and "delete"
        /// write one AuditLogAddDel row; "update" writes one AuditLogUpdate row per Auditfield in
        /// values, so values must not be null for updates. Any other operation name writes nothing.
        /// </summary>
        public void SaveAuditLog(string operationname,int userid,Hashtable values = null,int rid=0,int headerid=0)
        {
            if (UserProfile.isauditable == 0)
                return;
            if ( (operationname == "insert") || (operationname == "delete") )
            {
                AuditLogAddDel adddel = new AuditLogAddDel();
                adddel.New();
                adddel.hrecordid = headerid;
                adddel.recordid = rid;
                adddel.tablename = TableName;
                adddel.operation = operationname;
                adddel.userid = userid;
                adddel.logdate = DateTime.Now;
                adddel.Save();
            }
            else if (operationname == "update")
            {
                AuditLogUpdate up = new AuditLogUpdate();
                Auditfield af;
                // The same AuditLogUpdate object is reused: New gives it a fresh key before each
                // Save, and only the fields set here change between rows. hrecordid is set only
                // when headerid is above 0.
                foreach (DictionaryEntry a in values)
                {
                    af = (Auditfield)a.Value;
                    up.New();
                    if (headerid > 0)
                        up.hrecordid = headerid;
                    up.recordid = rid;
                    up.tablename = TableName;
                    up.columnname = af.fieldname;
                    up.oldvalue = af.oldvalue;
                    up.newvalue = af.newvalue;
                    up.userid = userid;
                    up.logdate = DateTime.Now;
                    up.Save();
                }
            }
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL string, the same escaping Save and
        /// Update apply inline. Example: it's becomes it''s.
        /// </summary>
        public static string ParseQuote(string src)
        {
            return src.Replace("'", "''");
        }

        /// <summary>
        /// Filters the already loaded datatable in memory with DataTable.Select expression syntax,
        /// without querying the database. In reader mode there are no stored rows, so it returns
        /// null.
        /// </summary>
        public DataRow[] Select(string filterExpression)
        {
            if (!UseReader)
                return datatable.Select(filterExpression);
            return null;
        }

    }
}
