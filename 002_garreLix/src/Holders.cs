using System;

namespace garreLix
{
    // Connection settings read at start (AppStartup) and used to open SQLUtils.con.
    public static class ConnectionInfo
    {
        public static string dbtype = string.Empty, constring = string.Empty, dbpath = string.Empty;
        public static string ServerName = string.Empty, DatabaseName = string.Empty, Username = string.Empty, Password = string.Empty;
    }

    // Texts the first commit lacks (names of data sources, report parameters, columns, SQL pieces
    // and messages). Like the hidden strings, each holds a text of its own: its own name.

    public static class Global
    {
        public const string SQLSelectEmailSetting = "SQLSelectEmailSetting", dataNotFound = "dataNotFound", emailNotSetup = "emailNotSetup";
        public const string fileAttachPDF = "fileAttachPDF", myDataSource = "myDataSource", paravarCompanyName = "paravarCompanyName";
        public const string paravarTitle = "paravarTitle", reportFolder = "reportFolder", reportTableDynamic = "reportTableDynamic";
        public const string sendReportSubject = "sendReportSubject";
    }

    public static class GlobalReport
    {
        public const string PathReport = "PathReport";
        public const string Pathtemp = "Pathtemp";
    }

    public static class Constants
    {
        public const string AndAccID = "AndAccID", ColAccessPrice = "ColAccessPrice", ColAdvPercent = "ColAdvPercent";
        public const string ColAmount = "ColAmount", ColBalance = "ColBalance", ColCaddr1 = "ColCaddr1", ColContDate = "ColContDate";
        public const string ColContID = "ColContID", ColContQty = "ColContQty", ColCustAccCode = "ColCustAccCode";
        public const string ColCustCode = "ColCustCode", ColCustDescr = "ColCustDescr", ColCustID = "ColCustID";
        public const string ColDescr = "ColDescr", ColDescrID = "ColDescrID", ColDocID = "ColDocID", ColDocNo = "ColDocNo";
        public const string ColDocSeq = "ColDocSeq", ColDueAmount = "ColDueAmount", ColDuePeriod = "ColDuePeriod";
        public const string ColFax1 = "ColFax1", ColFax2 = "ColFax2", ColInvSeq = "ColInvSeq", ColInvoiceNo = "ColInvoiceNo";
        public const string ColItemID = "ColItemID", ColPROGBILL1 = "ColPROGBILL1", ColPaidAmt = "ColPaidAmt";
        public const string ColPaytermCode = "ColPaytermCode", ColPaytermDescr = "ColPaytermDescr", ColPrevAmt = "ColPrevAmt";
        public const string ColProjCode = "ColProjCode", ColProjID = "ColProjID", ColProjName = "ColProjName";
        public const string ColQty = "ColQty", ColQuoteInvID = "ColQuoteInvID", ColRetPerc = "ColRetPerc", ColRetention = "ColRetention";
        public const string ColTelno1 = "ColTelno1", ColTelno2 = "ColTelno2", ColTypeAmt = "ColTypeAmt", ColUnit = "ColUnit";
        public const string ColUnitPrice = "ColUnitPrice", ColVATAmt = "ColVATAmt", ColVATPerc = "ColVATPerc";
        public const string ColVoAmt = "ColVoAmt", DSProgBillDetail = "DSProgBillDetail", DSProgBillDetailItem = "DSProgBillDetailItem";
        public const string DSProgBillHeader = "DSProgBillHeader", DocPROGBILL = "DocPROGBILL", ErrorInvoiceID = "ErrorInvoiceID";
        public const string InvBilling = "InvBilling", InvoicePrint1 = "InvoicePrint1", ListCol137 = "ListCol137";
        public const string ListHeading137 = "ListHeading137", ListSeq137 = "ListSeq137", MsgARReceipt = "MsgARReceipt";
        public const string MsgAccountJournal = "MsgAccountJournal", MsgAddGridIt = "MsgAddGridIt", MsgCannotDelete = "MsgCannotDelete";
        public const string MsgCurBalGT = "MsgCurBalGT", MsgCurBalMore = "MsgCurBalMore", MsgExistItemAlready = "MsgExistItemAlready";
        public const string MsgInvalidPayterm = "MsgInvalidPayterm", MsgLookupCust = "MsgLookupCust", MsgPlzSelectRecord = "MsgPlzSelectRecord";
        public const string MsgRetenHigher100 = "MsgRetenHigher100", MsgRetenLess100 = "MsgRetenLess100", MsgSelectCont = "MsgSelectCont";
        public const string MsgendgtDate = "MsgendgtDate", RptHeader = "RptHeader", RptProgBill = "RptProgBill";
        public const string SQLCompID = "SQLCompID", SQLCust = "SQLCust", SQLCustCompany1 = "SQLCustCompany1";
        public const string SQLCustCompany2 = "SQLCustCompany2", SQLCustCompany3 = "SQLCustCompany3", SQLCustCompany4 = "SQLCustCompany4";
        public const string SQLCustCompany5 = "SQLCustCompany5", SQLGROUP1 = "SQLGROUP1", SQLInvItem1 = "SQLInvItem1";
        public const string SQLInvoiceHeader1 = "SQLInvoiceHeader1", SQLInvoiceHeader2 = "SQLInvoiceHeader2", SQLInvoiceHeader3 = "SQLInvoiceHeader3";
        public const string SQLJOURNAL1 = "SQLJOURNAL1", SQLPAYMENT1 = "SQLPAYMENT1", SQLPAYMENT2 = "SQLPAYMENT2";
        public const string SQLPAYMENT3 = "SQLPAYMENT3", SQLPayterm1 = "SQLPayterm1", SQLPayterm2 = "SQLPayterm2";
        public const string SQLProjContract1 = "SQLProjContract1", SQLProjContract2 = "SQLProjContract2", SQLYearID = "SQLYearID";
        public const string StatusNew = "StatusNew", WhereInvID = "WhereInvID", lbAdvPercent = "lbAdvPercent";
        public const string lbAmount = "lbAmount", lbBalance = "lbBalance", lbDescrID = "lbDescrID", lbItemID = "lbItemID";
        public const string lbPaidAmt = "lbPaidAmt", lbQty = "lbQty", lbRetention = "lbRetention", lbUnit = "lbUnit";
        public const string lbUnitDescr = "lbUnitDescr", lbUnitPrice = "lbUnitPrice", lbVATPerc = "lbVATPerc";
        public const string lbretenamt = "lbretenamt", tbCompId = "tbCompId";
    }

