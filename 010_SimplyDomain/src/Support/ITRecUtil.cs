using Sage.Simply.Common;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.InventoryReports.Transactions;

namespace Simply.Domain.Support
{
  ////
  ////  the purpose of this class is to provide common IT record support code in one place.
  ////

  public static class ITRecUtil
  {
    /// <summary>
    /// Determines if an IT line is takes stock out from the inventory.
    /// </summary>
    /// <param name="type"></param>
    /// <param name="transferIn"></param>
    /// <returns></returns>
    public static bool IsITLineTakeStockOut(IT_JOURTYPES type, bool transferIn)
    {
      if (type == IT_JOURTYPES.SALES) return true;

      if (type == IT_JOURTYPES.TRANSFER && transferIn == false)
        return true;

      return false;
    }

    /// <summary>
    ///  parse the raw IT line data for report. It contains all logic
    ///  about how to process raw IT line data, take stock in/out, and so on
    /// </summary>
    public static void ParseITLineInOutData(IITRecLine rawData, IITLineInOutData parsed)
    {
      bool quantityInOut;
      bool amountInOut;
      bool needDisplayInBase;

      short roundingScale = Currencies.Instance.GetHomeCurrencyDec();

      needDisplayInBase = CompOther.Instance.UseMultiCurr &&
        CompOther.Instance.HomeCurrencyID != rawData.CurIdUsed;

      bool takeStockOut = IsITLineTakeStockOut((IT_JOURTYPES)rawData.JournalType, rawData.TransferIn);

      // On outbound lines, a negative quantity counts as stock in; for example, a sales return
      // with Qty -2 gives QuantityIn 2.
      if (takeStockOut)
      {
        quantityInOut = rawData.Qty < 0;

        // A service line has no cost, so its direction comes from the sale amount, and its
        // displayed amount is that amount rather than the negated cost.
        if (rawData.IsServiceLine)		// sales journal with service line
          amountInOut = rawData.Amt >= 0;
        else
          amountInOut = rawData.Cost < 0;

        // Variance lines are always stored in home currency, so the exchange rate is applied only
        // to lines that are not variance lines.
        if (needDisplayInBase && !rawData.IsVarLine)
          parsed.Amount = MiscDll.DiscardDecs(rawData.IsServiceLine ? rawData.Amt * rawData.ExchRate : - rawData.Cost, roundingScale);
        else
          parsed.Amount = MiscDll.DiscardDecs(rawData.IsServiceLine ? rawData.Amt : - rawData.Cost, roundingScale);

        parsed.QuantityOnHand = - rawData.Qty;
      }
      else // IT_JOURTYPES.PURCHASE || && maybe (TsfIn)
      {
        quantityInOut = rawData.Qty >= 0;

        // For inbound service lines the sign is read the other way round, and the amount is shown
        // as the negated cost.
        if (rawData.IsServiceLine)
          amountInOut = rawData.Cost < 0;
        else
          amountInOut = rawData.Cost >= 0;

        if (needDisplayInBase && !rawData.IsVarLine)
          parsed.Amount = MiscDll.DiscardDecs(rawData.IsServiceLine ? - rawData.Cost :
            rawData.Cost * rawData.ExchRate, roundingScale);
        else
          parsed.Amount = MiscDll.DiscardDecs(rawData.IsServiceLine ? - rawData.Cost : rawData.Cost,
            roundingScale);

        parsed.QuantityOnHand = rawData.Qty;
      }
      if (quantityInOut)
      {
        parsed.QuantityIn = MiscDll.Fabs(rawData.Qty);
      }
      else
      {
        parsed.QuantityOut = MiscDll.Fabs(rawData.Qty);
      }

      if (amountInOut)
      {
        if (takeStockOut && rawData.IsServiceLine)
        {
          parsed.AmountIn = MiscDll.DiscardDecs(needDisplayInBase ? MiscDll.Fabs(rawData.Amt * rawData.ExchRate) :
            MiscDll.Fabs(rawData.Amt), roundingScale);
        }
        else
        {
          // On outbound item lines, the cost is already in home currency, so only inbound lines
          // are converted.
          if (needDisplayInBase && !rawData.IsVarLine && !takeStockOut)
            parsed.AmountIn = MiscDll.DiscardDecs(MiscDll.Fabs(rawData.Cost * rawData.ExchRate), roundingScale);
          else
            parsed.AmountIn = MiscDll.DiscardDecs(MiscDll.Fabs(rawData.Cost), roundingScale);
        }
      }
      else
      {
        if (takeStockOut && rawData.IsServiceLine)
        {
          if (needDisplayInBase)
            parsed.AmountOut = MiscDll.DiscardDecs(MiscDll.Fabs(rawData.Amt * rawData.ExchRate), roundingScale);
          else
            parsed.AmountOut = MiscDll.DiscardDecs(MiscDll.Fabs(rawData.Amt), roundingScale);
        }
        else
        {
          if (needDisplayInBase && !rawData.IsVarLine && !takeStockOut)
            parsed.AmountOut = MiscDll.DiscardDecs(MiscDll.Fabs(rawData.Cost * rawData.ExchRate), roundingScale);
          else
            parsed.AmountOut = MiscDll.DiscardDecs(MiscDll.Fabs(rawData.Cost), roundingScale);
        }
      }
    }

