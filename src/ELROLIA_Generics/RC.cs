namespace ELROLIA_Generics
{
    /// <summary>
    /// Status codes of the shipment life cycle.
    /// </summary>
    public enum RC
    {
        CB,
        RC,
        DP,
        FW,
        AR,
        RF,
        AC
    }
}
