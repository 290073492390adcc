/*
 * Holds the program's shared settings and fixed texts as static classes and enums. These are the
 * connection settings SQLQuery opens SQLUtils.con with, name-valued keys, the progress-billing
 * list layout, grid column keys, SQL fragments and messages, list and delete setups for other
 * forms, mode numbers, and the column types that RSFlexGrid.AddColumn turns into cell types.
 * ConnectionInfo is the one part holding mutable shared state; apart from ColumnField.ToString
 * there is no behaviour. The SQL constants are fragments that are only complete once values are
 * concatenated between them, so each fragment is used together with the ones after it.
 */
using System;

namespace garreLix
{
    // Connection settings read at start (AppStartup) and used to open SQLUtils.con.
    public static class ConnectionInfo
    {
        /// <summary>
        /// SQLQuery.Command copies constring into SQLUtils.con each time the connection is not
        /// open, so it must hold a full OLE DB connection string before the first query. A change
        /// takes effect only at the next open, for example after CloseCon.
        /// </summary>
        public static string dbtype = string.Empty, constring = string.Empty, dbpath = string.Empty;
        public static string ServerName = string.Empty, DatabaseName = string.Empty, Username = string.Empty, Password = string.Empty;
    }

    // Texts the first commit lacks (names of data sources, report parameters, columns, SQL pieces
    // and messages). Like the hidden strings, each holds a text of its own: its own name.

    public static class Global
    {
        /// <summary>
        /// Each constant's value is its own identifier, so passing Global.dataNotFound hands over
        /// the text "dataNotFound" as a key, not a message.
        /// </summary>
        public const string SQLSelectEmailSetting = "SQLSelectEmailSetting", dataNotFound = "dataNotFound", emailNotSetup = "emailNotSetup";
        public const string fileAttachPDF = "fileAttachPDF", myDataSource = "myDataSource", paravarCompanyName = "paravarCompanyName";
        public const string paravarTitle = "paravarTitle", reportFolder = "reportFolder", reportTableDynamic = "reportTableDynamic";
        public const string sendReportSubject = "sendReportSubject";
    }

    public static class GlobalReport
    {
        /// <summary>
        /// Like Global, these values are their own names.
        /// </summary>
        public const string PathReport = "PathReport";
        public const string Pathtemp = "Pathtemp";
    }

    // ProgressBillingForm's texts, worked out from their uses there: its grid's columns are
    // ProgBillDetail's (and the contract item list's) columns; its SQL pieces are the text between
    // the values the form joins to them.
    public static class Constants
    {
        // The list, the form's record, its lines and its printout.
        public const string DSProgBillHeader = "vw_progbillheader", DSProgBillDetail = "progbilldetail", DSProgBillDetailItem = "progbilldetail";
        /// <summary>
        /// The six caption,width pairs line up one for one with ListCol137's six columns, for
        /// example "Bill No,100" with billno and "ID,0" with progbillid. Adding a column means
        /// adding to both in the same place.
        /// </summary>
        public const string ListHeading137 = "Bill No,100,Date,80,Project,150,Customer,150,Bill Amount,100,ID,0";
        /// <summary>
        /// ListSeq137 is a subset of ListCol137's columns.
        /// </summary>
        public const string ListCol137 = "billno,billdate,projcode,custname,billamt,progbillid", ListSeq137 = "billno,projcode,custname";
        /// <summary>
        /// Joined as SQLCompID + 1 + SQLYearID + 2, these give "compid=1 and yearid=2". The leading
        /// " and " is why SQLYearID can't start a condition.
        /// </summary>
        public const string SQLCompID = "compid=", SQLYearID = " and yearid=", ColDocID = "progbillid", ColDocNo = "billno";
        public const string ColPROGBILL1 = "Progress Billing", ColInvoiceNo = "Progress Billing", DocPROGBILL = "billdate", ColDocSeq = "ddocuid";
        public const string StatusNew = "New";
        /// <summary>
        /// The bill id is appended after the trailing "=", for example "... where progbillid=12".
        /// </summary>
        public const string InvoicePrint1 = "select * from vw_progbillheader join progbilldetail using (progbillid) where progbillid=";
        public const string RptHeader = "progbill", RptProgBill = "PROGBILL", ColTypeAmt = "compname";