    public static class Language
    {
        public const string E_ANYDOCUMENTNOTSELECTED = "E_ANYDOCUMENTNOTSELECTED", E_DETHASIBLANKVALUES = "E_DETHASIBLANKVALUES";
        public const string E_HEADERLINEINSTRUCTION = "E_HEADERLINEINSTRUCTION", E_STOCKLOCATIONEXISTSHEAD = "E_STOCKLOCATIONEXISTSHEAD";
        public const string REP_PRODENT = "REP_PRODENT";
    }

    // The production entry list's setup, as ProductEntryForm reads it.
    public static class DocTypes
    {
        public const string ProdEntryColumnSeq = "orderno,notes", ProdEntryColumns = "orderno,orderdate,notes,prodentid", ProdEntryTitles = "Number,100,Date,100,Notes,200,ID,0";
    }

    public static class StoredDef
    {
        public const string COMN_CITY_AREACD = "COMN_CITY_AREACD", COMN_CITY_CITYCD = "COMN_CITY_CITYCD", COMN_CITY_CITYNM = "COMN_CITY_CITYNM";
        public const string COMN_CITY_POST = "COMN_CITY_POST", DEL_SHIPADR_DEPENDS = "DEL_SHIPADR_DEPENDS", DEL_SHIPADR_TABLES = "DEL_SHIPADR_TABLES";
        public const string DEL_SHIPADR_TITLES = "DEL_SHIPADR_TITLES", LIST_SHIPADR_COLUMNS = "LIST_SHIPADR_COLUMNS";
        public const string LIST_SHIPADR_COND = "LIST_SHIPADR_COND", LIST_SHIPADR_CONS = "LIST_SHIPADR_CONS", LIST_SHIPADR_SEQ = "LIST_SHIPADR_SEQ";
        public const string LIST_SHIPADR_TITLES = "LIST_SHIPADR_TITLES";
    }

    public static class DB
    {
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
    public static class AccessMode { public const int NEW = 0, TKEDIT = 1; }
    public static class DataMode { public const int New = 0; }
    public static class SaveMode { public const int add = 0; }
    public enum Dmode { AddNew = 0 }

    public static class JournalType { public const string jtNormal = "jtNormal"; }
    public enum enWord { ReceivedAmt }

    // Column types of RSFlexGrid.AddColumn, and the other spellings the forms use for them.
    public enum RSGColType
    {
        Text, Numeric, Currency, Button, Label, ComboBox, Date, Boolean, Integer, None, Info,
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
        CustReadOnlyDesc = Label, NoEdit = Label,
        Combo = ComboBox, reCMB = ComboBox, colComboBox = ComboBox, comboCol = ComboBox, combobox = ComboBox,
        COMBOBOX = ComboBox, TypeCombo = ComboBox, VALRARIXCombo = ComboBox, CustomCombo = ComboBox,
        DATE = Date, TextBoxDate = Date, VALRARIXDate = Date, FieldDate = Date, ColTypeExtDate = Date,
        colBoolean = Boolean, CheckBox = Boolean,
        TypeInt = Integer, INTEGER = Integer, Int = Integer, intCol = Integer, COL_INTEGER = Integer, ColTypeInteger = Integer,
        IntegerNumber = Integer, intkeytype = Integer, pkRSGcoltypeint = Integer, bigint = Integer,
        NONE = None, RSGTRSGNone = None,
    }
}
