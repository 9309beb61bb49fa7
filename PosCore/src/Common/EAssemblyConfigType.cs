namespace Elmetor.PosCore.DataStore
{
    /// <summary>Module types of assembly configuration records, as ReadAssemblyConfigByType takes them.</summary>
    public enum EAssemblyConfigType
    {
        ASSEMBCFGTYP_Payment = 1,
        ASSEMBCFGTYP_PaymentDriver = 2,
        ASSEMBCFGTYP_PaymentDriverCCDevice = 3,
    }
}
