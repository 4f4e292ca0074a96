/*
 * Short-backed codes for report access modules, numbered explicitly from 0 to 15 in declaration
 * order.
 */
namespace Sage.Simply.Domain.Entities {
  public enum UnmanagedRptAccessModule : short {
    GL = 0,
    GJ = 1,
    BR = 2,
    DS = 3,
    PA = 4,
    PUJ = 5,
    PYJ = 6,
    RE = 7,
    SJ = 8,
    RJ = 9,
    PR = 10,
    PRJ = 11,
    INV = 12,
    IJ = 13,
    PJ = 14,
    TB = 15,
  }
}
