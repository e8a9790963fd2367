namespace ELROLIA_Generics
{
    public static class GConst
    {
        /// <summary>Length of a full CN: 2 letters of the origin's barcode and 10 digits.</summary>
        public const int CN_LENGTH = 12;
        /// <summary>Digits of a full CN; a CN one shorter has 9.</summary>
        public const int SHORT_CN_LENGTH = 10;
    }
}