    /// <summary>
    /// This function will update IT lines array as well as view object. Assume the beginning of the 
    /// line array represent the oldst date. As the array grow, you add new lines to the end...
    /// </summary>
    /// <param name="record"></param>
    /// <param name="line"></param>
    public static void AddInvtTrackingLine(ITRec record, ITRLine line)
    {
      record.InvtTrackLines.Add(line);

      // Lines dated before the last inventory-tracking clear date are also folded into the value
      // snapshot kept at that clear.
      if (SimplyBaseDate.IsLesserThan(record.JournalDate, Company.Instance.ITLstClr))
        UpdateInventValsAsOfClear(record, line);
    }

    public static bool UpdateInventValsAsOfClear(ITRec record, ITRLine line)
    {
      bool isExists;
      // Lines with no inventory item, such as id 0, are skipped and count as success.
      if (line.InventId <= 0)
        return true;

      // see if inventory header exists
      isExists = new InventDataService().IsLedgerRecExists(line.InventId);

      if (!isExists)
        return false;

      InvExt invtExt;

      invtExt = Invent.FindInvtExtByInventAndLocIDs(line.InventId, line.InvLocId);

      // If the item has no extension record for this location yet, one is created. An existing
      // record is locked first, and a failed lock stops the update.
      if (invtExt == null)
      {
        invtExt = new InvExt();

        invtExt.InventId = line.InventId;
        invtExt.InvLocId = line.InvLocId;
      }
      else if (!invtExt.Lock())
      {
        return false;
      }

      // replicate the qty amt and cost
      var transData = new InvtTransRawData();


      transData.CurIdUsed   = record.CurIdUsed;
      transData.ExchRate    = record.ExchRate;
      transData.Qty         = line.Qty;
      transData.Amt         = line.Amt;
      transData.Cost        = line.Cost;
      transData.IsVarLine   = line.VarLine;
      transData.TransferIn  = line.TsfIn;
      transData.IsServiceLine  = line.Service;
      transData.JournalType = record.Journal;

      // create a tmp inventory transaction object for use
      var tempInvTransLine = new InvtTransReportData();
      // The stored value at clear is passed to the parser as a starting figure, and the amount the
      // parser returns for this line is added to the stored value.
      tempInvTransLine.QuantityOnHand = invtExt.ValAtClr;
      // parse the line
      ITRecUtil.ParseITLineInOutData(transData, tempInvTransLine);
      invtExt.ValAtClr += tempInvTransLine.Amount;

      invtExt.Save();
      return true;
    }
  }
}
