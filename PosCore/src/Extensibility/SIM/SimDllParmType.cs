namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// This enum defines the possible data types for a DLL's parameter.
    /// </summary>
    internal enum SimDllParmType
    {
        /// <summary>
        /// Indication that this parameter is unused
        /// </summary>
        PARM_NONE,
        /// <summary>
        /// Indication that this is a int32 parameter
        /// </summary>
        PARM_INT,
        /// <summary>
        /// Indication that this is a pointer on an int32 parameter
        /// </summary>
        PARM_PTR_INT,
        /// <summary>
        /// Indication that this an array of int32s parameter
        /// </summary>
        PARM_INT_ARRAY,
        /// <summary>
        /// Indication that this a string parameter
        /// </summary>
        PARM_STRING,
        /// <summary>
        /// Indication that this an array of strings parameter
        /// </summary>
        PARM_STRING_ARRAY,
    }
}
