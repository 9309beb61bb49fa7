namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Provides a public interface to communication definitions.
    /// </summary>
    public interface IInterfaceDefinition
    {
        // Interface ID -- references pslib_t.interfaces
        int InterfaceID { get; }

        // Object number -- references cfg_object.obj_num
        int ObjectNumber { get; }

        // Name -- references pslib_t.interfaces
        string Name { get; }

        /// <summary>
        /// The fields below are ints and strings and carry no unit in their types.
        /// </summary>
        int ServiceType { get; }

        /// <summary>
        /// The option bits are held as a string, not a numeric mask.
        /// </summary>
        string OptionBits { get; }

        string ScriptName { get; }

        // Timeout in milliseconds
        int Timeout { get; }

        // Ping frequency in minutes
        int PingFrequency { get; }

        /// <summary>
        /// SimDbSync is an int and SimDbDll is its string counterpart.
        /// </summary>
        int SimDbSync { get; }

        string SimDbDll { get; }

        int InterfaceType { get; }

        // TTY Options
        string TtyOptionBits { get; }

        // TTY device name
        string TtyDevice { get; }

        // TTY baud rate
        int TtyBaudRate { get; }

        // TTY word length
        int TtyWordLength { get; }

        // TCP host name
        string TcpHost { get; }

        // TCP port number
        int TcpPort { get; }

        /// <summary>
        /// The backup, offline and SimDb interfaces are referred to by number.
        /// </summary>
        int BackupInterfaceNumber { get; }

        int OfflineInterfaceNumber { get; }

        int SimDbInterfaceNumber { get; }

        int InterfaceServiceID { get; }

        /// <summary>
        /// NameInternal is separate from Name.
        /// </summary>
        string NameInternal { get; }

        /// <summary>
        /// EncodingType is an int code.
        /// </summary>
        int EncodingType { get; }
    }
}
