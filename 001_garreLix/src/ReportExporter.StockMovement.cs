/*
 * Builds a stock movement report for one item over a chosen period, and a separate per-item
 * balance report, then passes each finished DataTable to PreviewReportFile. The movement report
 * first sums an opening quantity as of the day before the start date, over every location and sort
 * value in scope. It then appends rows from five SQL queries: three add to a running total and two
 * subtract from it. It ends with a closing row that carries that total. The shared QueryCache
 * cursors are rewound and advanced inside the opening-balance loops, so their positions depend on
 * the order of those First and Next calls.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using garreLix;

public sealed partial class ReportExporter	{
	/// <summary>
	/// Shows the filter dialog and does nothing unless it returns OK. On OK, the table rows are
	/// built in this order: opening row, then the rows of each movement query, then the closing
	/// row.
	/// </summary>
	public static void PrintStockSummary(){
		DateRangeFilterForm frm = new DateRangeFilterForm();
		frm.StockLocationPanel.Visible = true;
		frm.PeriodPanel.Visible = true;
		frm.ItemPanel.Visible = true;
		// The item must be chosen, because its id from ItemCodeLabel filters every query below.
		frm.ItemCombo.Mandatory = true;
		frm.ObjectPanel.Visible = true;
		frm.Text = StringTable.elf(1331002497);
		// Each date literal in the concatenated SQL is wrapped on both sides by this delimiter,
		// read once from the user profile.
		string dateinc = UserProfile.dateinc;
		
		if(frm.ShowDialog() == DialogResult.OK){				
			// Every row added later sets the same eleven columns by the same keys. Each column's
			// type is resolved at run time from a type-name string, so a name that does not
			// resolve would give Columns.Add a null type.
			DataTable tab = new DataTable(StringTable.elf(1331040579));
			tab.Columns.Add(StringTable.elf(1331040629),Type.GetType(StringTable.elf(1331051611)));
			tab.Columns.Add(StringTable.elf(1331053922),Type.GetType(StringTable.elf(1331043841)));
			tab.Columns.Add(StringTable.elf(1331046509),Type.GetType(StringTable.elf(1331051611)));
			tab.Columns.Add(StringTable.elf(1331053855),Type.GetType(StringTable.elf(1331051611)));
			tab.Columns.Add(StringTable.elf(1331002535),Type.GetType(StringTable.elf(1331051611)));
			tab.Columns.Add(StringTable.elf(1331002549),Type.GetType(StringTable.elf(1331056653)));
			tab.Columns.Add(StringTable.elf(1331002565),Type.GetType(StringTable.elf(1331051611)));
			tab.Columns.Add(StringTable.elf(1331002581),Type.GetType(StringTable.elf(1331046531)));
			tab.Columns.Add(StringTable.elf(1331002603),Type.GetType(StringTable.elf(1331046531)));
			tab.Columns.Add(StringTable.elf(1331053868),Type.GetType(StringTable.elf(1331051611)));
			tab.Columns.Add(StringTable.elf(1331131768),Type.GetType(StringTable.elf(1331051611)));
			
			// Receives each parsed opening quantity. double.TryParse leaves it 0 when the text
			// does not parse.
			double qty = 0;
			DateTime dtfrom = frm.SelectedStartDate , dto = frm.SelectedEndDate;
			int nCategoryID = frm.ItemCodeLabel.IntegerValue;
			// A location id of 0 means no single location was picked, so the opening balance loops
			// over every row of CompanyQuery instead.
			int ntypeid = frm.StockLocationNameLabel.IntegerValue;
			
			// strsort stays empty when no sort entry is selected, unless the list holds one sort value.
			string strsort = string.Empty;
			if(frm.ObjectCombo.SelectedIndex != -1) {
				ObjStruct objsort = (ObjStruct)frm.ObjectCombo.Items[frm.ObjectCombo.SelectedIndex];
				strsort = objsort.objname;
			}
			
			double total = 0;
			
			DataRow rows = null;
			int nloop=0;
			string typecode = string.Empty;
			
			if(ntypeid == 0){
				nloop = QueryCache.CompanyQuery.Count;
				// When no location is picked, the report header shows this fixed text instead of
				// the combo text.
				typecode = StringTable.elf(1330926372);
			}else{
				nloop = 1;
				typecode = frm.StockLocationCombo.Text;
			}
			
			DataTable call21 = new DataTable(StringTable.elf(1331002616));
			int nsort = 0;
			// nsort is how many sort values the opening loop visits: every ConfigQuery row when
			// the combo is blank, otherwise only the chosen one. When exactly one row exists, that
			// row's value becomes strsort, so the single-sort filters below still have a name.
			if(frm.ObjectCombo.Text == string.Empty){
				nsort = QueryCache.ConfigQuery.Count;
				if(nsort == 1){
					QueryCache.ConfigQuery.First();
					strsort = QueryCache.ConfigQuery.GetString(StringTable.elf(1331131768));
				}
			} else {
				nsort = 1;
			}
			
			//Start From Current StockBalance
			dtfrom = dtfrom.AddDays(-1);
			double qq = 0;
			QueryCache.CompanyQuery.First();
			QueryCache.ConfigQuery.First();
			string strsortname = string.Empty;
			double qtyinit = 0;
			// dtfrom was moved back one day just above, so the opening balance is taken before the
			// period starts. For example, a start of the 10th queries balances as of the 9th, and
			// movements are then read from the 10th. The outer loop walks locations and the inner
			// loop walks sort values. Each pair adds its first-row quantity to qtyinit.
			for (int k=0;k<nloop;k++){									   //k = Loop Type
				if(frm.StockLocationNameLabel.IntegerValue == 0){
					// Only when all locations are in scope is the id taken from the current
					// CompanyQuery row. Otherwise the chosen id from before the loop is kept.
					ntypeid = QueryCache.CompanyQuery.GetInt32(StringTable.elf(1331099576));
				}
				// Rewinds ConfigQuery for each location so every location sees all sort values.
				// With a single sort, the name comes from strsort and the cursor position is not
				// read.
				if(nsort != 1){
					QueryCache.ConfigQuery.First();
				}
				for (int h=0;h<nsort;h++){								   //h = Loop Sort			

					if(nsort != 1) {
						strsortname = QueryCache.ConfigQuery.GetString(StringTable.elf(1331131768));
					}else{
						strsortname = strsort;									//sortname get from cbo sort.
					}
					// Parameter values are bound positionally under OleDb, so the array passed to
					// ExecuteProc must keep the order the procedure expects, not the order these
					// are declared in.
					OleDbParameter cityid = new OleDbParameter(StringTable.elf(1331131768),strsortname);
					OleDbParameter typeid = new OleDbParameter(StringTable.elf(1331053922),nCategoryID);
					OleDbParameter type_id = new OleDbParameter(StringTable.elf(1331099576),ntypeid);
					OleDbParameter compid = new OleDbParameter(StringTable.elf(1331043289),UserProfile.compid);
					OleDbParameter yearid = new OleDbParameter(StringTable.elf(1331051979),UserProfile.yearid);
					OleDbParameter date1 = new OleDbParameter(StringTable.elf(1331132170),dtfrom);
					OleDbParameter val = new OleDbParameter(StringTable.elf(1331072000),qq);
					// The database type chooses between calling a stored procedure and the
					// SQLUtils helper. Both return a table whose first row holds the quantity.
					if(ConnectionInfo.dbtype == StringTable.elf(1331132187) || ConnectionInfo.dbtype == StringTable.elf(1331132202)){							 	
						string ssql = StringTable.elf(1331002611);
						call21 = garreLix.SQLUtils.ExecuteProc(ssql,new OleDbParameter[]{typeid,type_id,compid, yearid, cityid,date1,val});
					}else{
						call21 = SQLUtils.GetTypeCurrStock(nCategoryID, ntypeid,dtfrom,strsortname);
					}
					
					// An empty result adds nothing, so a location or sort with no stock
					// contributes 0 to qtyinit.
					if(call21.Rows.Count >0){
						double.TryParse(call21.Rows[0][StringTable.elf(1331003161)].ToString(), out qty); 
						qtyinit += qty;
					}						
					QueryCache.ConfigQuery.Next();
				}
				// Moves CompanyQuery to the next location. It is rewound only once, before the
				// outer loop.
				QueryCache.CompanyQuery.Next();
			}
			//Stock Balance
			dtfrom = dtfrom.AddDays(1);
			if(call21.Rows.Count > 0){ 
				double.TryParse(call21.Rows[0][StringTable.elf(1331003161)].ToString(), out qty);	
			}
			
			// Opening row: dated at the restored start date, with qtyinit in the first quantity
			// column and 0 in the second.
			rows = tab.NewRow();
			rows[StringTable.elf(1331040629)] = UserProfile.compname;
			rows[StringTable.elf(1331053922)] = frm.ItemCodeLabel.Text;
			rows[StringTable.elf(1331046509)] = frm.ItemDescriptionLabel.Text;
			rows[StringTable.elf(1331053855)] = frm.ItemCombo.Text;
			rows[StringTable.elf(1331002535)] = string.Empty;
			rows[StringTable.elf(1331002549)] = dtfrom;
			rows[StringTable.elf(1331002565)] = StringTable.elf(1331003183);
			rows[StringTable.elf(1331002581)] = qtyinit;
			rows[StringTable.elf(1331002603)] = 0;
			// With several sort values the opening row gets one fixed label rather than a single
			// sort name.
			if(nsort == 1)	{
				strsortname = strsort;
			}else{
				strsortname = StringTable.elf(1331003195);
			}
			rows[StringTable.elf(1331131768)] = strsortname;
			rows[StringTable.elf(1331053868)] = string.Empty;
			tab.Rows.Add(rows);
			
			// total starts at the opening quantity. The query loops then add or subtract each
			// movement, so the closing row equals the opening plus the net movement.
			total +=qtyinit;
			
			int i;
			string strSQL = StringTable.elf(1331084183);

			#region SQLSELECTT
			// Each query is built by concatenation: the item id and company id go in as numbers,
			// and both dates are formatted with the same pattern and wrapped in dateinc.
			strSQL = StringTable.elf(1331003206) +

			 		 StringTable.elf(1331003335) + nCategoryID +
			 		 StringTable.elf(1331049146) + UserProfile.compid +			//  COMPID
			 		 StringTable.elf(1331003372) + dateinc +
			 		 dtfrom.ToString(StringTable.elf(1331050240)) + 			//  DTFROM
			 		 dateinc + StringTable.elf(1331048450) + dateinc + 
			 		 dto.ToString(StringTable.elf(1331050240)) + dateinc;		//  DTTO

			// The location condition is added only when the location combo has text. With a blank
			// combo every location is included, whatever value ntypeid was left holding by the
			// loop above.
			if(frm.StockLocationCombo.Text != string.Empty) {
				strSQL += StringTable.elf(1331003376) + ntypeid + StringTable.elf(1331084183);
			}
			
			if(nsort == 1){
				// The sort name is escaped with QuoteSqlText before it goes between quotes, and
				// the condition is added only in the single-sort case. With several sorts, each
				// row's own sort column is used instead.
				strSQL = strSQL + StringTable.elf(1331002907) + QuoteSqlText(strsortname) + StringTable.elf(1331049907);
			}
			#endregion
			
			// The first movement set: each row adds its quantity to total and goes in the first
			// quantity column.
			SQLQuery sq = new SQLQuery(false);
			sq.Execute(strSQL, null);
			for (i=0;i<sq.Count;i++)	{
				rows = tab.NewRow();
				total +=sq.GetDouble(StringTable.elf(1331144674));
				rows[StringTable.elf(1331040629)] = UserProfile.compname;
				rows[StringTable.elf(1331053922)] = frm.ItemCodeLabel.Text;
				rows[StringTable.elf(1331046509)] = frm.ItemDescriptionLabel.Text;
				rows[StringTable.elf(1331053855)] = frm.ItemCombo.Text;
				rows[StringTable.elf(1331002535)] = sq.GetString(StringTable.elf(1331058081));
				rows[StringTable.elf(1331002549)] = sq.GetDateTime(StringTable.elf(1331058250));
				rows[StringTable.elf(1331002565)] = StringTable.elf(1331002942);
				rows[StringTable.elf(1331002581)] = sq.GetDouble(StringTable.elf(1331144674));
				// Unlike the other query loops, this one stores a fixed text in the second
				// quantity column rather than the number 0.
				rows[StringTable.elf(1331002603)] = StringTable.elf(1331048286);
				rows[StringTable.elf(1331053868)] = sq.GetString(StringTable.elf(1331053999));
				// With several sorts the row shows its own sort value. With one sort it shows the
				// selected name.
				if(nsort != 1){
					strsortname = sq.GetString(StringTable.elf(1331131768));
				}else{
					strsortname = strsort;
				}
				rows[StringTable.elf(1331131768)] = strsortname;
				tab.Rows.Add(rows);
				sq.Next();
			}
			
			#region SQLSELECTR
			// Second movement set, filtered the same way. Its quantity is also added to total and
			// shown in the first quantity column.
			strSQL = StringTable.elf(1331002954) + 

			         StringTable.elf(1331003062) + nCategoryID +
			         StringTable.elf(1331003105) + UserProfile.compid +			//	 COMPID
			         StringTable.elf(1331001612) + dateinc +
			 		 dtfrom.ToString(StringTable.elf(1331050240)) +				//	 DTFROM
			 		 dateinc + StringTable.elf(1331048450) + dateinc + 
			 		 dto.ToString(StringTable.elf(1331050240)) + dateinc;		//   DTTO
			
			if(frm.StockLocationCombo.Text != string.Empty){
				strSQL = strSQL + StringTable.elf(1331001618) + ntypeid + StringTable.elf(1331084183);
			}
			
			if(nsort == 1){
				strSQL = strSQL + StringTable.elf(1331138481) + QuoteSqlText(strsortname) + StringTable.elf(1331049907);
			}
			#endregion
			
			SQLQuery sq1 = new SQLQuery(false);
			sq1.Execute(strSQL, null);
			for (i=0;i<sq1.Count;i++){
				rows = tab.NewRow();
				total +=sq1.GetDouble(StringTable.elf(1331132057));
				rows[StringTable.elf(1331040629)] = UserProfile.compname;
				rows[StringTable.elf(1331053922)] = frm.ItemCodeLabel.Text;
				rows[StringTable.elf(1331046509)] = frm.ItemDescriptionLabel.Text;
				rows[StringTable.elf(1331053855)] = frm.ItemCombo.Text;
				rows[StringTable.elf(1331002535)] = sq1.GetString(StringTable.elf(1331102858));
				rows[StringTable.elf(1331002549)] = sq1.GetDateTime(StringTable.elf(1331102842));
				rows[StringTable.elf(1331002565)] = StringTable.elf(1331001657);
				rows[StringTable.elf(1331002581)] = sq1.GetDouble(StringTable.elf(1331132057));
				rows[StringTable.elf(1331002603)] = 0;
				rows[StringTable.elf(1331053868)] = sq1.GetString(StringTable.elf(1331053999));
				if(nsort != 1){
					strsortname = sq1.GetString(StringTable.elf(1331131768));
				}else{
					strsortname = strsort;
				}
				rows[StringTable.elf(1331131768)] = strsortname;
				tab.Rows.Add(rows);
				sq1.Next();
			}

			#region SQLSELECTR
			// Third movement set, built from a different leading fragment. It too adds to total.
			strSQL = StringTable.elf(1331001667) + nCategoryID +
			         StringTable.elf(1331001851) + UserProfile.compid + 					//  COMPID
			         StringTable.elf(1331001345) + dateinc +
			 		 dtfrom.ToString(StringTable.elf(1331050240)) + 						//  DTFROM
			 		 dateinc + StringTable.elf(1331048450) + dateinc + 
			 		 dto.ToString(StringTable.elf(1331050240)) + dateinc;				//  DTTO
			
			if(frm.StockLocationCombo.Text != string.Empty){
				strSQL = strSQL + StringTable.elf(1331132047) + ntypeid + StringTable.elf(1331084183);
			}
			
			if(nsort == 1) {
				strSQL = strSQL + StringTable.elf(1331140638) + QuoteSqlText(strsortname) + StringTable.elf(1331049907);
			}
			#endregion
			
			SQLQuery sq2 = new SQLQuery(false);
			sq2.Execute(strSQL, null);
			
			for (i=0;i<sq2.Count;i++){
				total +=sq2.GetDouble(StringTable.elf(1331132057));
				rows = tab.NewRow();
				rows[StringTable.elf(1331040629)] = UserProfile.compname;
				rows[StringTable.elf(1331053922)] = frm.ItemCodeLabel.Text;
				rows[StringTable.elf(1331046509)] = frm.ItemDescriptionLabel.Text;
				rows[StringTable.elf(1331053855)] = frm.ItemCombo.Text;
				rows[StringTable.elf(1331002535)] = sq2.GetString(StringTable.elf(1331138125));
				rows[StringTable.elf(1331002549)] = sq2.GetDateTime(StringTable.elf(1331138253));
				rows[StringTable.elf(1331002565)] = StringTable.elf(1331137994);
				rows[StringTable.elf(1331002581)] = sq2.GetDouble(StringTable.elf(1331132057));
				rows[StringTable.elf(1331002603)] = 0;
				rows[StringTable.elf(1331053868)] = sq2.GetString(StringTable.elf(1331053999));

				// The same choice as in the other loops, with the branches swapped.
				if(nsort == 1){
					strsortname = strsort;
				} else {
					strsortname = sq2.GetString(StringTable.elf(1331131768));
				}
				rows[StringTable.elf(1331131768)] = strsortname;
				tab.Rows.Add(rows);
				sq2.Next();
			}

			#region SQLSELECTO
			// Fourth movement set. Its quantity is subtracted from total and shown in the second
			// quantity column, with 0 in the first.
			strSQL = StringTable.elf(1331001383) + 
			         StringTable.elf(1331001551) + nCategoryID +
			         StringTable.elf(1331001562) + UserProfile.compid +			//  COMPID
			         StringTable.elf(1331001612) + dateinc +
	 				 dtfrom.ToString(StringTable.elf(1331050240)) +				//  DTFROM
	 				 dateinc + StringTable.elf(1331048450) + dateinc + 
	 				 dto.ToString(StringTable.elf(1331050240)) + dateinc;		//  DTTO
			
			if(frm.StockLocationCombo.Text != string.Empty){
				strSQL = strSQL + StringTable.elf(1331001569) + ntypeid + StringTable.elf(1331084183);
			}
			
			if(nsort == 1){
				strSQL = strSQL + StringTable.elf(1330928524) + QuoteSqlText(strsortname) + StringTable.elf(1331049907);
			}
			#endregion
			
			SQLQuery sq3 = new SQLQuery(false);
			sq3.Execute(strSQL, null);
			for (i=0;i<sq3.Count;i++){
				rows = tab.NewRow();
				total -=sq3.GetDouble(StringTable.elf(1331072446));
				rows[StringTable.elf(1331040629)] = UserProfile.compname;
				rows[StringTable.elf(1331053922)] = frm.ItemCodeLabel.Text;
				rows[StringTable.elf(1331046509)] = frm.ItemDescriptionLabel.Text;
				rows[StringTable.elf(1331053855)] = frm.ItemCombo.Text;
				rows[StringTable.elf(1331002535)] = sq3.GetString(StringTable.elf(1331102858));
				rows[StringTable.elf(1331002549)] = sq3.GetDateTime(StringTable.elf(1331102842));
				rows[StringTable.elf(1331002565)] = StringTable.elf(1331104428);
				rows[StringTable.elf(1331002581)] = 0;
				rows[StringTable.elf(1331002603)] = sq3.GetDouble(StringTable.elf(1331072446));
				rows[StringTable.elf(1331053868)] = sq3.GetString(StringTable.elf(1331053999));
				if(nsort != 1){
					strsortname = sq3.GetString(StringTable.elf(1331131768));
				}else{
					strsortname = strsort;
				}
				rows[StringTable.elf(1331131768)] = strsortname;
				tab.Rows.Add(rows);
				sq3.Next();
			}

			#region SQLSELECTS
			// Fifth movement set, also subtracted. For example, an opening of 100 with additions
			// of 20 and 5 and subtractions of 30 and 10 gives a closing total of 85.
			strSQL = StringTable.elf(1331002954) +
			         StringTable.elf(1331002125) + nCategoryID +
			         StringTable.elf(1331002146) + UserProfile.compid +			//  COMPID
			         StringTable.elf(1331001612) + dateinc +
			 		 dtfrom.ToString(StringTable.elf(1331050240)) +				//  DTFROM
			 		 dateinc + StringTable.elf(1331048450) + dateinc + 
			 		 dto.ToString(StringTable.elf(1331050240)) + dateinc;		//  DTTO
			
			if(frm.StockLocationCombo.Text != string.Empty){
				strSQL = strSQL + StringTable.elf(1331002187) + ntypeid + StringTable.elf(1331084183);
			}
			
			if(nsort == 1){
				strSQL = strSQL + StringTable.elf(1330928524) + QuoteSqlText(strsortname) + StringTable.elf(1331049907);
			}
			#endregion
			
			SQLQuery sq4 = new SQLQuery(false);
			sq4.Execute(strSQL, null);
			for (i=0;i<sq4.Count;i++){
				rows = tab.NewRow();
				total -=sq4.GetDouble(StringTable.elf(1331132057));
				rows[StringTable.elf(1331040629)] = UserProfile.compname;
				rows[StringTable.elf(1331053922)] = frm.ItemCodeLabel.Text;
				rows[StringTable.elf(1331046509)] = frm.ItemDescriptionLabel.Text;
				rows[StringTable.elf(1331053855)] = frm.ItemCombo.Text;
				rows[StringTable.elf(1331002535)] = sq4.GetString(StringTable.elf(1331102858));
				rows[StringTable.elf(1331002549)] = sq4.GetDateTime(StringTable.elf(1331102842));
				rows[StringTable.elf(1331002565)] = StringTable.elf(1331002198);
				rows[StringTable.elf(1331002581)] = 0;
				rows[StringTable.elf(1331002603)] = sq4.GetDouble(StringTable.elf(1331132057));
				rows[StringTable.elf(1331053868)] = sq4.GetString(StringTable.elf(1331053999));
				if(nsort != 1){
					strsortname = sq4.GetString(StringTable.elf(1331131768));
				}else{
					strsortname = strsort;
				}
				rows[StringTable.elf(1331131768)] = strsortname;
				tab.Rows.Add(rows);
				sq4.Next();
			}
			
			//Stock Balance
			rows = tab.NewRow();
			// Closing row: dated at the end date, carrying the running total.
			rows[StringTable.elf(1331040629)] = UserProfile.compname;
			rows[StringTable.elf(1331053922)] = frm.ItemCodeLabel.Text;
			rows[StringTable.elf(1331046509)] = frm.ItemDescriptionLabel.Text;
			rows[StringTable.elf(1331053855)] = frm.ItemCombo.Text;
			rows[StringTable.elf(1331002535)] = string.Empty;
			rows[StringTable.elf(1331002549)] = dto;
			rows[StringTable.elf(1331002565)] = StringTable.elf(1331002235);
			rows[StringTable.elf(1331002581)] = total;
			rows[StringTable.elf(1331002603)] = 0;
			rows[StringTable.elf(1331053868)] = string.Empty;
			if(nsort == 1){
				strsortname = strsort;
			}else{
				strsortname = StringTable.elf(1331003195);
			}
			rows[StringTable.elf(1331131768)] = strsortname;
			tab.Rows.Add(rows);
			
			
			#region RunRep
			// The header parameter names and values are passed as two parallel arrays, matched by
			// position: company name, period and location text.
			if (tab.Rows.Count > 0) 
			{
				PreviewReportFile(tab,StringTable.elf(1331040579),StringTable.elf(1331002247),new string [] 
				                {StringTable.elf(1331040629),StringTable.elf(1330976842),StringTable.elf(1331099596)}, 
				                new string[]{UserProfile.compname,frm.SelectedPeriod.ToString(),typecode},
				                StringTable.elf(1331002285));
			}else{
				Msg.Warning(StringTable.elf(1331040681));
			}
			#endregion
		}
	}
	/// <summary>
	/// Shows a dialog where a location is required. It then fills one report row per record of a
	/// company-filtered base query, with three quantities looked up per item.
	/// </summary>
	public static void PrintBalanceReport(){
		DateRangeFilterForm frm = new DateRangeFilterForm();
		frm.StockLocationPanel.Visible = true;
		frm.PeriodPanel.Visible = false;
		frm.StockLocationCombo.Mandatory = true;
		frm.Text = StringTable.elf(1331002302);
		if(frm.ShowDialog() == DialogResult.OK){
			// The base table comes from the database. Four columns are added for the values filled
			// in below, and all rows share the chosen location's name.
			DataTable tabs = garreLix.SQLQuery.GetTable(StringTable.elf(1331002327) + UserProfile.compid,null);
			tabs.Columns.Add(StringTable.elf(1331142714),Type.GetType(StringTable.elf(1331046531)));
			tabs.Columns.Add(StringTable.elf(1331001877),Type.GetType(StringTable.elf(1331046531)));
			tabs.Columns.Add(StringTable.elf(1331001899),Type.GetType(StringTable.elf(1331046531)));
			tabs.Columns.Add(StringTable.elf(1331099596),Type.GetType(StringTable.elf(1331051611)));

			foreach(DataRow rows in tabs.Rows){
				rows[StringTable.elf(1331099596)] = frm.StockLocationCombo.Text;
				// Looks up the item at the selected location for the current company and year. The
				// item code comes from the row's own column.
				SQLQuery qst = new SQLQuery(StringTable.elf(1331001912) + rows[StringTable.elf(1331053922)].ToString() + StringTable.elf(1331132047) + frm.StockLocationNameLabel.IntegerValue + StringTable.elf(1331049146) + UserProfile.compid + StringTable.elf(1331049159) + UserProfile.yearid,false);
				// If this lookup returns nothing, the three numeric columns stay DBNull rather
				// than 0.
				if(qst.Count > 0){
					rows[StringTable.elf(1331001877)] = qst.GetDouble(StringTable.elf(1331132057));
					SQLQuery qf = new SQLQuery(StringTable.elf(1331001983) + UserProfile.compid + StringTable.elf(1330996491) + qst.GetString(StringTable.elf(1331053922)),false);
					if( qf.Count > 0 ){
						// Both follow-up lookups are keyed by the code from qst, and each falls
						// back to 0 when it finds no row.
						rows[StringTable.elf(1331142714)] = qf.GetDouble(StringTable.elf(1330996496));
					}else{
						rows[StringTable.elf(1331142714)] = 0;
					}
					SQLQuery qa = new SQLQuery(StringTable.elf(1330996519) + UserProfile.compid + StringTable.elf(1330996491) + qst.GetString(StringTable.elf(1331053922)),false);
					if(qa.Count > 0){
						rows[StringTable.elf(1331001899)] = qa.GetDouble(StringTable.elf(1330996663));
					}else{
						rows[StringTable.elf(1331001899)] = 0;
					}
				}
			}
			
			// Warns and returns without a preview when the base query returned no rows.
			if(tabs.Rows.Count <=0){
				Msg.Warning(StringTable.elf(1331040681));
				return;
			}
			
			#region RunRep
			PreviewReportFile(tabs,StringTable.elf(1331040579),StringTable.elf(1330996676),new string [] {
			       StringTable.elf(1331040629)}, new string[]{UserProfile.compname},StringTable.elf(1330996689));
			#endregion
		}
	}
	/// <summary>
	/// Makes text safe to place inside a single-quoted SQL literal by doubling each quote, so A'B
	/// becomes A''B. Null gives an empty string, so the filter then compares against ''.
	/// </summary>
	private static string QuoteSqlText(string value){
		if(value == null){
			return string.Empty;
		}
		return value.Replace("'", "''");
	}
}
