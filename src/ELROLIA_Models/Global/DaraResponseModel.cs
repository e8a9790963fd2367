/*
 * Returned by IPacketReceiveRepository.WithoutPrefixLanterio, it holds a status and message
 * together with the CN's origin, destination, pieces, weight and Cod amount.
 */
namespace ELROLIA_Models.Global
{
    public class DaraResponseModel
    {
        public bool Status { get; set; }
        public string Message { get; set; }
        public string CN_Number { get; set; }
        public int Origin_Id { get; set; }
        public int Destination_Id { get; set; }
        public int Pcs { get; set; }
        public decimal Weight { get; set; }
        public decimal Cod_Amount { get; set; }
    }
}
