/*
 * Gives each report form an explicit numeric id; the values run consecutively from 1602 to 1622
 * with no gaps or repeats.
 */
namespace Sage.Simply.Domain.Entities {
  public enum RptFormID {
    POSTD   = 1602,
    POGRAPH = 1603,
    POPCHQ  = 1604,
    POVCHQ  = 1605,
    PORCPT  = 1606,
    POINV   = 1607,
    POPO    = 1608,
    POOE    = 1609,
    POQT    = 1610,
    POTS    = 1611,
    POLAB   = 1612,
    POSTM   = 1613,
    POOTHFORMS = 1614,
    POT4    = 1615,
    PORELEVE = 1616,
    POROE    = 1617,
    POW2     = 1618,
    PO1099   = 1619,
    PODDSTUB = 1620,
    POT5018  = 1621,
    PODSLIP  = 1622,
  }
}
