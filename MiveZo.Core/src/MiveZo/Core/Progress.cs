/*
 * Holds one shared constant, a download block size of 0x2000 (8192).
 */
using System;

namespace MiveZo.Core
{
    public static class Progress
    {
        public const int DOWNLOAD_BLOCK_SIZE = 0x2000;
    }
}
