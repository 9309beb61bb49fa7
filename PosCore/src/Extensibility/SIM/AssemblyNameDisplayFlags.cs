/*
 * Bit flags that choose which parts an assembly display name includes; each member is a distinct
 * bit.
 */
using System;

namespace Elmetor.PosCore.Extensibility.SIM
{
        [Flags]
        internal enum AssemblyNameDisplayFlags
        {
            VERSION = 0x01,
            CULTURE = 0x02,
            PUBLIC_KEY_TOKEN = 0x04,
            PROCESSORARCHITECTURE = 0x20,
            RETARGETABLE = 0x80,

            /// <summary>
            /// ALL ORs the five bits together: 0x01|0x02|0x04|0x20|0x80 = 0xA7.
            /// </summary>
            ALL = VERSION
                | CULTURE
                | PUBLIC_KEY_TOKEN
                | PROCESSORARCHITECTURE
                | RETARGETABLE
        }
}
