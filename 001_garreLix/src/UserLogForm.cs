/*
 * Shows a self-refreshing list of logged-in users and lets an admin force one session inactive. On
 * load the form builds the columns of dtUser, fills its rows from a decrypted record, then starts
 * a 10-second timer. Each tick rebuilds the rows and then adds each row's duration and log id from
 * a per-user SQL query. logView runs in virtual mode, so logView_RetrieveVirtualItem builds items
 * by index from dtUser, and VirtualListSize must track the row count. The context-menu action
 * reads hidden columns of the selected item, calls a management method on that item's system and
 * closes its UserLog record.
 */
using garreLix;
using teldeVex;

//UserLogForm.
public sealed class UserLogForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Backing rows for the virtual list. Its columns are added once in resetdatatable, and its
    /// rows are cleared and refilled by every LoadUserInfo call.
    /// </summary>
    private System.Data.DataTable dtUser;

    private System.ComponentModel.IContainer components = null;

    public teldeVex.TALRIDEXView logView;

    private System.Windows.Forms.ColumnHeader columnHeader1;

    private System.Windows.Forms.ColumnHeader columnHeader2;

    private System.Windows.Forms.ColumnHeader columnHeader3;

    private System.Windows.Forms.ColumnHeader columnHeader4;

    private System.Windows.Forms.ColumnHeader columnHeader5;

    private System.Windows.Forms.Timer timer1;

    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

    private System.Windows.Forms.ToolStripMenuItem MakeUserInActive;

    private System.Windows.Forms.ColumnHeader columnHeader6;

    public UserLogForm()
    {
        this.dtUser = new System.Data.DataTable();
        this.InitializeComponent();
    }

    //UserLogForm_Load.
    private void UserLogForm_Load(object sender, System.EventArgs e)
    {
        this.BackColor = garreLix.UserProfile.backcolor;

        System.Drawing.Point p = garreLix.UserProfile.AlignForm(this, false);
        this.Location = p;

        // Runs only here, because adding a column name that already exists throws. It must come
        // before LoadUserInfo, which fills rows by column name.
        resetdatatable();

        LoadUserInfo();

        timer1.Enabled = true;
    }

    //LoadUserInfo.
    public void LoadUserInfo()
    {
        Enctxt enc = new Enctxt();
        RSSEncrypt2 e2 = new RSSEncrypt2();
        Users u = new Users();
        int i = 0, s = 0;

        // The record loaded with id 1 supplies encinfo, the encrypted session list that is
        // decrypted below with UserProfile.SaltKeyLicPwd.
        enc.Open(1);

        string encinfo = string.Empty;
        string decinfo = string.Empty;
        string[] encar = null;
        string[] encar1 = null;

        encinfo = enc.encinfo;

        decinfo = e2.Decrypt(encinfo, garreLix.UserProfile.SaltKeyLicPwd);

        // Each line is one session with comma-separated fields. Index 0 is the log id, 1 the login
        // time, 2 the user id and 4 the system name; index 3 is not read.
        encar = decinfo.Split('\n');

        // The last split element is skipped, which is the text after the final newline. For
        // example, "a\nb\n" splits into three parts and yields two rows.
        s = encar.Length - 1;
        dtUser.Clear();
        for (int x = 0; x < encar.Length - 1; x++)
        {
            encar1 = encar[x].Split(',');

            // A non-numeric field throws FormatException. When called from the timer this is
            // caught in timer1_Tick; when called from Load nothing catches it.
            i = System.Convert.ToInt32(encar1[2]);

            // The single Users object is reopened for each row, so only username is taken from it
            // before the next Open.
            u.Open(i);

            System.Data.DataRow drNew = dtUser.NewRow();

            //UserName.
            drNew[StringTable.elf(1331038678)] = u.username;
            //LoginTime.
            drNew[StringTable.elf(1331067156)] = encar1[1];
            //SystemName.
            drNew[StringTable.elf(1331067172)] = encar1[4];
            //Duration.
            drNew[StringTable.elf(1331067185)] = string.Empty;
            //UserId.
            drNew[StringTable.elf(1331067200)] = i;
            //LastLogId.
            drNew[StringTable.elf(1331067223)] = encar1[0];

            dtUser.Rows.Add(drNew);
        }

        logView.VirtualListSize = s;
        logView.Refresh();
    }

    //resetdatatable.
    private void resetdatatable()
    {
        dtUser.Columns.Add(StringTable.elf(1331038678), System.Type.GetType(StringTable.elf(1331051611)));
        dtUser.Columns.Add(StringTable.elf(1331067156), System.Type.GetType(StringTable.elf(1331051611)));
        dtUser.Columns.Add(StringTable.elf(1331067172), System.Type.GetType(StringTable.elf(1331051611)));
        dtUser.Columns.Add(StringTable.elf(1331067185), System.Type.GetType(StringTable.elf(1331051611)));
        dtUser.Columns.Add(StringTable.elf(1331067200), System.Type.GetType(StringTable.elf(1331043841)));
        dtUser.Columns.Add(StringTable.elf(1331067223), System.Type.GetType(StringTable.elf(1331043841)));
    }

    //LoadSystemName.
    private void LoadSystemName()
    {
        SQLQuery sql;
        System.DateTime logindt, now;
        int minutes, hours;
        string unit;

        // For each row, writes a duration string and the log id found by the query. Rows the query
        // does not match keep the empty duration set by LoadUserInfo.
        foreach (System.Data.DataRow dr in dtUser.Rows)
        {
            sql = new SQLQuery(true);

            // The query text is built from the row's user id and today's date, formatted twice.
            sql.Execute(StringTable.elf(1331067237) + dr[StringTable.elf(1331067200)].ToString() +
                StringTable.elf(1331067300) + System.DateTime.Today.ToString(StringTable.elf(1331050240)) +
                StringTable.elf(1331067336) + System.DateTime.Today.ToString(StringTable.elf(1331050240)) +
                StringTable.elf(1331067358), null);
            if (sql.Read())
            {
                dr[StringTable.elf(1331067223)] = sql.GetInt32(StringTable.elf(1331067223));

                //Get login datetime.
                logindt = sql.GetDateTime(StringTable.elf(1331067383));
                now = System.DateTime.Now;

                // Convert.ToInt32 rounds a double to the nearest integer, with ties going to the
                // even number. For example, 90.5 becomes 90 and 91.5 becomes 92.
                minutes = System.Convert.ToInt32((now - logindt).TotalMinutes);

                if (minutes <= 1)
                {
                    // A value of 1 becomes 60 and a value of 0 stays 0, shown with the unit string
                    // of this branch.
                    minutes *= 60;
                    unit = StringTable.elf(1331066900);
                    dr[StringTable.elf(1331067185)] = minutes.ToString() + unit;
                }
                else if (minutes > 1 && minutes < 60)
                {
                    unit = StringTable.elf(1331066887);
                    dr[StringTable.elf(1331067185)] = minutes.ToString() + unit;
                }
                else if (minutes >= 60)
                {
                    // For example, 135 minutes gives hours 2 and minutes 15. The result is "2",
                    // then the hour unit, then "15", then the minute unit.
                    hours = minutes;
                    minutes %= 60;
                    hours /= 60;
                    unit = string.Concat(hours, StringTable.elf(1331066917), minutes, StringTable.elf(1331066887));
                    dr[StringTable.elf(1331067185)] = unit;
                }
            }
        }

        logView.VirtualListSize = dtUser.Rows.Count;
        logView.Refresh();
    }

    //logView_RetrieveVirtualItem.
    private void logView_RetrieveVirtualItem(object sender, System.Windows.Forms.RetrieveVirtualItemEventArgs e)
    {
        // With no rows, e.Item is left unset.
        if (dtUser.Rows.Count == 0)
        {
            return;
        }

        System.Windows.Forms.ListViewItem lvItem = new System.Windows.Forms.ListViewItem();
        logView.VirtualListSize = dtUser.Rows.Count;
        logView.Items.Clear();

        //User Name.
        lvItem.Text = dtUser.Rows[e.ItemIndex][StringTable.elf(1331038678)].ToString();
        //Login Time.
        System.DateTime logintime = System.Convert.ToDateTime(dtUser.Rows[e.ItemIndex][StringTable.elf(1331067156)].ToString(),
            System.Globalization.CultureInfo.InvariantCulture);
        // The stored login time is parsed with the invariant culture and shown in
        // UserProfile.datefmt. A text that fails to parse throws inside this event handler.
        lvItem.SubItems.Add(logintime.ToString(garreLix.UserProfile.datefmt));
        //System Name.
        lvItem.SubItems.Add(dtUser.Rows[e.ItemIndex][StringTable.elf(1331067172)].ToString());
        //Login Duration.
        lvItem.SubItems.Add(dtUser.Rows[e.ItemIndex][StringTable.elf(1331067185)].ToString());
        //UserId.
        lvItem.SubItems.Add(dtUser.Rows[e.ItemIndex][StringTable.elf(1331067200)].ToString());
        //LastLogid.
        lvItem.SubItems.Add(dtUser.Rows[e.ItemIndex][StringTable.elf(1331067223)].ToString());

        // The subitem order is relied on by MakeUserInActive_Click, which reads index 2 as the
        // system name, 4 as the user id and 5 as the log id.
        e.Item = lvItem;
    }

    //MakeUserInActive_Click.
    private void MakeUserInActive_Click(object sender, System.EventArgs e)
    {
        // In virtual mode Items.Count reports VirtualListSize, so this returns when the list is
        // empty.
        if (logView.Items.Count == 0)
        {
            return;
        }

        if (logView.SelectedIndices.Count == 0)
        {
            return;
        }

        // Only the first selected index is used. Reading Items[si] in virtual mode raises
        // RetrieveVirtualItem and rebuilds that item from dtUser.
        int si = System.Convert.ToInt32(logView.SelectedIndices[0].ToString());
        int userid = System.Convert.ToInt32(logView.Items[si].SubItems[4].Text);
        string systemname = logView.Items[si].SubItems[2].Text;

        // Blocks the current user's own session on this machine.
        if (systemname == System.Environment.MachineName && userid == UserProfile.userid)
        {
            Msg.Warning(StringTable.elf(1331066938));
            return;
        }

        if (userid == 1 && UserProfile.IsAdmin != 1)
        {
            Msg.Warning(StringTable.elf(1331066963));
            return;
        }

        if (UserProfile.IsAdmin == 1)
        {
            if (System.Windows.Forms.MessageBox.Show(StringTable.elf(1331067015),
                StringTable.elf(1331067078), System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {

                string systemname1 = logView.Items[si].SubItems[2].Text;
                // The management scope path is built around the selected system name. A failure in
                // Connect or in the query is not caught here.
                System.Management.ManagementScope scope = new System.Management.ManagementScope(StringTable.elf(1331067095) + systemname1 + StringTable.elf(1331067118));
                scope.Connect();
                System.Management.ObjectQuery query = new System.Management.ObjectQuery(StringTable.elf(1331067128));
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
                System.Management.ManagementObjectCollection processList = searcher.Get();

                foreach (System.Management.ManagementObject process in processList)
                {
                    // The named method is invoked, with no arguments, on every object the query
                    // returns.
                    process.InvokeMethod(StringTable.elf(1331067711), null);
                }

                int logid = System.Convert.ToInt32(logView.Items[si].SubItems[5].Text);

                UserLog ul = new UserLog();
                ul.Open(logid);

                System.DateTime logout, logindt;
                logout = System.DateTime.Now;

                //Get last login datetime.
                SQLQuery sql = new SQLQuery(true);

                // The log id is appended to the query text. The result of Read is not checked
                // before GetDateTime reads the row.
                sql.Execute(StringTable.elf(1331067727) +
                    logid, null);

                sql.Read();

                logindt = sql.GetDateTime(StringTable.elf(1331067383));

                ul.Open(logid);

                // Abs keeps the duration positive if the login time is later than now. For
                // example, 150 minutes stores totalhours as 2.5.
                double dt = System.Math.Abs((logout - logindt).TotalMinutes);
                ul.totalminutes = dt;
                ul.logouttime = logout.ToString(StringTable.elf(1331067768));
                ul.totalhours = (dt / 60);
                ul.Update(UserProfile.userid);

                logView.Refresh();
            }
        }
        else
        {
            Msg.Warning(StringTable.elf(1331067788));
        }
    }

    //timer1_Tick.
    private void timer1_Tick(object sender, System.EventArgs e)
    {
        // LoadUserInfo rebuilds the rows first, and LoadSystemName then fills the duration and log
        // id of those new rows.
        try
        {
            LoadUserInfo();

            LoadSystemName();
        }
        catch (System.Exception exp)
        {
            Msg.WriteLog(StringTable.elf(1331046008) + exp.Message.ToString() + StringTable.elf(1331046031) + exp.StackTrace.ToString());
            Msg.Error(exp.Message);

            // After any failure the refresh stops, and nothing in this form turns the timer back
            // on.
            timer1.Enabled = false;
        }
    }

    //UserLogForm_KeyDown.
    private void UserLogForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // KeyPreview, set in InitializeComponent, lets the form see Escape before logView does.
        if (e.KeyCode == System.Windows.Forms.Keys.Escape)
        {
            this.Close();
        }
    }

    protected override void Dispose(bool disposing)
    {
        // components owns logView, the context menu and the timer.
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Columns 5 and 6 have width 0, which hides the user id and log id while keeping them as
    /// subitems for the menu action. The timer interval of 10000 ms sets the 10-second refresh.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.logView = new teldeVex.TALRIDEXView(this.components);
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.MakeUserInActive = new System.Windows.Forms.ToolStripMenuItem();
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        this.contextMenuStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // logView
        // 
        this.logView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader1,
        this.columnHeader2,
        this.columnHeader3,
        this.columnHeader4,
        this.columnHeader5,
        this.columnHeader6});
        this.logView.ContextMenuStrip = this.contextMenuStrip1;
        this.logView.FullRowSelect = true;
        this.logView.GridLines = true;
        this.logView.Location = new System.Drawing.Point(7, 7);
        this.logView.Name = StringTable.elf(1331067810);
        this.logView.Size = new System.Drawing.Size(574, 522);
        this.logView.TabIndex = 2;
        this.logView.UseCompatibleStateImageBehavior = false;
        this.logView.View = System.Windows.Forms.View.Details;
        this.logView.VirtualMode = true;
        this.logView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.logView_RetrieveVirtualItem);
        // 
        // columnHeader1
        // 
        this.columnHeader1.Text = StringTable.elf(1331067827);
        this.columnHeader1.Width = 200;
        // 
        // columnHeader2
        // 
        this.columnHeader2.Text = StringTable.elf(1331067843);
        this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.columnHeader2.Width = 85;
        // 
        // columnHeader3
        // 
        this.columnHeader3.Text = StringTable.elf(1331067858);
        this.columnHeader3.Width = 162;
        // 
        // columnHeader4
        // 
        this.columnHeader4.Text = StringTable.elf(1331067902);
        this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.columnHeader4.Width = 90;
        // 
        // columnHeader5
        // 
        this.columnHeader5.Text = StringTable.elf(1331067200);
        this.columnHeader5.Width = 0;
        // 
        // columnHeader6
        // 
        this.columnHeader6.Text = StringTable.elf(1331067400);
        this.columnHeader6.Width = 0;
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.MakeUserInActive});
        this.contextMenuStrip1.Name = StringTable.elf(1331067422);
        this.contextMenuStrip1.Size = new System.Drawing.Size(137, 26);
        // 
        // MakeUserInActive
        // 
        this.MakeUserInActive.Name = StringTable.elf(1331067430);
        this.MakeUserInActive.Size = new System.Drawing.Size(136, 22);
        this.MakeUserInActive.Text = StringTable.elf(1331067456);
        this.MakeUserInActive.Click += new System.EventHandler(this.MakeUserInActive_Click);
        // 
        // timer1
        // 
        this.timer1.Interval = 10000;
        this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
        // 
        // UserLogForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(587, 534);
        this.Controls.Add(this.logView);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.elf(1331067474);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.elf(1331067513);
        this.Load += new System.EventHandler(this.UserLogForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserLogForm_KeyDown);
        this.contextMenuStrip1.ResumeLayout(false);
        this.ResumeLayout(false);

    }
}
