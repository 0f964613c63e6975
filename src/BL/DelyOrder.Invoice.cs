using System;
using System.Data;
using System.Data.SqlClient;

namespace ALTENIX.BL
{
    /// <summary>
    /// Invoicing delivery notes (frmDelyInInvoiced): the lines to invoice and their customers, and a
    /// line marked invoiced or taken back. An empty filter or a date not given goes as NULL.
    /// </summary>
    internal partial class DelyOrder
    {
        static SqlParameter text(string name, string value)
        {
            SqlParameter p = new SqlParameter(name, SqlDbType.NVarChar, 50);
            p.Value = value == string.Empty ? (object)DBNull.Value : value;
            return p;
        }

        static SqlParameter date(string name, DateTime? value)
        {
            SqlParameter p = new SqlParameter(name, SqlDbType.Date);
            p.Value = value.HasValue ? (object)value.Value : DBNull.Value;
            return p;
        }

        static SqlParameter[] filters(string AccID, string AccID1, DateTime? Date, DateTime? date1, DateTime? date2, string DelyNo,
            string Sno, string Book, string month, string PrdID, string Prj, bool Invoiced)
        {
            SqlParameter inv = new SqlParameter("@Invoiced", SqlDbType.Bit);
            inv.Value = Invoiced;
            return new SqlParameter[] { text("@AccID", AccID), text("@AccID1", AccID1), date("@Date", Date), date("@date1", date1),
                date("@date2", date2), text("@DelyNo", DelyNo), text("@Sno", Sno), text("@Book", Book), text("@month", month),
                text("@PrdID", PrdID), text("@Prj", Prj), inv };
        }

        /// <summary>
        /// The delivery lines invoiced (Invoiced) or not, of customer AccID but not of AccID1, of the day
        /// Date or between date1 and date2, of note number DelyNo, own number Sno, book Book, month, item
        /// PrdID and project Prj; a totals row last.
        /// </summary>
        public DataTable get_dely_to_invoice(string AccID, string AccID1, DateTime? Date, DateTime? date1, DateTime? date2, string DelyNo,
            string Sno, string Book, string month, string PrdID, string Prj, bool Invoiced)
        {
            DAL.DataAccessLayer db = new DAL.DataAccessLayer();
            db.open();
            DataTable dt = db.SelectData("get_dely_to_invoice", filters(AccID, AccID1, Date, date1, date2, DelyNo, Sno, Book, month, PrdID, Prj, Invoiced));
            db.close();
            return dt;
        }

        /// <summary>
        /// The customers of the same lines, one row per customer, or per customer and project (ByPrj).
        /// </summary>
        public DataTable get_cast_dely_to_invoice(string AccID, string AccID1, DateTime? Date, DateTime? date1, DateTime? date2, string DelyNo,
            string Sno, string Book, string month, string PrdID, string Prj, bool Invoiced, bool ByPrj)
        {
            SqlParameter[] f = filters(AccID, AccID1, Date, date1, date2, DelyNo, Sno, Book, month, PrdID, Prj, Invoiced);
            SqlParameter[] param = new SqlParameter[f.Length + 1];
            f.CopyTo(param, 0);
            param[f.Length] = new SqlParameter("@ByPrj", SqlDbType.Bit);
            param[f.Length].Value = ByPrj;
            DAL.DataAccessLayer db = new DAL.DataAccessLayer();
            db.open();
            DataTable dt = db.SelectData("get_cast_dely_to_invoice", param);
            db.close();
            return dt;
        }

        /// <summary>
        /// Delivery line ID invoiced ("1") or taken back ("0"), with Deteles as its note.
        /// </summary>
        public void invoice_dely(string ID, string Deteles, string Invoiced)
        {
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@ID", SqlDbType.Int);
            param[0].Value = ID;
            param[1] = new SqlParameter("@Deteles", SqlDbType.NVarChar, 50);
            param[1].Value = Deteles;
            param[2] = new SqlParameter("@Invoiced", SqlDbType.Bit);
            param[2].Value = Invoiced == "1";
            DAL.DataAccessLayer db = new DAL.DataAccessLayer();
            db.open();
            db.ExecuteCommand("invoice_dely", param);
            db.close();
        }
    }
}