        // The grid: column keys and captions.
        public const string ColDescrID = "itemcode", ColDescr = "itemdesc", ColQty = "unitqty", ColContQty = "unitqty", ColUnit = "unitcode";
        /// <summary>
        /// ColQuoteInvID and ColPrevAmt share "prevamt", just as ColQty and ColContQty share
        /// "unitqty". If a grid got columns under both names, RSFlexGrid.IndexOf would return only
        /// the first, and GetAuditData would skip the second.
        /// </summary>
        public const string ColUnitPrice = "unitcost", ColAmount = "totalcost", ColQuoteInvID = "prevamt", ColPrevAmt = "prevamt";
        public const string ColAdvPercent = "percomplete", ColBalance = "curamt", ColDueAmount = "totcomplete", ColRetention = "taxcode";
        public const string ColAccessPrice = "taxname", ColVATPerc = "taxrate", ColVATAmt = "taxamt", ColRetPerc = "retainage";
        public const string ColPaidAmt = "retainamt", ColItemID = "cimid", ColInvSeq = "contractitemid", ColVoAmt = "voamt", tbCompId = "compid";
        public const string lbDescrID = "Item Code", lbUnitDescr = "Description", lbQty = "Qty", lbUnit = "Unit", lbUnitPrice = "Unit Price";
        public const string lbAmount = "Amount", lbItemID = "Prev. Billed", lbAdvPercent = "% Complete", lbBalance = "This Bill";
        public const string lbRetention = "Tax Code", lbretenamt = "Tax Name", lbVATPerc = "VAT %", lbPaidAmt = "Retention";

        // Project, contract, customer and payment term lookups.
        public const string ColProjID = "projectid", ColProjCode = "projcode", ColProjName = "projname";
        /// <summary>
        /// Joined as SQLProjContract1 + 5 + SQLProjContract2 + 1, this reads "select c.* from
        /// projcontract c where c.projectid=5 and c.compid=1".
        /// </summary>
        public const string SQLProjContract1 = "select c.* from projcontract c where c.projectid=";
        public const string SQLProjContract2 = " and c.compid=";
        public const string ColCustCode = "contractno", ColCustAccCode = "contractdesc", ColContDate = "contractdate", ColContID = "projcontractid";
        public const string ColCustID = "custid", ColPaytermCode = "paytermcode", ColPaytermDescr = "paytermdesc", ColDuePeriod = "paytermid";
        public const string SQLCust = "select * from customer where custid=";
        public const string ColCustDescr = "custname", ColCaddr1 = "billaddr", ColTelno1 = "billcity", ColTelno2 = "billzipcode";
        public const string ColFax1 = "billstate", ColFax2 = "billcountry";
        /// <summary>
        /// The payment term code goes between the two parts, which wrap it in single quotes as an
        /// SQL string literal.
        /// </summary>
        public const string SQLPayterm1 = "select * from payterm where paytermcode='", SQLPayterm2 = "'";
        public const string SQLInvItem1 = "select * from projcontractitem where contractitemid=";
        /// <summary>
        /// Sums the amounts already billed for one contract item. The item id follows this part,
        /// and SQLCustCompany2 to 4 then add project, contract and cimid conditions, each with its
        /// value appended.
        /// </summary>
        public const string SQLCustCompany1 = "select sum(d.curamt) curamt from progbilldetail d join progbillheader h on h.progbillid = d.progbillid where d.contractitemid=";
        public const string SQLCustCompany2 = " and h.projectid=", SQLCustCompany3 = " and h.projcontractid=", SQLCustCompany4 = " and d.cimid=";
        /// <summary>
        /// "&lt;&gt;" followed by the current bill's id leaves that bill out of the sum. A match
        /// with no rows sums to SQL NULL, which SQLQuery.GetDouble reads as 0.
        /// </summary>
        public const string SQLCustCompany5 = " and h.progbillid<>";

        // What refers to a bill (a journal, a bank receipt, a receipt, an advance settlement), and
        // its ledger lines.
        public const string SQLInvoiceHeader1 = "select * from ojdetail where refid=", SQLInvoiceHeader2 = " and refno='", SQLInvoiceHeader3 = "'";
        public const string SQLJOURNAL1 = "select * from bvdetail where refid=";
        /// <summary>
        /// invid takes a bare number, while invno sits between SQLPAYMENT2's opening quote and
        /// SQLPAYMENT3's closing one.
        /// </summary>
        public const string SQLPAYMENT1 = "select * from payrecdetail where invid=", SQLPAYMENT2 = " and invno='", SQLPAYMENT3 = "'";
        public const string SQLGROUP1 = "select * from advsetdetail where invid=";
        /// <summary>
        /// Joined as WhereInvID + 5 + AndAccID + 7, these give "invid=5 and accid=7".
        /// </summary>
        public const string WhereInvID = "invid=", AndAccID = " and accid=";

