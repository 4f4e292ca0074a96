/*
 * Numbers the common report option indexes in blocks that start at 100; a member with no explicit
 * value takes the previous member's value plus one, so RPTOPT_AUTODATE is 121.
 */
namespace Sage.Simply.Domain.Entities {
  public enum ReportOptionsCommonIndex {
    RPTOPT_INACTDEPT = 100,
    RPTOPT_NODEPT,
    RPTOPT_OTHERDEPT,
    RPTOPT_GL_NODEPT,
    RPTOPT_GL_OTHERDEPT,

    RPTOPT_INACTINVLOC, // inactive inventory or locations

    RPTOPT_CONSOLID_PARENT = 110,
    RPTOPT_PARENT = 101,
    RPTOPT_OTHERCOMP,

    RPTOPT_AUTOJNUM = 120,
    RPTOPT_AUTODATE,

    RPTOPT_DISPPAGEFOOTER = 130,
    RPTOPT_DISPRPTFOOTER,
    RPTOPT_DISPNOTES,
    RPTOPT_SHOWONLYAFTYREND,
    RPTOPT_SUPPRESSSUBGRPACCTS,
  }
}
