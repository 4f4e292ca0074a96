/*
 * Lists the kinds of value a filter can hold, as short-backed members numbered from zero.
 */
using System;


namespace Sage.Simply.DataTypes {

  public enum FilterValueType : short {
    String,
    Numeric,
    Bool,
    Date,
    Invent,
    CustStatus,
    ChequeType,
    PostalCode,
    RCType,
    RCFrequency,
    RCDate,
    Time,
  }
}
