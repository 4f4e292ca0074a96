/*
 * Defines the OFX transaction types and a packed struct laid out for native interop, which holds
 * one downloaded transaction.
 */
using System.Runtime.InteropServices;

namespace Simply.Domain.Support
{
    /// <summary>
    /// Positional values run from CREDIT 0 and DEBIT 1 up to CHEQUE 17, and this number is what
    /// crosses into native code.
    /// </summary>
    public enum TRNTYPE
    {
        CREDIT = 0,
        DEBIT,
        INT, DIV, FEE, SRVCHG, DEP, ATM, POS, XFER, CHECK,
        PAYMENT, CASH, DIRECTDEP, DIRECTDEBIT, REPEATPMT, OTHER,
        CHEQUE,
    }

    /// <summary>
    /// Pack = 1 removes padding, so with the default Ansi character set these fields total 366
    /// bytes in this order; field order and sizes must match the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WinOfxDetailStruct
    {
        /// <summary>
        /// An inline buffer of 256 characters that includes the terminator, so at most 255
        /// characters pass through.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string fitId    ;// fitid
        public uint datePosted;// date and time
        public uint timePosted;
        public TRNTYPE trnType;
        [MarshalAs(UnmanagedType.R8)]
        public double trnAmt;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        public string description;         // OFX has 1024 chars of description.
        public int delete;
        public int cleared;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string chkRefNum;
        public int sddId;     // ID in SIM_BANKDOWNLOAD_DETAILS
        public int sdHdrIdFK; // Foreign key to SIM_BANKDOWNLOAD_HEADER
    }
}
