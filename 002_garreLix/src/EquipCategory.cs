using System.Data;
using System.Windows.Forms;


namespace garreLix
{
    /// <summary>
    /// Maps equipment categories, which are unique by code within the data the base class loads.
    /// </summary>
    public class EquipCategory : SQLTable
    {
        public EquipCategory()
        {
            KeyID = "equipcatid";
            UniqueID = "equipcatcode";

        }

        //==================================================================
        //Properties
        //==================================================================
        public string equipcatcode { get; set; }
        public string equipcatdesc { get; set; }
        public string notes { get; set; }
        public int compid { get; set; }

        /// <summary>
        /// Lists only the current company's categories. ShowAddNew lets a new category be entered
        /// with its code and name. Returns the picked rows, or null when the popup returns false.
        /// </summary>
        public static DataRow[] ShowList(Control x)
        {
            PopupForm f = new PopupForm();
            DataRow[] dtrows = null;
            f.Titles = "Code,100,Name,150,Id,0";
            f.Columns = "equipcatcode,equipcatdesc,equipcatid";
            f.ShowAddNew = true;

            if (f.Show("equipcategory",         //query  
                                string.Concat ("compid=", UserProfile.compid),        // sql where 
                                "equipcatid", //fill up field
                                 x, null, string.Empty, string.Empty))
            {

                dtrows = f.selrows;
            }
            // The form is closed and disposed here because this method creates it and owns it.
            f.Close();
            f.Dispose();
            f = null;
            return dtrows;

        }
    }
           
    
        
}
