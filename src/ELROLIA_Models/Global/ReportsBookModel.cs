/*
 * Holds one row of a books report: a book range with its order, origin branch, status and courier.
 * The dates are nullable DateTime values, so a row without an order, status, receipt or issue date
 * can carry null. Issued, Received and Balance are long values, while Books is an int.
 */
using System;

namespace ELROLIA_Models.Global
{
    public class ReportsBookModel
    {
        public int Book_Type_Id { get; set; }
        public string Book_Type_Name { get; set; }
        public int Order_Id { get; set; }
        public DateTime? Order_Date { get; set; }
        public string Order_Type_Name { get; set; }
        public int Origin_Id { get; set; }
        public string Branch_Name { get; set; }
        public long Start_Range { get; set; }
        public long End_Range { get; set; }
        public int Books { get; set; }
        public string Status { get; set; }
        public DateTime? Status_Date { get; set; }
        public DateTime? Received_Date { get; set; }
        public string Cour_Code { get; set; }
        public string Cour_Name { get; set; }
        public DateTime? Issue_Date { get; set; }
        public long Issued { get; set; }
        public long Received { get; set; }
        public long Balance { get; set; }
    }
}
