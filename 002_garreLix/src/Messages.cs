/*
 * Holds the program's user-facing message texts as string constants, each named by an m-prefixed
 * four-digit code. Because they are const, every reference is replaced by the literal at compile
 * time, so callers read no state and create no instance. Most entries are complete sentences. Some
 * end in a trailing space or an unfinished phrase and need a name, value or status appended by the
 * caller before they are shown.
 */
using System;

namespace garreLix
{
    /// <summary>
    /// Members are reached through the type name, as in Messages.m0006; an instance would carry no
    /// data. As consts, a changed text reaches code in another assembly only after that code is
    /// rebuilt.
    /// </summary>
    public sealed class Messages
    {
        /// <summary>
        /// Codes rise in order but skip numbers (m0027 is followed by m0029, m0036 by m0042), so a
        /// new text cannot be placed by counting entries; pick an unused code, since two constants
        /// with one name will not compile.
        /// </summary>
        public const string m0001 = "At least one entry must be present in the list!";
        public const string m0002 = "Please select a record from the list and then click select button!";
        /// <summary>
        /// Ends with the word 'in' and has no trailing space or punctuation, so the caller supplies
        /// the separator: appending ' Projects!' gives 'This record cannot be deleted because it
        /// has dependent records in Projects!'.
        /// </summary>
        public const string m0003 = "This record cannot be deleted because it has dependent records in";
        public const string m0004 = "This record cannot be deleted because it is in use!";
        public const string m0005 = "The operation cannot be completed, please contact the administrator!";
        public const string m0006 = "Please select a record to delete!";
        public const string m0007 = "Are you sure to delete the selected record?";
        /// <summary>
        /// m0008 asks for both an attachment name and a file name, while m0009 asks for the name
        /// alone, so choose by which field the check found empty.
        /// </summary>
        public const string m0008 = "Please specify attachment name and file name!";
        public const string m0009 = "Please specify attachment name!";
        public const string m0010 = "No logo file is selected!";
        public const string m0011 = "Please specify width and height of the logo!";
        /// <summary>
        /// The embedded '\n' breaks the text into two lines after 'size.' when it is shown in a
        /// message box.
        /// </summary>
        public const string m0012 = "Your logo size is bigger than the regular size.\nIt will not fit on the report. It is recommended to resize the logo image!";
        /// <summary>
        /// The escaped quotes show In Use inside double quotes, and the text is worded as a
        /// question rather than a statement.
        /// </summary>
        public const string m0013 = "Please select a company from the list!";
        public const string m0014 = "Please select a group name!";
        public const string m0015 = "This group has contacts, you cannot delete this group without deleting contacts related to it!";
        public const string m0016 = "This project is already closed!";
        public const string m0017 = "Please specify first number for each number sequence!";
        /// <summary>
        /// Says only one number sequence may be active at once; m0260 covers the opposite case
        /// where none is active.
        /// </summary>
        public const string m0018 = "Multiple number sequence cannot be set as active at the same time!";
        public const string m0019 = "Please select a template name!";
        public const string m0020 = "Please specify sender's email id in email template!";
        public const string m0021 = "Please specify subject of the email!";
        public const string m0022 = "Please specify receiver email id!";
        /// <summary>
        /// The text states that contract cost must not exceed the project's total cost, and nothing
        /// more.
        /// </summary>
        public const string m0023 = "Total contract cost cannot be greater than project's total cost";
        public const string m0024 = "You have already selected this permission for screen!";
        public const string m0025 = "Your email has been sent!";
        public const string m0026 = "You are restricted to End user session!";
        public const string m0027 = "You cannot end your own session!";
        public const string m0029 = "You have already selected this invoice!";
        public const string m0030 = "Please select a Reference Type!";
        public const string m0031 = "";
        public const string m0032 = "This project is already marked as in progress!";
        public const string m0033 = "An error has occurred while setting the Picture!";
        public const string m0034 = "Please select the financial year!";
        public const string m0035 = "Please enter user name!";
        public const string m0036 = "The user name or password is incorrect, please try again !";
        public const string m0042 = "Please specify password!";
        public const string m0043 = "Please specify full name";
        public const string m0044 = "This user name is already present!";
        /// <summary>
        /// m0043 has the same words without the closing '!', so the code a caller picks decides the
        /// punctuation shown.
        /// </summary>
        public const string m0045 = "Please specify full name!";
        public const string m0046 = "You have already selected this cost type!";
        public const string m0047 = "You have already selected this phase!";
        public const string m0048 = "Please ensure that you have specified values for cost type code,description,unit,units and cost/unit for all cost types!";
        /// <summary>
        /// Words a rule that allows equal dates; m0451 words the stricter rule where the closing
        /// date must be later. For an opening and closing on the same day, only this wording
        /// matches a check that accepts it.
        /// </summary>
        public const string m0049 = "The closing date should be greater than or equal to the opening date!";
        public const string m0050 = "Please select a phase!";
        public const string m0051 = "Please specify a report name!";
        public const string m0052 = "Please specify a report file name!";
        public const string m0053 = "Please specify a module name!";
        public const string m0054 = "Please specify a data source type!";
        public const string m0055 = "Please specify a data source name!";
        public const string m0056 = "Please select a parameter to add from the list!";
        public const string m0058 = "You have been restricted from creating a new report!";
        public const string m0059 = "The report template is updated!";
        public const string m0060 = "You cannot delete the report!";
        public const string m0061 = "Are you sure to delete this Report Template?";
        public const string m0062 = "Only one template can be selected as a default template!";
        public const string m0063 = "Settings updated successfully !";
        public const string m0064 = "Please select a user from the list!";
        public const string m0065 = "The admin user cannot be deleted!";
        public const string m0066 = "User settings applied successfully!";
        public const string m0067 = "Please select a user group!";
        public const string m0068 = "To delete a user group, you must delete all users from the group first!";
        public const string m0069 = "Please select a row to be deleted from the grid!";
        public const string m0070 = "Please specify a valid date!";
        public const string m0071 = "Please select a source data file to import!";
        public const string m0072 = "The source data file does not exist on the specified path!";
        public const string m0073 = "Cannot read from the source file!";
        public const string m0074 = "The source data file does not contain data in tabular format (rows/columns)!";
        public const string m0075 = "Please select a source file and add data into the data grid first!";
        public const string m0076 = "Please select bid closing date column after bid opening date!";
        public const string m0077 = "Please select phase name column after phase code!";
        public const string m0078 = "Please select cost category column after cost type name!";
        public const string m0079 = "Please select cost type name column after cost type code!";
        public const string m0080 = "Please select cost type code column after phase code & phase name!";
        /// <summary>
        /// Contains '\n ' (a newline then a space), so the second line starts with one space. It
        /// ends with 'At least for ', so the caller appends the required column names.
        /// </summary>
        public const string m0081 = "Please select column names in the header (first) row of the data grid from drop down list. \n At least for ";
        public const string m0082 = "An unexpected error has occurred, please contact technical support!";
        public const string m0083 = "This record is auto updated, it cannot be deleted or updated manually!";
        public const string m0084 = "You have already selected this estimate number!";
        public const string m0085 = "You have already selected this project";
        public const string m0086 = "Delivery date should not be past to requisition date!";
        public const string m0087 = "Please select estimate number from the list for printing bid letter!";
        public const string m0088 = "Cannot generate number, problem in number sequence settings!";
        public const string m0089 = "No document data present, cannot generate number!";
        public const string m0090 = "You have already selected column";
        /// <summary>
        /// Ends with 'column' and no space, so an appended column name needs its own leading space.
        /// </summary>
        public const string m0100 = "Please select a supplier from the list!";
        public const string m0101 = "Items saved successfully!";
        public const string m0102 = "This item has been already selected!";
        public const string m0105 = "Please specify values for mandatory columns in the grid!";
        public const string m0106 = "Delivery date must be greater than order date!";
        public const string m0107 = "Please select a project first before selecting a phase or cost type!";
        public const string m0108 = "Please select purchase order from the list to create a stock receipt!";
        public const string m0109 = "A receipt for this purchase order has already been created!";
        public const string m0110 = "Records not found!";
        /// <summary>
        /// The text names 100 as the ceiling, so a percentage of 100 itself is allowed by its
        /// wording and 101 is not.
        /// </summary>
        public const string m0111 = "Percentage cannot be more than 100!";
        public const string m0112 = "Please select a customer first!";
        public const string m0113 = "Please select a record from the list!";
        /// <summary>
        /// Ends with 'for' and no space, so the appended field list needs a leading space.
        /// </summary>
        public const string m0114 = "Please ensure you have specified all values for";
        public const string m0116 = "Please select a contract item from the list!";
        public const string m0117 = "This year is already set as \"In Use\", do you want to change it?";
        public const string m0118 = "Are you sure you want to cancel the requisition?";
        public const string m0119 = "A canceled requisition cannot be modified!";
        public const string m0120 = "Are you sure you want to approve the selected requisition?";
        /// <summary>
        /// Rejects equality too: a start of 10:00 with an end of 10:00 falls under this message,
        /// while an end of 10:01 does not.
        /// </summary>
        public const string m0121 = "End time cannot be less than or equal to start time!";
        public const string m0122 = "You cannot edit account groups!";
        public const string m0123 = "This sub group cannot be deleted, it has related ledger accounts!";
        public const string m0124 = "Account group and sub group must be selected for the ledger account!";
        public const string m0125 = "Please specify a ledger account name!";
        public const string m0126 = "A ledger account with this name is already present!";
        public const string m0127 = "You cannot specify both debit and credit amounts for the ledger account!";
        public const string m0128 = "Ledger account(s) saved successfully!";
        public const string m0129 = "Please select an account group first!";
        public const string m0130 = "Account sub group name cannot be blank!";
        public const string m0131 = "Completed units cannot be greater than total units!";
        public const string m0132 = "Completed cost cannot be greater than total cost!";
        public const string m0133 = "Please ensure you have entered values for completed units!";
        /// <summary>
        /// Ends with 'this' and no space; appending ' phase!' gives 'You have already selected this
        /// phase!'.
        /// </summary>
        public const string m0134 = "You have already selected this";
        public const string m0135 = "Please specify financial year name!";
        public const string m0136 = "Please set revision counter length!";
        public const string m0137 = "Data has been imported successfully !";
        public const string m0138 = "Importing data is not successful!";
        public const string m0139 = "You can set only one default stock location!";
        public const string m0140 = "At least one location should be set as default!";
        public const string m0141 = "Please select the stock location name from the list!";
        public const string m0142 = "Please select item category from the list!";
        public const string m0144 = "Please select a purchase order from the list!";
        public const string m0146 = "This year cannot be deleted, it is in use !";
        /// <summary>
        /// States two limits in one text: open years must follow each other, and at most the last
        /// two may be open.
        /// </summary>
        public const string m0147 = "You cannot keep non-sequential years open. Only last 2 years can be open for transactions!";
        public const string m0150 = "This year is already closed!";
        public const string m0151 = "This year cannot be closed, it is in use!";
        public const string m0152 = "You cannot close this year, previous financial year is still open!";
        public const string m0153 = "Please select a year to close!";
        public const string m0157 = "Please specify reference number!";
        public const string m0158 = "Received quantity cannot be greater than ordered quantity!";
        public const string m0159 = "This filename is already present, do you want to overwrite?";
        public const string m0161 = "This requisition has been already approved!";
        public const string m0162 = "An error has occurred while loading items!";
        public const string m0163 = "Received quantity cannot be zero!";
        public const string m0165 = "Due date cannot be less than invoice date!";
        public const string m0166 = "Source and destination stock location cannot be same!";
        public const string m0167 = "Transfer quantity cannot be greater than available stock quantity!";
        public const string m0168 = "Approved date cannot be less than entry date!";
        public const string m0169 = "No pending purchase orders found!";
        public const string m0170 = "You have already selected this compliance!";
        /// <summary>
        /// The escaped quotes make Activity By appear inside double quotes.
        /// </summary>
        public const string m0171 = "Please specify value for \"Activity By\"!";
        public const string m0172 = "You have already selected this contract item!";
        public const string m0174 = "This estimate is already marked as withdrawn!";
        public const string m0175 = "This estimate is already marked as won!";
        public const string m0176 = "This estimate is already marked as closed!";
        public const string m0177 = "You have already selected this labor category!";
        /// <summary>
        /// m0201 carries the same text, so changing the wording of one leaves the other as it is.
        /// </summary>
        public const string m0178 = "You have already selected this item!";
        /// <summary>
        /// Combines two conditions. Debit 500 with credit 500 meets the wording, debit 500 with
        /// credit 400 does not, and 0 with 0 does not either, because the amounts must also be
        /// non-zero.
        /// </summary>
        public const string m0179 = "Debit and credit amount must match and should not be zero!";
        public const string m0182 = "Please specify payment amount less than current bank balance!";
        public const string m0183 = "This project's billing is already complete!";
        public const string m0184 = "Percent complete value cannot be greater than remaining value!";
        public const string m0185 = "Please check for Total percent completed!";
        /// <summary>
        /// Differs from m0165 only in the capital D of 'Due Date'.
        /// </summary>
        public const string m0186 = "Due Date cannot be less than invoice date!";
        public const string m0187 = "Please select a contract number before selecting a contract item!";
        public const string m0188 = "Are you sure you want to change the estimate status as Withdrawn?";
        public const string m0189 = "Are you sure you want to change the estimate status as Won?";
        public const string m0190 = "Are you sure you want to close this estimate?";
        public const string m0191 = "Are you sure you want to change the project status to In Progress?";
        public const string m0192 = "Are you sure you want to close the project?";
        public const string m0193 = "A receipt cannot be prepared for scheduled purchase order!";
        public const string m0194 = "Please make sure to validate all the supplier compliances!";
        public const string m0195 = "You have already selected this participant!";
        public const string m0197 = "You have already selected this foreman name!";
        public const string m0198 = "Please specify a delivery date!";
        public const string m0199 = "Please select a requisition number from the list!";
        public const string m0200 = "Stock is not sufficient for transfer from the location!";
        public const string m0201 = "You have already selected this item!";
        public const string m0202 = "Please specify the contract item code!";
        public const string m0203 = "Please specify the item!";
        public const string m0204 = "Please enter the valid material rates!";
        public const string m0205 = "The payment for the purchase journal saved successfully!";
        public const string m0206 = "The amount being paid must not be zero!";
        public const string m0207 = "The amount being paid cannot be more than bill due amount!";
        public const string m0209 = "The account balance is not sufficient to make the payment";
        public const string m0210 = "Please select a bank account!";
        public const string m0211 = "Purchase journal for this order is already posted!";
        public const string m0212 = "Received amount should not exceed balance amount!";
        public const string m0214 = "To create a single stock receipt, please select purchase orders of any one supplier!";
        public const string m0215 = "Please specify a frequency count!";
        public const string m0216 = "Please specify a valid payment term code!";
        public const string m0217 = "Please specify a valid revenue group code!";
        public const string m0218 = "Please specify a valid tax code!";
        public const string m0219 = "Please specify a valid project code!";
        public const string m0220 = "Please specify a zip code available in the city master!";
        public const string m0221 = "Please specify a valid country code!";
        public const string m0222 = "You cannot delete this contact, it has dependent transmittal records!";
        public const string m0223 = "Please select text from drop down to insert on the template!";
        public const string m0224 = "Cannot insert data field!";
        public const string m0225 = "Only one bank's check number series can be set as active, please verify!";
        /// <summary>
        /// The text compares lengths only: first number 000100 and last number 999999 both have six
        /// characters, so they meet the rule.
        /// </summary>
        public const string m0226 = "Length of first check number and last check number should be same!";
        public const string m0227 = "Record Updated successfully";
        public const string m0228 = "From journal no. and To journal no. should not be same!";
        public const string m0229 = "Please select From journal number from list to print!";
        public const string m0230 = "Please select To journal number from list to print!";
        public const string m0231 = "Check design of selected bank is not available, please first set check design for bank!";
        public const string m0232 = "Please specify project details!";
        public const string m0233 = "This journal is not approved, you cannot make a payment!";
        public const string m0234 = "This journal has already been approved!";
        public const string m0235 = "This journal has already approved, you cannot cancel it!";
        public const string m0236 = "This journal has already been canceled!";
        public const string m0237 = "Email can be sent for paid and partially paid invoices only!";
        public const string m0238 = "Please specify billing email address for supplier!";
        public const string m0239 = "You cannot delete master invoice which has recurred invoice!";
        public const string m0240 = "You cannot delete paid invoice without deleting its receipt!";
        public const string m0241 = "This invoice is not approved, you cannot make payment!";
        public const string m0242 = "This invoice is already approved!";
        public const string m0243 = "This invoice has already approved, you cannot cancel it!";
        public const string m0244 = "This invoice is already canceled!";
        public const string m0245 = "The payment for the subcontract invoice saved successfully!";
        public const string m0246 = "You cannot change customer in edit mode!";
        public const string m0247 = "You must enter settlement amount for at least one invoice!";
        public const string m0248 = "Settlement amount should not exceed due amount!";
        public const string m0249 = "Settlement amount should not exceed advance due for settlement!";
        public const string m0250 = "Please select payment type first!";
        public const string m0251 = "Please select invoice type first!";
        public const string m0252 = "Source and destination company cannot be same!";
        public const string m0253 = "There is no table to copy!";
        public const string m0254 = "Please select screen name to copy data!";
        public const string m0255 = "Please select source company!";
        public const string m0256 = "Please select destination company!";
        public const string m0257 = "There is no data in table to copy!";
        public const string m0258 = "Data copied successfully!";
        public const string m0259 = "Please select a row to copy!";
        public const string m0260 = "At least one Document serial must be Active!";
        public const string m0261 = "You can only set yearly reset interval for Project!";
        public const string m0263 = "Number Sequence records saved successfully!";
        public const string m0264 = "Please select column Item Group Name after Item Group Code!";
        public const string m0265 = "Please select column Item Category Name after Item Category Code!";
        public const string m0266 = "Before closing this year you must open a new financial year!";
        public const string m0267 = "At least 1 financial year must be in use!";
        /// <summary>
        /// Matches the two-year limit worded in m0147, and m0267 sets the lower bound of one year
        /// in use.
        /// </summary>
        public const string m0268 = "Only 2 financial years can be set as in use, other financial years must be closed!";
        public const string m0269 = "Please select report template to save!";
        public const string m0270 = "Please select report template to reset!";
        public const string m0271 = "You cannot set this path as report path, the logged in user does not have permissions to write to this folder!";
        public const string m0272 = "Please specify values in all fields!";
        public const string m0273 = "Please enter User Group Name!";
        public const string m0284 = "You cannot login by this user name, some one has already logged in by this user name!";
        public const string m0285 = "Already added to favorites!";
        /// <summary>
        /// Ends with ': ', so the year name is appended directly. m0288 follows the same pattern,
        /// but there the caller appends both the company and the year.
        /// </summary>
        public const string m0287 = "Current financial year has been switched to : ";
        public const string m0288 = "Current company and financial year has been switched to : ";
        public const string m0291 = "This subcontract is already closed, you cannot open it!";
        /// <summary>
        /// Ends with 'as ' and no closing mark, so the caller completes the question with the
        /// status name.
        /// </summary>
        public const string m0292 = "Are you sure to change status as ";
        public const string m0293 = "Closed subcontract cannot be canceled!";
        public const string m0294 = "Canceled subcontract cannot be closed!";
        public const string m0295 = "This contract is in progress, are you sure to change status as Closed?";
        public const string m0296 = "Expected end date should be greater than start date!";
        public const string m0297 = "This subcontract is in progress, cannot modify it!";
        public const string m0298 = "Start date should not be less than contract date!";
        public const string m0299 = "A closed subcontract cannot be modified!";
        public const string m0300 = "You cannot modify the Admin Permissions!";
        public const string m0301 = "Are you sure you want to delete User Group?";
        public const string m0302 = "You cannot delete Admin Group!";
        public const string m0303 = "You cannot delete Regular User Group!";
        public const string m0306 = "Select at least one permission for the User Groups!";
        public const string m0307 = "You cannot modify the Admin group!";
        public const string m0308 = "Please select User Group to modify!";
        public const string m0309 = "Cannot remove from user group, User at least present in one User Group!";
        public const string m0310 = "Are you sure to remove the user from selected user group?";
        public const string m0311 = "Are you sure you want to delete the selected user?";
        public const string m0312 = "This requisition is used in another purchase order!";
        public const string m0313 = "The order has been marked successfully!";
        public const string m0314 = "The selected purchase order is already marked as Ordered!";
        public const string m0315 = "You cannot change status of the order once it is received!";
        public const string m0316 = "You cannot change status from partially received to ordered!";
        public const string m0317 = "Are you sure you want to mark this order as Ordered?";
        public const string m0318 = "This order is not received completely, cannot post the purchase journal!";
        public const string m0319 = "At least one number sequence must be set to auto and active for change order number generation!";
        public const string m0320 = "The selected record is not a purchase order!";
        public const string m0321 = "You cannot delete this purchase order because a change order has been created from it!";
        public const string m0322 = "You cannot end session of Admin user!";
        public const string m0323 = "Are you sure you want to end session of the selected user?";
        public const string m0324 = "Please ensure you have specified financial year details correctly!";
        public const string m0326 = "Please ensure you have specified stock location correctly!";
        public const string m0327 = "Settings for new company saved successfully!";
        public const string m0328 = "Company settings already exists!";
        public const string m0329 = "Please reset your check book, checks in previous check book has finished!";
        public const string m0330 = "There is no new financial year having open status!";
        public const string m0331 = "Cannot carry forward balances, an error has occurred!";
        public const string m0332 = "Balances carried forward successfully!";
        public const string m0333 = "Are you sure you want to Reset Check Template? ";
        public const string m0334 = "Please select a template!";
        public const string m0336 = "You cannot delete this company!";
        public const string m0338 = "Please specify valid group code!";
        public const string m0339 = "Please specify valid department!";
        /// <summary>
        /// Takes the field name from the caller: 'Please specify valid ' plus 'unit' reads 'Please
        /// specify valid unit'. m0339 is the complete form for a department.
        /// </summary>
        public const string m0340 = "Please specify valid ";
        /// <summary>
        /// m0341 and m0342 both end in a trailing space and need the kind of record appended, as in
        /// 'You cannot delete system defined ' plus 'units'.
        /// </summary>
        public const string m0341 = "You cannot modify system defined ";
        public const string m0342 = "You cannot delete system defined ";
        public const string m0343 = "User group already exist!";
        public const string m0344 = "Default location is already set, You cannot set this location as default!";
        public const string m0345 = "Unit Conversion saved successfully!";
        public const string m0346 = "You cannot set both units and unit code same!";
        /// <summary>
        /// Ends in a trailing space; the caller appends the item that must differ.
        /// </summary>
        public const string m0347 = "You cannot set same ";
        public const string m0348 = "A record with this value is already present in the table!";
        public const string m0349 = "Account Settings saved successfully!";
        public const string m0350 = "Only one bank can be set as default, please check again!";
        public const string m0351 = "You have already selected this Ledger Account!";
        public const string m0352 = "You cannot remove admin user from Admin user group!";
        public const string m0353 = "Credit amount must match with amount specified!";
        public const string m0354 = "Debit amount must match with amount specified!";
        public const string m0355 = "All possible groups are already added!";
        public const string m0356 = "Please setup cash account from Account Settings window!";
        public const string m0357 = "Please specify ledger account code!";
        public const string m0358 = "Please specify ledger account code and name!";
        public const string m0359 = "A ledger account with this code is already present!";
        public const string m0360 = "Please specify valid finished product code!";
        public const string m0361 = "It is not required to add the admin user to any other group!";
        public const string m0362 = "Please select item first of all!";
        public const string m0363 = "Production order is marked as Finished so it cannot be modified!";
        public const string m0364 = "Please select a production order from existing records!";
        public const string m0365 = "This production order is already marked as finished!";
        public const string m0366 = "Production order Mark as finished successfully!";
        public const string m0367 = "You cannot delete current Logged in user!";
        public const string m0368 = "Issued quantity should be less than or equal to stock quantity!";
        public const string m0369 = "Cannot save the record, the stock for some of the items is not sufficient!";
        public const string m0370 = "Please enter the valid equipment rates!";
        public const string m0371 = "Please specify the unit code!";
        public const string m0372 = "Please specify the labor category!";
        public const string m0373 = "Please enter the valid labor rates!";
        public const string m0374 = "Please specify the overtime value!";
        public const string m0375 = "Payment has been received for this invoice so it cannot be modified!";
        public const string m0376 = "Retainage release percent is more than actual remaining!";
        /// <summary>
        /// Ends with 'is ', so the remaining amount is appended; with 250 it reads 'You remain to
        /// pay release amount is 250'.
        /// </summary>
        public const string m0377 = "You remain to pay release amount is ";
        public const string m0378 = "Please enter retainage amount!";
        public const string m0379 = "You have already released all amount!";
        /// <summary>
        /// Like m0377, it ends with 'is ' and expects the remaining percent to be appended by the
        /// caller.
        /// </summary>
        public const string m0380 = "Incorrect release percentage, remaining release percent is ";
        public const string m0381 = "Please ensure you have specified completed cost for LSUM unit!";
        public const string m0382 = "You cannot delete this entry, because project has closed!";
        public const string m0383 = "Current cost should not be greater than total cost!";
        public const string m0384 = "Cannot delete user, record present of this user!";
        public const string m0385 = "You cannot delete this entry, because subcontract has closed!";
        public const string m0386 = "Operator name must be selected from the list!";
        /// <summary>
        /// The text fixes the ceiling at 30 percent, so 30 is allowed by its wording and 30.5 is
        /// not.
        /// </summary>
        public const string m0387 = "Retainage percent should not be greater than 30%!";
        public const string m0388 = "Start date of contract item cannot be less than start date of main contract!";
        public const string m0389 = "Actual end date of project should not be less than estimated end date!";
        public const string m0390 = "Please select Project to change order!";
        public const string m0391 = "Closed project's status cannot be changed!";
        public const string m0392 = "You have already selected this subcontractor!";
        public const string m0393 = "Please specify valid delivery term code!";
        public const string m0394 = "Please specify items in grid first!";
        public const string m0395 = "You have already selected this supplier!";
        public const string m0396 = "You cannot modify a closed RFQ entry!";
        public const string m0397 = "Last submission date should be greater than request date!";
        public const string m0398 = "Expected delivery date should be greater than last submission date!";
        public const string m0399 = "Please specify the purchase rate of an item!";
        public const string m0400 = "This request cannot be closed, it is canceled!";
        public const string m0401 = "You cannot close this request, at least a supplier should be selected for bid!";
        public const string m0402 = "You cannot cancel a closed request!";
        public const string m0403 = "This request is already canceled!";
        public const string m0404 = "You cannot e-mail a canceled request!";
        public const string m0405 = "Please select record in edit mode to send the email!";
        /// <summary>
        /// Ends in a trailing space; the supplier names follow, appended by the caller.
        /// </summary>
        public const string m0406 = "No email address found for the suppliers ";
        public const string m0407 = "Please save this record first!";
        public const string m0408 = "An email address must be specified for the supplier!";
        public const string m0409 = "You can send email to suppliers for whom bid is not received!";
        public const string m0410 = "You cannot make purchase order for this supplier as the bid is not selected!";
        public const string m0411 = "RFQ must be closed before making purchase order!";
        public const string m0412 = "Please select Contact Group first!";
        public const string m0413 = "Please select document type first!";
        public const string m0414 = "Before approving a requisition, all items should be approved, please check the status!";
        public const string m0415 = "The selected requisition cannot be canceled because a  purchase order is created based on it!";
        public const string m0416 = "Please select a screen name from list!";
        public const string m0417 = "Please select any Operation!";
        public const string m0418 = "Please enter company group name!";
        public const string m0419 = "Please enter company name!";
        public const string m0420 = "Please enter company address!";
        public const string m0421 = "Username must be specified!";
        public const string m0422 = "You cannot delete this email template, it has dependent transmittal records!";
        public const string m0423 = "Template name already exists!";
        public const string m0424 = "From date and To date must be different.";
        public const string m0425 = "Please select from journal number and to journal number from list to print.";
        /// <summary>
        /// The text asks for a span of twelve months between the from date and the to date of a new
        /// financial year.
        /// </summary>
        public const string m0426 = "There should be difference of 12 months for adding financial year, please ensure you have specified proper from date and to date.";
        public const string m0427 = "A record with same email address is already present!";
        public const string m0428 = "Please test the connection to email server first!";
        public const string m0429 = "Records already exist.";
        public const string m0430 = "At least one bank should be set as default!";
        public const string m0431 = "Please specify default emailid on email setting for sending an email!";
        public const string m0432 = "Due Date should not be less than entry date!";
        /// <summary>
        /// Names exactly three extensions: .csv, .xlsx and .xls.
        /// </summary>
        public const string m0433 = "Source file should have extension .csv or .xlsx or .xls!";
        /// <summary>
        /// m0434 to m0437 split one rule four ways: from date or to date, crossed with
        /// day-and-month matching or the year being one greater, so a caller picks the text for the
        /// part that failed.
        /// </summary>
        public const string m0434 = "In from date,day and month of new year should match previous day and month!";
        public const string m0435 = "In to date,day and month of new year should match previous day and month!";
        public const string m0436 = "In from date,year should be one year greater than previous year!";
        public const string m0437 = "In to date,year should be one year greater than previous year!";
        public const string m0438 = "Please enter a license key and try again";
        public const string m0439 = "Your license activated successfully !";
        public const string m0440 = "License activation was unsuccessful, please check the license key and try again";
        public const string m0441 = "License activation was unsuccessful, please contact technical support";
        public const string m0442 = "You must specify a cash ledger account!";
        public const string m0443 = "This account has dependent records in Cash Journal, you cannot select another account!";
        public const string m0444 = "You are restricted from creating and modifying records!";
        public const string m0445 = "Some of the items from your selection are not added because they are already present in the list!";
        public const string m0446 = "Purchase orders cannot be generated. Please setup number sequence to generate order number automatically!";
        public const string m0447 = "Please specify rates for at least one type from standard material, labor and equipments!";
        public const string m0448 = "Please specify rates for at least one type from material, labor and equipments!";
        public const string m0449 = "Please specify valid manufacturing date!";
        public const string m0450 = "Stock is not sufficient to save consumption entry!";
        /// <summary>
        /// The strict counterpart of m0049: an equal opening and closing date falls under this
        /// wording.
        /// </summary>
        public const string m0451 = "The closing date should be greater than the opening date!";
        public const string m0452 = "Please select a project first before selecting a contract number!";
        public const string m0453 = "Please select a project first before selecting rates!";
        public const string m0454 = "Please select a project first before selecting a contract item code!";
        public const string m0455 = "Plase select a project first to print report!";
        public const string m0456 = "Plase select a project first before making an invoice!";
        public const string m0457 = "The Estimate date should be greater than or equal to the Bid opening date!";
        public const string m0458 = "The closing date should be greater than the start date!";
        /// <summary>
        /// Unlike m0003, this ends in a trailing space, so the table name is appended with no
        /// separator; m0460 does the same for cost types.
        /// </summary>
        public const string m0459 = "This phase cannot be deleted because it has dependent records in ";
        public const string m0460 = "This costtype cannot be deleted because it has dependent records in ";
        public const string m0461 = "Please select a project!";
        /// <summary>
        /// The text sets 1 as the lowest counter length, so a length of zero falls under this
        /// message.
        /// </summary>
        public const string m0462 = "Counter length should be 1 or more!";
    }
}