        // Messages.
        public const string MsgSelectCont = "Please select a project first.", InvBilling = "Please select a project first.";
        public const string MsgLookupCust = "Please select a contract first.", MsgExistItemAlready = "This item is already in the bill.";
        public const string MsgInvalidPayterm = "Invalid payment term.", MsgAddGridIt = "Please select a row to remove.";
        public const string ErrorInvoiceID = "This bill is posted in a journal and cannot be changed.";
        public const string MsgendgtDate = "The due date cannot be before the contract date.";
        public const string MsgRetenHigher100 = "The percentage complete cannot be more than 100.";
        public const string MsgRetenLess100 = "The percentage complete must be more than 0.";
        public const string MsgCurBalMore = "The amount billed is more than the item amount.", MsgCurBalGT = "The amount billed is more than the item amount.";
        /// <summary>
        /// MsgCannotDelete is followed by the place names, each ending in "; ". For example,
        /// MsgCannotDelete + MsgAccountJournal + MsgARReceipt reads "This bill cannot be deleted,
        /// it is used in: Account Journal; AR Receipt; ".
        /// </summary>
        public const string MsgCannotDelete = "This bill cannot be deleted, it is used in: ", MsgAccountJournal = "Account Journal; ";
        public const string MsgARReceipt = "AR Receipt; ", MsgPlzSelectRecord = "Please select a record.";
    }

    public static class Language
    {
        /// <summary>
        /// Each value is its constant's own name.
        /// </summary>
        public const string E_ANYDOCUMENTNOTSELECTED = "E_ANYDOCUMENTNOTSELECTED", E_DETHASIBLANKVALUES = "E_DETHASIBLANKVALUES";
        public const string E_HEADERLINEINSTRUCTION = "E_HEADERLINEINSTRUCTION", E_STOCKLOCATIONEXISTSHEAD = "E_STOCKLOCATIONEXISTSHEAD";
        public const string REP_PRODENT = "REP_PRODENT";
    }

    // The production entry list's setup, as ProductEntryForm reads it.
    public static class DocTypes
    {
        /// <summary>
        /// The four caption,width pairs in ProdEntryTitles match ProdEntryColumns in order.
        /// ProdEntryColumnSeq lists two of those columns.
        /// </summary>
        public const string ProdEntryColumnSeq = "orderno,notes", ProdEntryColumns = "orderno,orderdate,notes,prodentid", ProdEntryTitles = "Number,100,Date,100,Notes,200,ID,0";
    }

    // ShipAddrForm's list (of the ShipAddr records, as VALRARIXListView reads it), its delete
    // check and the city lookup's columns.
    public static class StoredDef
    {
        /// <summary>
        /// The three title pairs match the three columns in order, with shipaddrid under "ID,0".
        /// </summary>
        public const string LIST_SHIPADR_TITLES = "Location,120,Address,250,ID,0", LIST_SHIPADR_COLUMNS = "shiploc,shipaddress,shipaddrid";
        /// <summary>
        /// LIST_SHIPADR_COND ends with "=", so a company id is appended to complete the condition,
        /// for example "compid=3".
        /// </summary>
        public const string LIST_SHIPADR_SEQ = "shiploc,shipaddress", LIST_SHIPADR_COND = "compid=", LIST_SHIPADR_CONS = "shiploc";
        /// <summary>
        /// DEL_SHIPADR_DEPENDS and DEL_SHIPADR_TITLES pair by position: poheader with "Purchase
        /// Order" and reqdetail with "Requisition". The two lists must keep the same order and
        /// count.
        /// </summary>
        public const string DEL_SHIPADR_TABLES = "shipaddr", DEL_SHIPADR_DEPENDS = "poheader,reqdetail", DEL_SHIPADR_TITLES = "Purchase Order,Requisition";
        public const string COMN_CITY_CITYNM = "cityname", COMN_CITY_AREACD = "statename", COMN_CITY_POST = "zipcode", COMN_CITY_CITYCD = "cityid";
    }

    public static class DB
    {
        /// <summary>
        /// As in Global, each value is its constant's own name.
        /// </summary>
        public const string cdb = "cdb", cdbcodegroup = "cdbcodegroup", cdbtitle = "cdbtitle", cdbview = "cdbview";
        public const string cdbviews = "cdbviews", codecop = "codecop", compal = "compal", compid = "compid", recno = "recno";
        public const string upddate = "upddate";
    }

    // A search column of the list popups: shown by its title.
    public struct ColumnField
    {
        public string column;
        public string title;
        public string coltype;
        /// <summary>
        /// Returning title means a WinForms list or combo box, which shows items by ToString,
        /// displays the caption while column and coltype travel with the item. A default struct has
        /// a null title.
        /// </summary>
        public override string ToString()
        {
            return title;
        }
    }

