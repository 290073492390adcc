/*
 * RFQEntry is a SQLTable record whose constructor sets KeyID and UniqueID from StringTable. Stored
 * values are auto-properties. The seven display values (project, payment term, delivery term and
 * customer) are read-only properties over public underscore fields.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace garreLix
{
    public class RFQEntry : SQLTable
    {
        /// <summary>
        /// Each backing field defaults to empty, so its getter returns null only if the field
        /// itself is set to null. Writing the field is the only way to change these values, since
        /// no matching property has a setter.
        /// </summary>
        public string _projcode = string.Empty;
        public string _projname = string.Empty;
        public string _paytermcode = string.Empty;
        public string _paytermdesc = string.Empty;
        public string _deltermcode = string.Empty;
        public string _delterms = string.Empty;
        public string _custname = string.Empty;
        public RFQEntry()
        {
            KeyID = StringTable.elf(1330908708);
            UniqueID = StringTable.elf(1330975932);
        }


        public string rfqno { get; set; }
        public DateTime rfqdate { get; set; }
        public int projectid { get; set; }
        public int paytermid { get; set; }
        public int deltermid { get; set; }
        public string transmode { get; set; }
        public string txtnotes { get; set; }
        public string notes { get; set; }
        public int compid { get; set; }
        public int ddocuid { get; set; }
        public int yearid { get; set; }
        public DateTime submitdate { get; set; }
        public string status { get; set; }
        /// <summary>
        /// projcode through custname are pass-through getters; nothing in this class fills their
        /// backing fields.
        /// </summary>
        public string projcode
        {
            get
            {
                return _projcode;
            }
        }
        public string projname
        {
            get
            {
                return _projname;
            }
        }
        public string paytermcode
        {
            get
            {
                return _paytermcode;
            }
        }
        public string paytermdesc
        {
            get
            {
                return _paytermdesc;
            }
        }
        public string deltermcode
        {
            get
            {
                return _deltermcode;
            }
        }
        public string delterms
        {
            get
            {
                return _delterms;
            }
        }
        public string custname
        {
            get
            {
                return _custname;
            }
        }
    }
}
