namespace Sage.Simply.Domain.Entities {
  /// <summary>
  /// This interface is intended for use in unit editing dialogs.
  /// </summary>
  public interface IInventUnitData {
    /// <summary>
    /// Unit names are held in whichever language is current.
    /// </summary>
    string SellUnitInCurrentLang { get; set; }
    string BuyUnitInCurrentLang { get; set; }
    string StockUnitInCurrentLang { get; set; }

    /// <summary>
    /// Relationships between the selling or buying unit and the stocking unit.
    /// </summary>
    double SellRel { get; set; }
    double BuyRel { get; set; }

    /// <summary>
    /// Flags for how selling and buying units relate to stock.
    /// </summary>
    bool SellAsStk { get; set; }
    bool BuyAsStk { get; set; }
    bool SellToStk { get; set; }
    bool BuyToStk { get; set; }
  }
}
