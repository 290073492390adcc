/*
 * Small value types that pair an id with display text. Each overrides ToString, so a list control
 * holding them shows the name or code instead of the type name.
 */
namespace garreLix
{
    public struct ObjStruct
    {
        public int objid;
        public string objname;
        public override string ToString()
        {
            return objname;
        }
    }

    public struct ObjStructTax
    {
        public int taxid;
        public string taxname;
        public string taxcode;
        public double taxrate;

        public override string ToString()
        {
            return taxcode;
        }
    }

    public struct ObjStructUnits
    {
        public int unitid;
        public string unitcode;
        public double unitqty;

        public override string ToString()
        {
            return unitcode;
        }
    }

}
