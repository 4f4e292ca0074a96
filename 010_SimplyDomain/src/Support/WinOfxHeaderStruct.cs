/*
 * A packed, sequential header record for a bank download that must match the native layout field
 * by field, so field order and types cannot change.
 */
using System.Runtime.InteropServices;

namespace Simply.Domain.Support
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WinOfxHeaderStruct
    {
        public int acctNum;
        public uint start;
        public uint end;
        public int numTrans;
        public int hdrId;                // ID in SIM_BANKDOWNLOAD_HEADER
        public WinStampStruct stamp;     // Updating time
    }
}
