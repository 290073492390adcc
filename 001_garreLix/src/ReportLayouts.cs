/// <summary>
/// Returns the column layout for a named report as rows of caption, field name and type tag, or
/// null for any name it does not know. Only "LABORRESOURCE" is defined, with 16 entries.
/// </summary>
public static class ReportLayouts
{
    public static string[,] GetReportLayout(string layoutName)
    {
        // Stays null unless a case below matches, so callers must check for null before reading
        // the array.
        string[,] layout = null;
        switch (layoutName)
        {
            case "LABORRESOURCE":
                // Each row is one column: index 0 is the caption, index 1 the data field and index
                // 2 the type tag; the final two rows use the field name as their caption and "0"
                // as their tag.
                layout = new string[,] { 
                    { "Amount Remaining", "RESOURCE_BUDGET_REMAIN", "STRING" },
                    { "Its Unit", "RESOURCE_UNIT_ID", "INTEGER" },
                    { "At Complete Amount", "RESOURCE_BUDGET_ATCOMP", "DOUBLE" },  
                    { "At Complete Unit", "RESOURCE_ATCOMP_UNIT_ID", "DOUBLE" },                          
                    { "Budget Unit", "RESOURCE_BUDGET_UNIT_ID", "DOUBLE" },
                    { "Planned Start", "RES_BUDGET_START", "DATETIME" },
                    { "Estimated At Complete", "RESOURCE_ESTIMATED_UNIT_ID", "DOUBLE" },
                    { "Actual To Date", "RESOURCE_ACTUAL_UNIT_ID", "INTEGER" },
                    { "Budget Unit Cost", "RES_BUDGET_UNIT_COST", "DOUBLE" },
                    { "Actual Unit Cost", "RESOURCE_ACTUAL_UNIT_COST", "DOUBLE" },
                    { "Remaining Unit Cost", "RESOURCE_REMAIN_UNIT_COST", "DOUBLE" },
                    { "Budgeted Total Cost", "RESOURCE_BUDGET_TOTAL_COST", "DOUBLE" },
                    { "Actual This Period", "RESOURCE_PERIOD_DIRECTACT", "DOUBLE" },
                    { "Actual Total Cost", "RESOURCE_ACTUAL_TOTAL_COST", "DOUBLE" },
                    { "RESOURCE_REMAIN_TOTAL_COST", "RESOURCE_REMAIN_TOTAL_COST", "0" },
                    { "RESOURCE_ATCOMP_TOTAL_COST", "RESOURCE_ATCOMP_TOTAL_COST", "0" }
                };
                break;
            default:
                break;
        }
        return layout;
    }
}
