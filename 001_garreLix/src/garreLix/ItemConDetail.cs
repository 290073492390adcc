/*
 * A SQLTable-derived record for one item line: item, unit, quantity, unit rate, total cost,
 * location and the stock held there, plus project, phase and cost-type ids. The constructor sets
 * only KeyID, from a string-table entry. Each id is a settable property. The matching code and
 * description texts are get-only properties over public underscore fields that start empty.
 */
using System;

namespace garreLix
{
    public class ItemConDetail : SQLTable
    {
        public ItemConDetail()
        {
            this.KeyID = StringTable.elf(1331131821);
        }

        public String itemcode { get; set; }
        public String itemname { get; set; }
        public int itemid{ get; set; }
        public String unitcode {get; set;}
        public double unitqty { get; set; }
        public double unitrate { get; set; }
        public double totalcost { get; set; }
        public String locname { get; set; }
        public int locid { get; set; }
        public int srno { get; set; }
        public int projectid { get; set; }
        /// <summary>
        /// projcode and the other get-only texts in this class can be filled only by writing their
        /// backing fields directly. Because the field starts as string.Empty, reading it before any
        /// assignment gives an empty string rather than null.
        /// </summary>
        public string _projcode = string.Empty;
        public String projcode
        {
            get
            {
                return _projcode;
            }
        }
        public string _projname = string.Empty;
        public String projname
        {
            get
            {
                return _projname;
            }
        }
        public int phaseid { get; set; }
        public string _phasecode = string.Empty;
        public String phasecode
        {
            get
            {
                return _phasecode;
            }
        }

        public string _phasedesc = string.Empty;
        public String phasedesc
        {
            get
            {
                return _phasedesc;
            }
        }
        public int ctid { get; set; }
        public string _ctcode = string.Empty;
        public String ctcode
        {
            get
            {
                return _ctcode;
            }
        }
        public string _ctdesc = string.Empty;
        public String ctdesc
        {
            get
            {
                return _ctdesc;
            }
        }
        public int itemconid { get; set; }
        public String itemtype { get; set; }
        public double loccurstock { get; set; }
    }
}