    // Held by MainForm for the session; it keeps no state of its own.
    public class SessionState
    {
    }

    // The forms' names for BaseForm.iMode: 0 while a new record is entered, 1 while one is edited.
    public static class AppMode { public const int AddNew = 0; }
    public static class EditMode { public const int emAdd = 0; }
    /// <summary>
    /// TKEDIT is the only non-zero value here. Every other class and enum gives just the add value
    /// 0, so comparing BaseForm.iMode with any of them tests only for a new record.
    /// </summary>
    public static class AccessMode { public const int NEW = 0, TKEDIT = 1; }
    public static class DataMode { public const int New = 0; }
    public static class SaveMode { public const int add = 0; }
    public enum Dmode { AddNew = 0 }

    /// <summary>
    /// As elsewhere in this file, the value is the constant's own name.
    /// </summary>
    public static class JournalType { public const string jtNormal = "jtNormal"; }
    /// <summary>
    /// The single member ReceivedAmt has the value 0.
    /// </summary>
    public enum enWord { ReceivedAmt }

    // Column types of RSFlexGrid.AddColumn, and the other spellings the forms use for them.
    public enum RSGColType
    {
        /// <summary>
        /// AddColumn maps Button to a button cell, ComboBox to a combo box, Boolean to a check box
        /// and Label to a locked label. Every other base type (Numeric, Currency, Date, Integer,
        /// None, Info) becomes a plain Text cell, so Amount, being Currency, gives a Text column.
        /// </summary>
        Text, Numeric, Currency, Button, Label, ComboBox, Date, Boolean, Integer, None, Info,
        /// <summary>
        /// Each alias has the same value as its base, so RSGColType.String == RSGColType.Text and
        /// both can't appear as case labels in one switch. Enum.ToString on such a value may return
        /// any of its names.
        /// </summary>
        String = Text, STRING = Text, TEXT = Text, reTXT = Text, eString = Text, colText = Text, colString = Text,
        stringCol = Text, COL_STRING = Text, CHAR = Text, chartype = Text, Varchar = Text, varchartype = Text,
        VALRARIXText = Text, RSGTRSGString = Text, pkRSGcoltypestring = Text, ColTypeExtString = Text, General = Text,
        SingleLine = Text, Code = Text, TypeStr = Text, NString = Text, Normal = Text, FieldString = Text,
        AutoCompletedString = Text, string_center = Text, TextBox = Text, COL_LINE = Text, MASKED = Text,
        Double = Numeric, DOUBLE = Numeric, eDouble = Numeric, colDouble = Numeric, COL_DOUBLE = Numeric, reFLT = Numeric,
        reNUM = Numeric, FieldFloat = Numeric, Decimal = Numeric, DECIMAL = Numeric, dec = Numeric, DecimalNumber = Numeric,
        decimalCol = Numeric, Number = Numeric, NUMBER = Numeric, number = Numeric, TypeNumber = Numeric, NUMERIC1 = Numeric,
        NUMERIC3 = Numeric, RSGTRSGNumeric = Numeric, Quantity = Numeric, TypeQty = Numeric, Percent = Numeric,
        Percentage = Numeric, FieldPercent = Numeric, colPercent = Numeric,
        Amount = Currency, AmountCurrency = Currency, currencyCol = Currency, colCurrency = Currency, eCurrency = Currency,
        COL_MONEY = Currency,
        reBTN = Button, eButton = Button, button = Button, BUTTON = Button, pkRSGcoltypebutton = Button,
        VALRARIXTextButton = Button, TypeLookup = Button, LookupCol = Button, Select = Button,
        /// <summary>
        /// Both aliases equal Label, so AddColumn locks these columns even when locked is false.
        /// </summary>
        CustReadOnlyDesc = Label, NoEdit = Label,
        Combo = ComboBox, reCMB = ComboBox, colComboBox = ComboBox, comboCol = ComboBox, combobox = ComboBox,
        COMBOBOX = ComboBox, TypeCombo = ComboBox, VALRARIXCombo = ComboBox, CustomCombo = ComboBox,
        DATE = Date, TextBoxDate = Date, VALRARIXDate = Date, FieldDate = Date, ColTypeExtDate = Date,
        colBoolean = Boolean, CheckBox = Boolean,
        /// <summary>
        /// These are equal to Integer, so they also become Text cells in AddColumn.
        /// </summary>
        TypeInt = Integer, INTEGER = Integer, Int = Integer, intCol = Integer, COL_INTEGER = Integer, ColTypeInteger = Integer,
        IntegerNumber = Integer, intkeytype = Integer, pkRSGcoltypeint = Integer, bigint = Integer,
        NONE = None, RSGTRSGNone = None,
    }
}
