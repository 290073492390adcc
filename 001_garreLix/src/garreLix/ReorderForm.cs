/*
 * Lists the current company's ongoing automatic reorders in an editable grid, lets the user change
 * each row's supplier and ship-to location through pop-up pickers, and then turns the rows into
 * purchase orders, one per supplier. On load the grid columns are defined, then the reorder rows
 * are fetched, given cost, rate and discount, and copied into the grid by column key. The create
 * step first empties the tmppos table and stages each qualifying grid row in it. It then groups
 * the staged rows by supplier and writes, for each supplier, a header with totals and tax,
 * compliance rows and one detail line per item. Hidden id columns in the grid carry the keys that
 * the pickers update and the create step reads back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FlexCell;

namespace garreLix
{
	public sealed class ReorderForm : Form
	{
		IContainer components;

		RSFlexGrid gridReorder;
		Elegant.Ui.Label lblInfo;
		Elegant.Ui.Button btnPO;
		Elegant.Ui.Button btnClose;

		/// <summary>
		/// reorderTable holds the query result plus four string columns filled row by row;
		/// reorderRows is the array, in table order, that fills grid rows 1 to n.
		/// </summary>
		DataTable reorderTable;
		DataRow[] reorderRows;

		public ReorderForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			gridReorder = new garreLix.RSFlexGrid();
			lblInfo = new Elegant.Ui.Label();
			btnPO = new Elegant.Ui.Button();
			btnClose = new Elegant.Ui.Button();
			SuspendLayout();

			gridReorder.AutoAddCheckCols = "";
			gridReorder.AutoAddRow = true;
			gridReorder.BackColorBkg = Color.WhiteSmoke;
			gridReorder.BackColorFixed = Color.GhostWhite;
			gridReorder.BackColorFixedSel = Color.GhostWhite;
			gridReorder.BackColorSel = SystemColors.Highlight;
			gridReorder.Cols = 3;
			gridReorder.EditDataSource = string.Empty;
			gridReorder.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			gridReorder.ForeignKey = string.Empty;
			gridReorder.FixedCols = 1;
			gridReorder.FixedRows = 1;
			gridReorder.KeyIndex = 0;
			gridReorder.Location = new Point(8, 44);
			gridReorder.MultiSelect = false;
			gridReorder.Name = "gridWP";
			gridReorder.Rows = 3;
			gridReorder.Size = new Size(886, 412);
			gridReorder.TabIndex = 0;
			gridReorder.ButtonClick += gridReorder_ButtonClick;

			lblInfo.Location = new Point(233, 14);
			lblInfo.Name = "lblInfo";
			lblInfo.Size = new Size(659, 14);
			lblInfo.TabIndex = 1;
			lblInfo.Text = "NOTE: This option will create one PO per supplier against all the new OnGoing Reorders";
			lblInfo.UseVisualThemeForForeground = false;

			btnPO.Id = "btnUpdate";
			btnPO.Location = new Point(9, 8);
			btnPO.Name = "btnPO";
			btnPO.Size = new Size(134, 27);
			btnPO.TabIndex = 2;
			btnPO.Text = "Create All POs";
			btnPO.Click += btnPO_Click;

			btnClose.Id = "btnClose";
			btnClose.Location = new Point(8, 461);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(75, 27);
			btnClose.TabIndex = 3;
			btnClose.Text = "Close";
			btnClose.Click += (s, a) => Close();

			AutoScaleDimensions = new SizeF(6F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(904, 492);
			Controls.Add(btnClose);
			Controls.Add(btnPO);
			Controls.Add(lblInfo);
			Controls.Add(gridReorder);
			Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "AllReorder";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "AllReorder";
			Load += AllReorder_Load;
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// SetupGrid must run before LoadReorders, because LoadReorders addresses cells by the
		/// column keys SetupGrid defines.
		/// </summary>
		private void AllReorder_Load(object sender, EventArgs e)
		{
			this.BackColor = UserProfile.backcolor;
			this.gridReorder.BackColor = UserProfile.backcolor;

			SetupGrid();
			LoadReorders();
		}

		void SetupGrid()
		{
			gridReorder.AddColumn("Code", "itemcode", RSGColType.eString, 60, 15, false, true);
			gridReorder.AddColumn("Item", "itemname", RSGColType.eString, 200, 50, false, true);
			gridReorder.AddColumn("Cost", "unitcost", RSGColType.eDouble, 80, 15, false, true);
			gridReorder.AddColumn("Qty", "reoqty", RSGColType.eDouble, 80, 15, true, false);
			gridReorder.AddColumn("UOM", "unitcode", RSGColType.eString, 60, 15, false, true);
			gridReorder.AddColumn("Rate", "unitrate", RSGColType.eCurrency, 70, 15, true, false);
			gridReorder.AddColumn("Disc %", "ratedisc", RSGColType.eDouble, 60, 15, false, false);
			gridReorder.AddColumn("Supplier", "suppname", RSGColType.eButton, 150, 15, true, false);
			gridReorder.AddColumn("Location", "shiploc", RSGColType.eButton, 120, 50, true, false);
			gridReorder.AddColumn("Loc. Address", "shipaddress", RSGColType.eButton, 200, 150, false, true);
			// The shipaddrid, suppid and itemid columns have width 0, so they are hidden, yet they
			// hold the keys that the pickers write and btnPO_Click reads.
			gridReorder.AddColumn("shipaddrid", "shipaddrid", 0, 15, false, CellTypeEnum.Edit, MaskEnum.None, 2, AlignmentEnum.RightCenter, string.Empty, false);
			gridReorder.AddColumn("suppid", "suppid", RSGColType.eString, 0, 15, false, false);
			gridReorder.AddColumn("itemid", "itemid", RSGColType.eString, 0, 15, false, false);

			// InitGrid follows all AddColumn calls; header row 0 then gets wrapped captions and a
			// 30-pixel height so that two-line headings fit.
			gridReorder.InitGrid(new Item(), string.Empty);

			gridReorder.Cell(0, "unitcost").WrapText = true;
			gridReorder.Cell(0, "reoqty").WrapText = true;
			gridReorder.Cell(0, "unitrate").WrapText = true;
			gridReorder.Cell(0, "suppname").WrapText = true;
			gridReorder.Row(0).Height = 30;
		}

		void LoadReorders()
		{
			// Rows are ordered by location and then supplier, so the grid shows them grouped that
			// way; the company id is concatenated into the SQL text.
			reorderTable = SQLQuery.GetTable("select distinct itemid,itemcode,itemname,suppid,suppname,reoqty,shiploc,shipaddress,shipaddrid,unitcode from vwAutoReorder where status='OnGoing' and compid = " + UserProfile.compid + " order by shiploc,suppname", null);
			reorderTable.Columns.Add("unitcost", Type.GetType("System.String"));
			reorderTable.Columns.Add("suppstatus", Type.GetType("System.String"));
			reorderTable.Columns.Add("unitrate", Type.GetType("System.String"));
			reorderTable.Columns.Add("ratedisc", Type.GetType("System.String"));

			if (reorderTable.Rows.Count > 0)
			{
				foreach (DataRow dr in reorderTable.Rows)
				{
					// The cost comes from the item table; when no item row matches, unitcost stays
					// DBNull and shows as an empty cell.
					SQLQuery item = new SQLQuery("select unitcost,unitcode from item where itemid = " + dr["itemid"], false);
					if (item.Count > 0)
						dr["unitcost"] = item.GetDouble("unitcost");

					dr["suppstatus"] = "NOT PRESENT";

					// The narrower lookup, filtered by item, by shiploc compared with the row's
					// suppid, and by company, supplies the rate column. Otherwise the item-only
					// lookup supplies unitrate, and with neither both fields become 0.
					SQLQuery item1 = new SQLQuery("select * from vwQtyOnBalGrRetOutStockReQC where itemid = " + dr["itemid"] + " and shiploc = " + dr["suppid"] + " and compid = " + UserProfile.compid, false);
					if (item1.Count > 0)
					{
						dr["unitrate"] = item1.GetDouble("rate");
						dr["ratedisc"] = item1.GetDouble("ratedisc");
					}
					else
					{
						SQLQuery item2 = new SQLQuery("select * from vwQtyOnBalGrRetOutStockReQC where itemid = " + dr["itemid"] + " and compid = " + UserProfile.compid, false);
						if (item2.Count > 0)
						{
							dr["unitrate"] = item2.GetDouble("unitrate");
							dr["ratedisc"] = item2.GetDouble("ratedisc");
						}
						else
						{
							dr["unitrate"] = 0;
							dr["ratedisc"] = 0;
						}
					}
				}

				// Select("1 = 1") returns every row. The grid gets count + 1 rows because row 0 is
				// the header: with 4 reorders Rows becomes 5, and i runs 1..4 reading
				// reorderRows[i - 1].
				reorderRows = reorderTable.Select("1 = 1");
				gridReorder.Rows = reorderRows.Length + 1;
				for (int i = 1; i < gridReorder.Rows; i++)
				{
					gridReorder.Cell(i, "itemcode").Text = reorderRows[i - 1]["itemcode"].ToString();
					gridReorder.Cell(i, "itemname").Text = reorderRows[i - 1]["itemname"].ToString();
					gridReorder.Cell(i, "unitcost").Text = reorderRows[i - 1]["unitcost"].ToString();
					gridReorder.Cell(i, "reoqty").Text = reorderRows[i - 1]["reoqty"].ToString();
					gridReorder.Cell(i, "unitcode").Text = reorderRows[i - 1]["unitcode"].ToString();
					gridReorder.Cell(i, "unitrate").Text = reorderRows[i - 1]["unitrate"].ToString();
					gridReorder.Cell(i, "ratedisc").Text = reorderRows[i - 1]["ratedisc"].ToString();
					gridReorder.Cell(i, "suppname").Text = reorderRows[i - 1]["suppname"].ToString();
					gridReorder.Cell(i, "suppid").Text = reorderRows[i - 1]["suppid"].ToString();
					gridReorder.Cell(i, "itemid").Text = reorderRows[i - 1]["itemid"].ToString();
					gridReorder.Cell(i, "shiploc").Text = reorderRows[i - 1]["shiploc"].ToString();
					gridReorder.Cell(i, "shipaddress").Text = reorderRows[i - 1]["shipaddress"].ToString();
					gridReorder.Cell(i, "shipaddrid").Text = reorderRows[i - 1]["shipaddrid"].ToString();
				}
			}
		}

		/// <summary>
		/// Header clicks are ignored. The clicked column decides which picker opens, anchored at
		/// the cell's top-left corner. A null result leaves the cells unchanged, and only the first
		/// selected row is used.
		/// </summary>
		void gridReorder_ButtonClick(object sender, Grid.ButtonClickEventArgs e)
		{
			if (e.Row == 0)
				return;

			if (e.Col == gridReorder.IndexOf("suppname"))
			{
				Rectangle r = gridReorder.Cell(e.Row, e.Col).Bounds;
				Point loc = r.Location;
				DataRow[] selectedRows = Supplier.ShowList(gridReorder, loc, "NOT PRESENT", 0);
				if (selectedRows != null)
				{
					gridReorder.Cell(e.Row, "suppname").Text = selectedRows[0]["suppname"].ToString();
					// The hidden suppid is updated together with the name, so the staged row
					// carries the id of the supplier shown.
					gridReorder.Cell(e.Row, "suppid").Text = selectedRows[0]["suppid"].ToString();
				}
			}

			if (e.Col == gridReorder.IndexOf("shiploc"))
			{
				Rectangle r = gridReorder.Cell(e.Row, e.Col).Bounds;
				Point loc = r.Location;
				DataRow[] selectedRows = ShipAddr.ShowList(gridReorder, loc);
				if (selectedRows != null)
				{
					gridReorder.Cell(e.Row, "shiploc").Text = selectedRows[0]["shiploc"].ToString();
					gridReorder.Cell(e.Row, "shipaddress").Text = selectedRows[0]["shipaddress"].ToString();
					gridReorder.Cell(e.Row, "shipaddrid").Text = selectedRows[0]["shipaddrid"].ToString();
				}
			}
		}

		/// <summary>
		/// Validates the grid, requires automatic numbering for the series used by NewID, stages
		/// rows in tmppos, and then creates one PO per distinct supplier.
		/// </summary>
		void btnPO_Click(object sender, EventArgs e)
		{
			if (!gridReorder.Validata(true))
				return;

			if (Document.IsAuto("Material Requisition") == false)
			{
				Msg.Warning("Series No is not Auto");
				return;
			}
			SQLQuery query = new SQLQuery("select max(poid) as maxid from tmppos", false);

			tmppos tmppos = new tmppos();		
			// tmppos is emptied before staging, so only this click's rows are grouped. A row is
			// staged only when its quantity is positive, it has a supplier name, and its supplier
			// and address ids are above 0; other rows are skipped without notice.
			tmppos.Delete("1 = 1");
			for (int i = 1; i < gridReorder.Rows; i++)
			{
				if (gridReorder.Cell(i, "reoqty").DoubleValue > 0 && gridReorder.Cell(i, "suppname").Text != string.Empty && gridReorder.Cell(i, "suppid").IntegerValue > 0 && gridReorder.Cell(i, "shipaddrid").IntegerValue > 0)
				{
					tmppos.New();
					tmppos.itemid = gridReorder.Cell(i, "itemid").IntegerValue;
					tmppos.itemname = gridReorder.Cell(i, "itemname").Text;
					tmppos.itemcode = gridReorder.Cell(i, "itemcode").Text;
					tmppos.reoqty = gridReorder.Cell(i, "reoqty").DoubleValue;
					tmppos.unitrate = gridReorder.Cell(i, "unitrate").DoubleValue;
					tmppos.ratedisc = gridReorder.Cell(i, "ratedisc").DoubleValue;
					tmppos.suppname = gridReorder.Cell(i, "suppname").Text;
					tmppos.suppid = gridReorder.Cell(i, "suppid").IntegerValue;
					tmppos.unitcode = gridReorder.Cell(i, "unitcode").Text;
					tmppos.shiploc = gridReorder.Cell(i, "shiploc").Text;
					tmppos.shipaddress = gridReorder.Cell(i, "shipaddress").Text;
					tmppos.shipaddrid = gridReorder.Cell(i, "shipaddrid").IntegerValue;
					tmppos.Save();
				}
			}

			Boolean msg1 = false;
			int id = 0;

			string taxcode = string.Empty;
			string taxname = string.Empty;
			int taxid = 0;
			double taxrate = 0;
			Settings setting = new Settings();
			setting.Open();
			// The tax comes from the settings' taxid. When no pytax row matches, the codes stay
			// blank and the rate is 0, so no tax is added.
			SQLQuery tax = new SQLQuery("select * from pytax where taxid = " + setting.taxid + " and compid = " + UserProfile.compid, false);
			if (tax.Count > 0)
			{
				taxcode = tax.GetString("code");
				taxname = tax.GetString("taxname");
				taxrate = tax.GetDouble("rate");
				taxid = setting.taxid;
			}

			DataTable tmpPos = SQLQuery.GetTable("select distinct suppid from tmppos", null);
			// Reached after tmppos has already been emptied, when no grid row qualified.
			if (tmpPos.Rows.Count == 0)
			{
				Msg.Warning("No Reorder Items Exist");
				return;
			}

			for (int i = 0; i < tmpPos.Rows.Count; i++)
			{
				double subtotal = 0, suppdisc = 0, totaldisc = 0, unitcost = 0, discamt = 0, netamt = 0;

				DataTable tmpItem = SQLQuery.GetTable("select * from tmppos where suppid = " + tmpPos.Rows[i]["suppid"].ToString(), null);

				PoHeader poheader = new PoHeader();
				PoDetail podetail = new PoDetail();
				Supplier supp = new Supplier();
				PoCompliance pocompliance = new PoCompliance();
				supp.Open((Int32)tmpPos.Rows[i]["suppid"]);

				// Example: rate 10, quantity 5 and discount 20% give unitcost 50 and discamt 10.
				// The subtotal after the discount is 40, and with a tax rate of 5% netamt is 2, so
				// the header's netamt is 42.
				for (int j = 0; j < tmpItem.Rows.Count; j++)
				{
					unitcost = (double)tmpItem.Rows[j]["unitrate"] * (double)tmpItem.Rows[j]["reoqty"];
					subtotal = subtotal + unitcost;

					suppdisc = (double)tmpItem.Rows[j]["ratedisc"];

					discamt = unitcost * (suppdisc / 100);
					totaldisc = totaldisc + discamt;
				}
				subtotal = subtotal - totaldisc;

				// Despite its name, netamt here holds the tax amount, which is stored as totaltax.
				netamt = subtotal * (taxrate / 100);

				Int32 ddocuid = 0;
				poheader.New();
				// NewID returns the PO number and sets ddocuid through ref; ddocuid is then stored
				// on the header.
				poheader.pono = Document.NewID("Material Requisition", ref ddocuid, string.Empty, true);
				poheader.podate = DateTime.Today;
				poheader.suppid = supp.ID;
				poheader.payterm = supp.payterm;
				poheader.paytermcode = supp.paytermcode;
				poheader.compid = UserProfile.compid;
				poheader.suppname = supp.suppname;
				poheader.suppaddress = supp.offaddr;
				poheader.delivdate = poheader.podate;
				poheader.status = "Open";
				poheader.type = "Material Requisition";
				// The header's ship-to is taken from the supplier's first staged row, while each
				// detail line keeps its own location.
				poheader.shipdesc = tmpItem.Rows[0]["shiploc"].ToString();
				poheader.shipaddress = tmpItem.Rows[0]["shipaddress"].ToString();
				poheader.shipaddrid = (Int32)tmpItem.Rows[0]["shipaddrid"];
				poheader.orderedby = UserProfile.username;
				poheader.orderedbyid = UserProfile.userid;
				poheader.totaltax = netamt;
				poheader.totaldisc = totaldisc;
				poheader.totalcost = subtotal;
				poheader.netamt = subtotal + netamt;
				poheader.compid = UserProfile.compid;
				poheader.yearid = UserProfile.yearid;
				poheader.ddocuid = ddocuid;
				poheader.Save();

				// Runs after poheader.Save so that poheader.ID can link each compliance row, each
				// saved with status 1.
				SQLQuery supplCompl = new SQLQuery("select * from vwSupplierCompliance where suppid = " + supp.ID + " order by complcode", false);
				if (supplCompl.Count > 0)
				{
					for (Int32 k = 0; k < supplCompl.Count; k++)
					{
						pocompliance.New();
						pocompliance.pocomplcode = supplCompl.GetString("complcode");
						pocompliance.pocomplname = supplCompl.GetString("complname");
						pocompliance.complid = supplCompl.GetString("complid");
						pocompliance.status = 1;
						pocompliance.poid = poheader.ID;
						pocompliance.Save();

						supplCompl.Next();
					}
				}

				// id counts the headers created and is reported at the end.
				id = id + 1;

				// Each line recomputes discount and tax by the same formulas as the header. Line
				// discamt, totalcost and taxamt therefore add up to the header's totaldisc,
				// totalcost and totaltax, apart from floating-point rounding.
				for (int j = 0; j < tmpItem.Rows.Count; j++)
				{
					podetail.New();
					podetail.poid = poheader.ID;
					podetail.itemtype = "Requisition";
					podetail.itemid = (Int32)tmpItem.Rows[j]["itemid"];
					podetail.itemcode = tmpItem.Rows[j]["itemcode"].ToString();
					podetail.itemname = tmpItem.Rows[j]["itemname"].ToString();
					podetail.unitcode = tmpItem.Rows[j]["unitcode"].ToString();
					podetail.unitcost = (double)tmpItem.Rows[j]["unitrate"];
					podetail.unitqty = (double)tmpItem.Rows[j]["reoqty"];
					podetail.ratedisc = (double)tmpItem.Rows[j]["ratedisc"];
					podetail.discamt = podetail.unitcost * podetail.unitqty * (podetail.ratedisc / 100);
					podetail.totalcost = podetail.unitcost * podetail.unitqty - podetail.discamt;
					podetail.shipdesc = tmpItem.Rows[j]["shiploc"].ToString();
					podetail.shipaddress = tmpItem.Rows[j]["shipaddress"].ToString();
					podetail.shipaddrid = (Int32)tmpItem.Rows[j]["shipaddrid"];
					podetail.taxcode = taxcode;
					podetail.taxname = taxname;
					podetail.taxrate = taxrate;
					podetail.taxid = taxid;
					podetail.taxamt = podetail.totalcost * (podetail.taxrate / 100);
					// srno numbers lines from 1 within each PO.
					podetail.srno = j + 1;
					podetail.Save();
					msg1 = true;
				}
			}

			// A message appears only if at least one detail line was saved; both branches show the
			// header count.
			if (msg1)
			{
				if (id > 1)
					Msg.Info(id.ToString() + " PO(s) has been generated");
				else
					Msg.Info(id.ToString() + " PO(s) has been generated");
			}
		}

		/// <summary>
		/// Removes the grid's active row and refuses when the active cell is on header row 0.
		/// </summary>
		void btnClose_Click(object sender, EventArgs e)
		{
			if (gridReorder.ActiveCell.Row == 0)
			{
				Msg.Warning("No row is Active");
				return;
			}

			gridReorder.DeleteRow(gridReorder.ActiveCell.Row);
		}
	}
}
