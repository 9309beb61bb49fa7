namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Option bit positions of CONFIRM_PARAMETER.OptionBits (see DbRvcConfirmParameter).
    /// </summary>
    public enum ParameterBits
    {
        DISABLE_SYNCHRONIZATION_PROMPT = 70,
    }
}
