/*
 * Row shape for a payment log report: cheque id, payment type with its text, amount, nullable
 * date, name, print count as a double, entered and reversed flags, journal number and user.
 */
using System;

namespace Sage.Simply.Domain.Entities.Reports {
  public interface ILogRptData {
    int ChqId { get; set; }
    int PmtType { get; set; }
    string PmtTypeString { get; }
    double Amount { get; set; }
    Nullable<DateTime> Date { get; set; }
    string Name { get; set; }
    double TimesPrinted { get; set; }
    bool Entered { get; set; }
    bool Reversed { get; set; }
    int JournalNum { get; set; }
    string User { get; set; }
  }
}
