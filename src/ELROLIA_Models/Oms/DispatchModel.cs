/*
 * Carries one dispatched item: its MBag and PBag, origin and destination by id and name, status,
 * pieces, weights and special instructions, with the date and time as strings. Mbag_Weight is a
 * double while Weight and Vol_Weight are decimals. Special instructions come both as one string
 * and as a list.
 */
using System.Collections.Generic;

namespace ELROLIA_Models.Oms
{
    public class DispatchModel
    {
        public string Mbag { get; set; }
        public string Pbag { get; set; }
        public uint Branch_Id { get; set; }
        public string Item_No { get; set; }
        public string Item_Type { get; set; }
        public uint Origin_Id { get; set; }
        public string Origin { get; set; }
        public uint Destination_Id { get; set; }
        public string Destination { get; set; }
        public string Status { get; set; }
        public string Dispatch_Date { get; set; }
        public string Dispatch_Time { get; set; }
        public int Pcs { get; set; }
        public decimal Weight { get; set; }
        public double Mbag_Weight { get; set; }
        public decimal Vol_Weight { get; set; }
        public string Special_Instruction { get; set; }
        public List<string> Special_Instruction_List { get; set; }
        public long Trans_Id { get; set; }
        public int User_Id { get; set; }
    }
}
