namespace ELROLIA_Models.Oms
{
    /// <summary>
    /// Holds one packet-receipt row: the CN and its reference, status, courier, receive and book
    /// type ids, origin, van and mail numbers, and a receive date. Is_Received is a string rather
    /// than a bool. Receiveable, Received and Balance are separate ints, and the class does not
    /// work out Balance from the other two.
    /// </summary>
    public class PacketReceiveModel
    {
        public int Branch_Id { get; set; }
        public string CN_Number { get; set; }
        public string CN_Ref { get; set; }
        public string Status { get; set; }
        public int Courier_Id { get; set; }
        public string Cour_Code { get; set; }
        public string Cour_Name { get; set; }
        public int Receive_Type_Id { get; set; }
        public int Book_Type_Id { get; set; }
        public int Origin_Id { get; set; }
        public string Van_No { get; set; }
        public int Mail_No { get; set; }
        public string Is_Received { get; set; }
        public int Receiveable { get; set; }
        public int Received { get; set; }
        public int Balance { get; set; }
        public System.DateTime Receive_Date { get; set; }
    }
}
