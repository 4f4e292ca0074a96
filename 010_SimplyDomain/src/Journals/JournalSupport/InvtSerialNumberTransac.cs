using Sage.Simply.Common;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataAccess;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using System;
using System.Collections.Generic;

namespace Simply.Domain.Journals.JournalSupport
{
    /// <summary>
    /// This class is only designed to be used by COS.Invent and COS.StkTrans and their derived classes
    /// It provides a transfer method between Invent, StkTrans, and their derived classes and
    /// the InvSerialNumber Domain object
    /// </summary>
    /// <remarks></remarks>
    public class InvtSerialNumberTransac
    {
        #region Serial Number Journal Type Difference Classes

        /// <summary>
        /// Holds the per-journal rules, chosen by book in CreateJournalDiff, that decide
        /// quantity-sign handling, serial number statuses, variance and posting direction. The
        /// defaults apply only where a journal type does not override them.
        /// </summary>
        protected abstract class InvtSerNumTransacJournalDiff
        {
            public abstract bool ShouldAddSerialNumbers(InvtSerialNumberTransac transac);
            public abstract double CalculateVariance(InvtSerialNumberTransac transac, bool adjustMode, double stkQty, double stkPrice, double stkOrigQty, double stkOrigPrice);
            public abstract short GetSerialNumberStatusForPost(InvtSerialNumberTransac transac);

            public virtual short GetStatus()
            {
                return 2;
            }

            public virtual bool ShouldProcessNewCostLayer(double quantity)
            {
                return true;
            }

            public virtual bool ShouldZeroUnit(double quantity)
            {
                return false;
            }

            public virtual bool IsRegularTransac(double quantity)
            {
                return false;
            }

            public virtual bool IsSerialNumberAvailable(double origQty)
            {
                return false;
            }

            public virtual bool CanAssignSerialNumbers(InvtSerialNumberTransac transac)
            {
                return false;
            }

            /// <summary>
            /// Each cost is rounded after it is multiplied by its rate. A rate of 0 means the cost
            /// is left unconverted.
            /// </summary>
            public virtual void ConvertUnitCosts(ref double origUnitCost, double origExchangeRate, ref double newUnitCost, double newExchangeRate)
            {
                if (newExchangeRate != 0)
                {
                    newUnitCost = MiscDll.DiscardDecs(newUnitCost * newExchangeRate, 4);
                }

                if (origExchangeRate != 0)
                {
                    origUnitCost = MiscDll.DiscardDecs(origUnitCost * origExchangeRate, 4);
                }
            }

            /// <summary>
            /// By default only BOM lines count as increasing: a positive finished item, or a
            /// component on a negative line. Each journal type adds its own non-BOM cases on top of
            /// this.
            /// </summary>
            public virtual bool CanAddSerialNumberAtInventoryIncreasing(InvtSerialNumberTransac transac)
            {
                if (transac.IsBOMTransac && transac.NewQuantity > 0 && !transac.IsAssemblyComponent ||
                    transac.IsBOMTransac && transac.NewQuantity < 0 && transac.IsAssemblyComponent)
                {
                    return true;
                }

                return false;
            }

            public virtual bool CanAddSerialNumberAtInventoryDecreasing(InvtSerialNumberTransac transac)
            {
                if (transac.IsBOMTransac && transac.NewQuantity < 0 && !transac.IsAssemblyComponent ||
                    transac.IsBOMTransac && transac.NewQuantity > 0 && transac.IsAssemblyComponent)
                {
                    return true;
                }

                return false;
            }

            public virtual bool CheckTimeStampInPosting(InvtSerialNumberTransac transac)
            {
                return SimplySystem.Instance.SharedMode;
            }

            /// <summary>
            /// The availability status used on removal is derived from the posting status. Status 0
            /// maps to the journal's own value and every other status maps to 0.
            /// </summary>
            public virtual short ConvertSerialNumberStatusForRemoval(short status, bool isTransferLocation, bool isFromBOM)
            {
                if (status == 0)
                {
                    return 4;
                }
                else
                {
                    return 0;
                }
            }

            public virtual string GetErrorMsgInNonRecoverableDuplicateSerNumber()
            {
                return SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_DUPLICATED_DB_AR_NORECORVERY");
            }

            public virtual string GetErrorMsgInNonRecoverableNonAvailSerNumber()
            {
                return SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_NOT_AVAILABLE_DB_AR_NORECORVERY");
            }

            public virtual bool ShouldUpdateInvtAmtWithUnitCost()
            {
                return false;
            }

            public virtual bool ShouldUpdateInvtAmtInPosting(InvLot lod)
            {
                return false;
            }

            public virtual bool ShouldUpdateInvLotQtyAtIncreasingQty(InvtSerialNumberTransac transac)
            {
                return false;
            }

            public virtual bool ShouldUpdateInvLotQtyAtDecreasingQty(InvtSerialNumberTransac transac)
            {
                return false;
            }
        }

        /// <summary>
        /// Purchases treat a zero or positive new quantity as adding serial numbers and a negative
        /// quantity as returning stock.
        /// </summary>
        protected class InvtSerNumTransacPurchasesJourDiff : InvtSerNumTransacJournalDiff
        {
            public override bool ShouldProcessNewCostLayer(double quantity)
            {
                return quantity >= 0;
            }

            public override bool ShouldZeroUnit(double quantity)
            {
                return quantity < 0;
            }

            public override bool IsRegularTransac(double quantity)
            {
                return quantity > 0;
            }

            public override bool ShouldAddSerialNumbers(InvtSerialNumberTransac transac)
            {
                return transac.NewQuantity >= 0;
            }

            public override bool IsSerialNumberAvailable(double origQty)
            {
                return origQty > 0;
            }

            public override bool CanAssignSerialNumbers(InvtSerialNumberTransac transac)
            {
                return transac.NewQuantity >= 0;
            }

            /// <summary>
            /// Two cases yield a variance. Outside adjust mode with a negative new quantity, the
            /// variance is quantity times price minus the cost of the new lots, for example 5 at
            /// 10.00 against lots costing 48.00 gives 2.00. In adjust mode with a negative new
            /// quantity, the variance is computed over the original lots only.
            /// </summary>
            public override double CalculateVariance(InvtSerialNumberTransac transac, bool adjustMode, double stkQty, double stkPrice, double stkOrigQty, double stkOrigPrice)
            {
                double variance = 0;
                short unitCostDec = Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec();

                if (!adjustMode && transac.NewQuantity < 0)
                {
                    variance = MiscDll.DiscardDecs(stkQty * stkPrice - transac.NewInvLots.GetAllCost(), unitCostDec);
                }
                else if (adjustMode && transac.NewQuantity < 0)
                {
                    double origTransferedQty = 0;

                    for (int i = 0; i < transac.NewInvLots.DataList.Count; ++i)
                    {
                        InvLot invLot = transac.NewInvLots.GetALotByNdx(i);
                        // first step is to find out the OrigQty of the lot since only
                        // the original quantity need to be accounted for
                        // SN > 0 & SN < 0
                        if (invLot.IsOrigLot)
                        {
                            if (invLot.InvLocId == transac.OrigInvLocId)
                            {
                                // for SN < 0 has to be handled separately since we need to update the Lot.Qty
                                // accordingly
                                if (invLot.Qty < 0)
                                {
                                    double renegQty = invLot.Qty * -1;
                                    origTransferedQty += renegQty;
                                    invLot.Qty = 0;
                                    // Restoring the value at the lot's own unit cost keeps Qty
                                    // times UnitCost consistent after the quantity is cleared. For
                                    // example, -2 at 7.50 adds 15.00.
                                    invLot.Value += MiscDll.DiscardDecs(renegQty * invLot.UnitCost, unitCostDec);
                                    invLot.Save();
                                }
                            }
                            else
                            {
                                origTransferedQty += (double)invLot.Qty;
                            }

                            // for SN < 0 if original qty are for this location
                            // then we don't want to create a new transfered location
                            // if the original qty are not for this location then we need to
                            // create a new transfered location
                            // in either case it is not necessary to update the newly transfered locations
                        }
                    }
                    // The variance is the transferred quantity priced at the original price minus
                    // the same quantity at the new price. For example, 3 units at 9.00 versus
                    // 10.00 gives -3.00.
                    double orgVarQty = MiscDll.DiscardDecs(origTransferedQty * stkPrice, unitCostDec);
                    double newVarQty = MiscDll.DiscardDecs(origTransferedQty * stkOrigPrice, unitCostDec);
                    variance = MiscDll.DiscardDecs(newVarQty - orgVarQty, unitCostDec);
                }
                else if (adjustMode && transac.NewQuantity < 0)
                {
                    double orgVarQty = MiscDll.DiscardDecs(stkQty * stkPrice, unitCostDec);
                    double newVarQty = MiscDll.DiscardDecs(stkOrigQty * stkOrigPrice, unitCostDec);

                    double orgInvVarQty = MiscDll.DiscardDecs(orgVarQty - transac.NewInvLots.GetAllCost(), unitCostDec);
                    double newInvVarQty = MiscDll.DiscardDecs(newVarQty - transac.OrigInvLots.GetAllCost(), unitCostDec);
                    variance = MiscDll.DiscardDecs(orgInvVarQty - newInvVarQty, unitCostDec);
                }

                return variance;
            }

            public override bool CanAddSerialNumberAtInventoryIncreasing(InvtSerialNumberTransac transac)
            {
                if (base.CanAddSerialNumberAtInventoryIncreasing(transac))
                {
                    return true;
                }

                if (transac.NewQuantity > 0)
                {
                    return true;
                }

                return false;
            }

            public override bool CanAddSerialNumberAtInventoryDecreasing(InvtSerialNumberTransac transac)
            {
                if (base.CanAddSerialNumberAtInventoryDecreasing(transac))
                {
                    return true;
                }

                if (transac.NewQuantity < 0)
                {
                    return true;
                }

                return false;
            }

            public override short GetSerialNumberStatusForPost(InvtSerialNumberTransac transac)
            {
                if (CanAddSerialNumberAtInventoryIncreasing(transac))
                {
                    return 0;
                }
                
                return 2;
            }

            public override short ConvertSerialNumberStatusForRemoval(short status, bool isTransferLocation, bool isFromBOM)
            {
                if (status == 0)
                {
                    return 2;
                }
                else
                {
                    return 0;
                }
            }

            public override string GetErrorMsgInNonRecoverableDuplicateSerNumber()
            {
                return SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_DUPLICATED_DB_AP_NORECORVERY");
            }

            public override string GetErrorMsgInNonRecoverableNonAvailSerNumber()
            {
                return SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_NOT_AVAILABLE_DB_AP_NORECORVERY");
            }

            public override bool ShouldUpdateInvLotQtyAtDecreasingQty(InvtSerialNumberTransac transac)
            {
                return transac.NewQuantity < 0;
            }
        } // InvtSerNumTransacPurchasesJourDiff

        /// <summary>
        /// Sales are the mirror of purchases. A negative new quantity adds serial numbers back to
        /// stock, and a positive quantity takes them out.
        /// </summary>
        protected class InvtSerNumTransacSalesJourDiff : InvtSerNumTransacJournalDiff
        {
            public override short GetStatus()
            {
                return 1;
            }

            public override bool ShouldProcessNewCostLayer(double quantity)
            {
                return quantity <= 0;
            }

            public override bool ShouldZeroUnit(double quantity)
            {
                return quantity > 0;
            }

            public override bool IsRegularTransac(double quantity)
            {
                return quantity < 0;
            }

            public override bool ShouldAddSerialNumbers(InvtSerialNumberTransac transac)
            {
                return transac.NewQuantity < 0;
            }

            public override bool IsSerialNumberAvailable(double origQty)
            {
                return origQty < 0;
            }

            public override bool CanAssignSerialNumbers(InvtSerialNumberTransac transac)
            {
                return transac.NewQuantity < 0;
            }

            public override void ConvertUnitCosts(ref double origUnitCost, double origExchangeRate, ref double newUnitCost, double newExchangeRate)
            {
                return;
            }

            /// <summary>
            /// Only adjust mode with a negative new quantity yields a variance, using the same
            /// original-lot pass as purchases. This pass also saves lots. In every other case the
            /// result is 0.
            /// </summary>
            public override double CalculateVariance(InvtSerialNumberTransac transac, bool adjustMode, double stkQty, double stkPrice, double stkOrigQty, double stkOrigPrice)
            {
                double variance = 0;

                if (adjustMode && transac.NewQuantity < 0)
                {
                    short unitCostDec = Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec();
                    double origTransferedQty = 0;

                    for (int i = 0; i < transac.NewInvLots.DataList.Count; ++i)
                    {
                        InvLot invLot = transac.NewInvLots.GetALotByNdx(i);

                        // first step is to find out the OrigQty of the lot since only
                        // the original quantity need to be accounted for
                        // SN > 0 & SN < 0
                        if (invLot.IsOrigLot)
                        {
                            if (invLot.InvLocId == transac.OrigInvLocId)
                            {
                                // for SN < 0 has to be handled separately since we need to update the Lot.Qty
                                // accordingly
                                if (invLot.Qty < 0)
                                {
                                    double renegQty = invLot.Qty * -1;
                                    origTransferedQty += renegQty;
                                    invLot.Qty = 0;
                                    invLot.Value += MiscDll.DiscardDecs(renegQty * invLot.UnitCost, unitCostDec);
                                    invLot.Save();
                                }
                            }
                            else
                            {
                                origTransferedQty += (double)invLot.Qty;
                            }

                            // for SN < 0 if original qty are for this location
                            // then we don't want to create a new transfered location
                            // if the original qty are not for this location then we need to
                            // create a new transfered location
                            // in either case it is not necessary to update the newly transfered locations
                        }
                    }
                    double orgVarQty = MiscDll.DiscardDecs(origTransferedQty * stkPrice, unitCostDec);
                    double newVarQty = MiscDll.DiscardDecs(origTransferedQty * stkOrigPrice, unitCostDec);
                    variance = MiscDll.DiscardDecs(newVarQty - orgVarQty, unitCostDec);
                }

                return variance;
            }

            public override bool CanAddSerialNumberAtInventoryIncreasing(InvtSerialNumberTransac transac)
            {
                if (base.CanAddSerialNumberAtInventoryIncreasing(transac))
                {
                    return true;
                }

                if (transac.NewQuantity < 0)
                {
                    return true;
                }

                return false;
            }

            public override bool CanAddSerialNumberAtInventoryDecreasing(InvtSerialNumberTransac transac)
            {
                if (base.CanAddSerialNumberAtInventoryDecreasing(transac))
                {
                    return true;
                }

                if (transac.NewQuantity > 0)
                {
                    return true;
                }

                return false;
            }

            public override short GetSerialNumberStatusForPost(InvtSerialNumberTransac transac)
            {
                if (CanAddSerialNumberAtInventoryIncreasing(transac))
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }

            public override short ConvertSerialNumberStatusForRemoval(short status, bool isTransferLocation, bool isFromBOM)
            {
                if (status == 0)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }

            public override bool ShouldUpdateInvtAmtWithUnitCost()
            {
                return true;
            }

            public override bool ShouldUpdateInvtAmtInPosting(InvLot lot)
            {
                return lot.IsOrigLot;
            }

            public override bool ShouldUpdateInvLotQtyAtIncreasingQty(InvtSerialNumberTransac transac)
            {
                return transac.NewQuantity < 0;
            }
        } // InvtSerNumTransacSalesJourDiff

        /// <summary>
        /// Transfers add serial numbers unless the line belongs to a BOM or is a component.
        /// Variance is computed only for BOM components.
        /// </summary>
        protected class InvtSerNumTransacTransferJourDiff : InvtSerNumTransacJournalDiff
        {
            public override short GetStatus()
            {
                return 4;
            }

            public override bool ShouldAddSerialNumbers(InvtSerialNumberTransac transac)
            {
                return !transac.IsBOMTransac && !transac.IsAssemblyComponent;
            }

            public override bool CanAssignSerialNumbers(InvtSerialNumberTransac transac)
            {
                return !transac.IsAssemblyComponent;
            }

            /// <summary>
            /// A variance is produced only outside adjust mode, for BOM assembly components.
            /// </summary>
            public override double CalculateVariance(InvtSerialNumberTransac transac, bool adjustMode, double stkQty, double stkPrice, double stkOrigQty, double stkOrigPrice)
            {
                double variance = 0;

                if (!adjustMode && transac.IsBOMTransac && transac.IsAssemblyComponent)
                {
                    variance = MiscDll.DiscardDecs(stkQty * stkPrice - transac.NewInvLots.GetAllCost(), Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec());
                }

                return variance;
            }

            public override bool CanAddSerialNumberAtInventoryIncreasing(InvtSerialNumberTransac transac)
            {
                if (base.CanAddSerialNumberAtInventoryIncreasing(transac))
                {
                    return true;
                }

                if (!transac.IsBOMTransac && !transac.IsAssemblyComponent)
                {
                    return true;
                }

                return false;
            }

            public override bool CanAddSerialNumberAtInventoryDecreasing(InvtSerialNumberTransac transac)
            {
                if (base.CanAddSerialNumberAtInventoryDecreasing(transac))
                {
                    return true;
                }

                if (!transac.IsBOMTransac && transac.IsAssemblyComponent)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Gets the SerialNumber status for post.
            /// </summary>
            /// <param name="transac"></param>
            /// <returns>Returns the transfer status or the OK status</returns>
            public override short GetSerialNumberStatusForPost(InvtSerialNumberTransac transac)
            {
                if (CanAddSerialNumberAtInventoryIncreasing(transac))
                {
                    return 0;
                }
                else
                {
                    return 4;
                }
            }
        } // InvtSerNumTransacTransferJourDiff

        protected class InvtSerNumTransacAdjustJourDiff : InvtSerNumTransacJournalDiff
        {
            public override short GetStatus()
            {
                return 3;
            }

            public override bool ShouldAddSerialNumbers(InvtSerialNumberTransac transac)
            {
                return transac.NewQuantity >= 0 && !transac.IsTransferBtwLocation;
            }

            public override bool CanAssignSerialNumbers(InvtSerialNumberTransac transac)
            {
                return transac.NewQuantity >= 0 && !transac.IsTransferBtwLocation;
            }

            /// <summary>
            /// A variance is produced only outside adjust mode when the new quantity is negative.
            /// </summary>
            public override double CalculateVariance(InvtSerialNumberTransac transac, bool adjustMode, double stkQty, double stkPrice, double stkOrigQty, double stkOrigPrice)
            {
                double variance = 0;

                if (!adjustMode && transac.NewQuantity < 0)
                {
                    variance = MiscDll.DiscardDecs(stkQty * stkPrice - transac.NewInvLots.GetAllCost(), Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec());
                }

                return variance;
            }

            public override bool CanAddSerialNumberAtInventoryIncreasing(InvtSerialNumberTransac transac)
            {
                if (base.CanAddSerialNumberAtInventoryIncreasing(transac))
                {
                    return true;
                }

                if (transac.NewQuantity > 0)
                {
                    return true;
                }

                return false;
            }

            public override bool CanAddSerialNumberAtInventoryDecreasing(InvtSerialNumberTransac transac)
            {
                if (base.CanAddSerialNumberAtInventoryDecreasing(transac))
                {
                    return true;
                }

                if (transac.NewQuantity < 0)
                {
                    return true;
                }

                return false;
            }

            public override bool CheckTimeStampInPosting(InvtSerialNumberTransac transac)
            {
                return transac.IsTransferBtwLocation;
            }

            /// <summary>
            /// Gets the SerialNumber status for post.
            /// </summary>
            /// <param name="transac"></param>
            /// <returns>Returns the OK status or a removal status</returns>
            public override short GetSerialNumberStatusForPost(InvtSerialNumberTransac transac)
            {
                if (transac.IsTransferBtwLocation)
                {
                    if (CanAddSerialNumberAtInventoryIncreasing(transac))
                    {
                        return 0;
                    }
                    else
                    {
                        return 5;
                    }
                }
                else
                {
                    if (CanAddSerialNumberAtInventoryIncreasing(transac))
                    {
                        return 0;
                    }
                    else
                    {
                        return 4;
                    }
                }
            }

            /// <summary>
            /// Adjustments map status 0 to 5 for a transfer between locations and to 3 otherwise.
            /// </summary>
            public override short ConvertSerialNumberStatusForRemoval(short status, bool isTransferLocation, bool isFromBOM)
            {
                if (status == 0)
                {
                    if (isTransferLocation)
                    {
                        return 5;
                    }
                    else
                    {
                        return 3;
                    }
                }
                else
                {
                    return 0;
                }
            }
        } // InvtSerNumTransacAdjustJourDiff

        #endregion

        #region Members
        // see AP.GetCostOfConsGoodsSold, TR.TransferToFix
        private bool mIsTrfLoc = false;
        // see Invent.m_isBOMTransac, StkTrans.m_isBOMTransac
        private bool m_IsBOMTransac = false;
        private bool mIsAssemblyComponent = false;
        private double mOrigQuantity = 0;
        private double mNewQuantity = 0;
        private double mOrigUnitCost = 0;
        private double mNewUnitCost = 0;
        private Sage.Simply.Common.InvUnit mOrigUnitType = Sage.Simply.Common.InvUnit.StockUnit;
        private Sage.Simply.Common.InvUnit mNewUnitType = Sage.Simply.Common.InvUnit.StockUnit;
        private short mCurrTransacLineNum = 0;
        private short mITRLineNum = 0;
        private InventLotList mOrigInvLots = null;
        private InventLotList mNewInvLots = null;
        private double mVariance = 0;
        private double mCOGS = 0;
        private int mOrigInvLocID = 1;
        /// <summary>
        /// The 'journal type different class' is created according to the 'module id'
        /// when the object is created.
        /// 
        /// In COM, the object is created by 'factory' pattern.
        /// </summary>
        private InvtSerNumTransacJournalDiff m_journalDiff = null;
        #endregion

        #region Constructor/Properity
        public InvtSerialNumberTransac()
        {
            Clean(unchecked((SIMPLY_BOOK_ID)(-1)));
        }

        public bool IsTransferBtwLocation
        {
            get { return mIsTrfLoc; }
            set { mIsTrfLoc = value; }
        }

        public bool IsBOMTransac
        {
            get { return m_IsBOMTransac; }
            set { m_IsBOMTransac = value; }
        }

        public bool IsAssemblyComponent
        {
            get { return mIsAssemblyComponent; }
            set { mIsAssemblyComponent = value; }
        }

        public double OrigQuantity
        {
            get { return mOrigQuantity; }
            set { mOrigQuantity = value; }
        }
        
        public double NewQuantity
        {
            get { return mNewQuantity; }
            set { mNewQuantity = value; }
        }
        
        public double OrigUnitCost
        {
            get { return mOrigUnitCost; }
            set { mOrigUnitCost = value; }
        }
        
        public double NewUnitCost
        {
            get { return mNewUnitCost; }
            set { mNewUnitCost = value; }
        }

        public InvUnit OrigUnitType
        {
            get { return mOrigUnitType; }
            set { mOrigUnitType = value; }
        }

        public InvUnit NewUnitType
        {
            get { return mNewUnitType; }
            set { mNewUnitType = value; }
        }
        
        public short CurrentTransacLineNum
        {
            get { return mCurrTransacLineNum; }
            set { mCurrTransacLineNum = value; }
        }
        
        public short ITRLineNum
        {
            get { return mITRLineNum; }
            set { mITRLineNum = value; }
        }
        
        public InventLotList OrigInvLots
        {
            get { return mOrigInvLots; }
        }
        
        public InventLotList NewInvLots
        {
            get { return mNewInvLots; }
            set { mNewInvLots = value; }
        }
        
        public double Variance
        {
            get { return mVariance; }
            set { mVariance = value; }
        }
        
        public double COGS
        {
            get { return mCOGS; }
            set { mCOGS = value; }
        }
        
        public int OrigInvLocId
        {
            get { return mOrigInvLocID; }
            set { mOrigInvLocID = value; }
        }
        #endregion // Constructor/Properity

        #region Methods
        /// <summary>
        /// Resets every field except IsTransferBtwLocation and IsAssemblyComponent, which keep
        /// their values across calls. New empty lot lists replace the old ones, and the journal
        /// rules are chosen again.
        /// </summary>
        public void Clean(SIMPLY_BOOK_ID module)
        {
            // -- COS.Invent / COS.StkTrans
            m_IsBOMTransac = false;
            mOrigQuantity = 0;
            mNewQuantity = 0;
            mOrigUnitCost = 0;
            mNewUnitCost = 0;
            mOrigUnitType = InvUnit.StockUnit;
            mNewUnitType = InvUnit.StockUnit;
            mCurrTransacLineNum = 0;
            mITRLineNum = 0;
            mOrigInvLots = new InventLotList();
            mNewInvLots = new InventLotList();
            mVariance = 0;
            mOrigInvLocID = 1;
            // -- COS.AP.GetCostOfConsGoodsSold
            // -- AP.AP
            mCOGS = 0;

            m_journalDiff = CreateJournalDiff(module);
        }

        /// <summary>
        /// Gets the new cost layer for this transaction.  Will be an InvLot 
        /// object that has no serial numbers if no cost layer exist.
        /// </summary> 
        /// <returns>The InvLot object where the leftover (IsOrigLot == false) items are stored.</returns>
        /// <remarks>CS_1033: Modified for cost layer support.</remarks>
        public InvLot GetNewCostLayer()
        {
            if (!m_journalDiff.ShouldProcessNewCostLayer(NewQuantity))   // !((Variable1 & SN) >= 0.) For invtPurchase
            {
                return null;
            }

            InvLot lot = null;

            for (int i = 0; i < NewInvLots.DataList.Count; i++)
            {
                lot = NewInvLots.GetALotByNdx(i);

                if (!lot.IsOrigLot)
                {
                    break;
                }
            }

            return lot;
        }

        /// <summary>
        /// Updates the new cost layer for this transaction.  Will add the
        /// cost layer in if none exists.
        /// </summary>
        /// <param name="inventLot"></param> 
        /// <remarks>CS_1033: Modified for cost layer support.</remarks>
        public void UpdateNewCostLayer(InvLot inventLot)
        {
            if (!m_journalDiff.ShouldProcessNewCostLayer(NewQuantity))   // !((Variable1 & SN) >= 0.) For invtPurchase
            {
                return;
            }

            int currIdx = 0;
            InvLot lot = null;

            currIdx = 0;
            while (currIdx < NewInvLots.DataList.Count)
            {
                lot = NewInvLots.GetALotByNdx(currIdx);

                if (!lot.IsOrigLot)
                {
                    NewInvLots.UpdateALot(currIdx, inventLot);
                    return;
                }

                currIdx++;
            }

            NewInvLots.InsertALot(0, inventLot);
        }

        /// <summary>
        /// returns the number of selected serialized items for an inventory item
        /// creates with orignal serial number locations attached
        /// </summary>
        /// <param name="inventId"></param>
        /// <param name="inventItem"></param>
        /// <returns></returns>
        public double GetUsedStockUnits(int inventId, Invent inventItem)
        {
            double usedStockQty = 0;
            InvLot lot = null;

            if (m_journalDiff.ShouldZeroUnit(NewQuantity))
            {
                return 0;
            }

            for (int i = 0; i < NewInvLots.DataList.Count; ++i)
            {
                lot = NewInvLots.GetALotByNdx(i);
                if (lot.IsOrigLot)
                {
                    usedStockQty = usedStockQty + lot.SerialNumList.DataList.Count;
                }
            }

            // Convert to appropriate unit type
            UnitConversionHelperBase convHelper = InventUnitsSupport.CreateToUnitHelper(inventItem, (short)InvUnit.StockUnit);
            usedStockQty = convHelper.QuantityToSerializedQty(inventId, usedStockQty);

            return usedStockQty;
        }

        /// <summary>
        /// Determines if the transaction can be reversed.  If it can 
        /// not, the INT numSNTransac will be set to the number of untransferrred
        /// serial numbers.
        /// </summary>
        /// <param name="numNonReversible"></param>
        /// <returns></returns>
        public bool CanReverseOrigTransac(out int numNonReversible)
        {
            numNonReversible = 0;

            if (mITRLineNum == 0)
            {
                return true;
            }
            int numStat0 = 0;
            int numNotStat0 = 0;

            // Update the OrigInvLots with SNL information
            if (!SimplySystem.Instance.SharedMode)
            {
                UpdateSerialNumSelected(OrigInvLocId, OrigInvLots);
            }

            CheckSerialNumbersStatus(OrigInvLots, 0, out numStat0, out numNotStat0);

            // go through the invLot data objects to get associated serial numbers
            // Check status of serial numbers for reverse eligibility
            // numSelected -> number of serial numbers with status 0
            bool isRegTransac = m_journalDiff.IsRegularTransac(OrigQuantity);

            // Regular transactions (outgoing) you want to see that all selected serial numbers from
            // the original have a status of OK otherwise they would not be available for removal and
            // therefore can not be reversed.
            if (isRegTransac)
            {
                numNonReversible = numNotStat0;
                
                if (numNotStat0 == 0)
                {
                    return true;
                }
            }
            // Reverse transactions  (incoming) you want to see that all selected serial numbers from
            // the original have a status that is not equal to zero (like SOLD, ADJ) otherwise they would have
            // been available for removal and therefore would not need to be re-entered
            else
            {
                numNonReversible = numStat0;

                if (numStat0 == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether the removed serial numbers can be reversed
        /// </summary>
        /// <returns></returns>
        public bool CanReverseRemovedSerialNumbers()
        {
            int numNonReversible = 0;

            if ((OrigQuantity > 0 && NewQuantity < 0) ||
                (OrigQuantity < 0 && NewQuantity > 0))
            {
                if (!CanReverseOrigTransac(out numNonReversible))
                {
                    return false;
                }
            }
            else
            {
                bool isRegTransac = m_journalDiff.IsSerialNumberAvailable(OrigQuantity);

                // Update OrigInvLots with serial number list
                if (!SimplySystem.Instance.SharedMode)
                {
                    if (isRegTransac)
                    {
                        InvLot origInvLot = OrigInvLots.GetALotByNdx(0);

                        UpdateSerialNumSelected(OrigInvLocId, OrigInvLots);
                    }
                    else
                    {
                        UpdateSerialNumSelected(OrigInvLocId, OrigInvLots);
                    }
                }

                int numOrigLots = OrigInvLots.DataList.Count;
                InvLot newCostLayer = GetNewCostLayer();

                for (int i = 0; i < numOrigLots; ++i)
                {
                    InvLot origInvLot = OrigInvLots.GetALotByNdx(i);

                    // The new lot is matched by the Id of the original lot. This assumes that
                    // every stored lot is still present in NewInvLots.
                    InvLot adjInvLot = NewInvLots.GetALotByID(origInvLot.Id);
                    int numSerNums = origInvLot.SerialNumList.DataList.Count;
                    for (int j = 0; j < numSerNums; ++j)
                    {
                        InvSerialNumber origSerNum = origInvLot.SerialNumList[j];

                        // if the SN isn't in the updated transaction as well as not in a new cost layer for the transaction
                        if (adjInvLot.GetSerialNumById(origSerNum.Id) == null && newCostLayer.GetSerialNumById(origSerNum.Id) == null)
                        {
                            if (isRegTransac)
                            {
                                //make sure status of removed item is ok else use '> 0' instead
                                if (origSerNum.Status != 0)
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                //make sure status of removed item is not ok else use '==0' instead
                                if (origSerNum.Status == 0)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Determines if serial numbers can be posted without a unique constraint violation.
        /// </summary>
        /// <param name="inventLocID"></param>
        /// <returns></returns>
        public bool CanPostNewSerialNumbers(int inventLocID)
        {
            int numInvLots = 0;
            InvLot invLot;
            InvSerialNumber invSerNum;

            bool postingAdd = m_journalDiff.CanAssignSerialNumbers(this);
            
            // BOM lines ignore the journal rule and add serial numbers exactly when the new
            // quantity is zero or positive.
            if (IsBOMTransac)
            {
                postingAdd = NewQuantity >= 0;
            }

            if (!SimplySystem.Instance.SharedMode)
            {
                if (postingAdd)
                {
                    // The first lot is used to find the inventory item. This assumes every lot in
                    // NewInvLots belongs to the same item.
                    invLot = NewInvLots.GetALotByNdx(0);
                    Invent invent = new Invent();
                    invent.Load(invLot.InventId);

                    UpdateSerialNumAssigned(invent.ID, invent, NewInvLots);
                }
                else
                {
                    UpdateSerialNumSelected(inventLocID, NewInvLots);
                }
            }

            numInvLots = NewInvLots.DataList.Count;
            for (int i = 0; i < numInvLots; ++i)
            {
                invLot = NewInvLots.GetALotByNdx(i);
                int numSerNums = invLot.SerialNumList.DataList.Count;

                if (postingAdd != true && invLot.InvLocId != inventLocID && invLot.SerialNumList.DataList.Count > 0)
                {
                    return false;
                }

                for (int j = 0; j < numSerNums; ++j)
                {
                    invSerNum = invLot.GetSerialNumByIndex(j);
                    if (!invSerNum.IsUsedInOriginalTransaction)
                    {
                        if (invSerNum.Status != 0 || invSerNum.IsSerialNumDuplicate)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        protected InvtSerNumTransacJournalDiff JournalDiff
        {
            get { return m_journalDiff; }
            set { m_journalDiff = value; }
        }

        /// <summary>
        /// When refreshOrigData is set, the stored lots are refreshed first. New lots are refreshed
        /// only if they hold at least one serial number, and the journal type decides whether they
        /// are refreshed as added or as picked numbers.
        /// </summary>
        public void RefreshSerialNumInTrans(int invId, int invLocId, Invent inventItem, bool refreshOrigData)
        {
            bool postingAdd = false;

            if (refreshOrigData)
            {
                // Update the OrigInvLots with SNL information
                UpdateSerialNumSelected(OrigInvLocId, OrigInvLots);
            }

            if (NewInvLots.CountSerialNum() > 0)
            {
                postingAdd = m_journalDiff.ShouldAddSerialNumbers(this);

                if (postingAdd)
                {
                    UpdateSerialNumAssigned(invId, inventItem, NewInvLots);
                }
                else
                {
                    UpdateSerialNumSelected(invLocId, NewInvLots);
                }
            }
        }

        /// <summary>
        /// Returns a list of serial numbers for the transaction.  This list can then be displayed to the 
        /// user so that they may pick the correct serial numbers for their transaction.  The excludeListEntered
        /// and excludeListSelected are used to exclude serial numbers that the user has already entered or
        /// selected for the current transaction from the inventory item currently being edited.
        /// </summary>
        /// <param name="inventId"></param>
        /// <param name="invLocId"></param>
        /// <param name="excludeListEntered"></param>
        /// <param name="excludeListSelected"></param>
        /// <returns></returns>
        public InvSerialNumberList GetAllNumbersForTrans(int inventId, int invLocId, InvSerialNumberList excludeListEntered, 
            InvSerialNumberList excludeListSelected)
        {
            InvSerialNumberList invSerNumList = new InvSerialNumberList();
            List<string> excludeEntered = new List<string>();
            for (int i = 0; i < excludeListEntered.Count; i++)
            {
                InvSerialNumber invSerNum = excludeListEntered[i];
                excludeEntered.Add(invSerNum.SerialNum);
            }

            List<string> excludeSelected = new List<string>();
            for (int i = 0; i < excludeListSelected.Count; i++)
            {
                InvSerialNumber invSerNum = excludeListSelected[i];
                excludeSelected.Add(invSerNum.SerialNum);
            }

            List<int> excludeEnteredId = new List<int>();
            for (int i = 0; i < excludeListEntered.Count; i++)
            {
                InvSerialNumber invSerNum = excludeListEntered[i];
                excludeEnteredId.Add(invSerNum.Id);
            }

            List<int> excludeSelectedId = new List<int>();
            for (int i = 0; i < excludeListSelected.Count; i++)
            {
                InvSerialNumber invSerNum = excludeListSelected[i];
                excludeSelectedId.Add(invSerNum.Id);
            }

            // Get all serial numbers available for this location
            SelectAllSerialNumberTransacDataList dataList = new SelectAllSerialNumberTransacDataList();
            dataList.Load(inventId, invLocId, excludeEntered, excludeSelected, excludeEnteredId, excludeSelectedId);

            foreach (SelectAllSerialNumberTransacData data in dataList)
            {
                InvSerialNumber invSerNum = data.ConvertToSerialNumberObj();
                invSerNum.InventId = inventId;
                invSerNumList.Add(invSerNum);
            }
            
            // sort the serial numbers numerically according to the serial number string value
            invSerNumList.SortListBySerialNumString();

            return invSerNumList;
        }

        public bool Post(DateTime? dateEnt, InventLotList inventLotList,
            ref double invtAmt, ref bool rebuildJourEnt)
        {
            return PostExt(NewInvLots, dateEnt, inventLotList, ref invtAmt, ref rebuildJourEnt);
        }

        public bool CheckVariance(int inventId, Invent inventItem, bool adjustMode)
        {
            return CheckVariance(inventId, inventItem, adjustMode, 0, 0);
        }

        /// <summary>
        /// Check variance, available for exchnage rate handling
        /// </summary>
        /// <param name="inventId"></param>
        /// <param name="inventItem"></param>
        /// <param name="adjustMode"></param>
        /// <returns></returns>
        public bool CheckVariance(int inventId, Invent inventItem, bool adjustMode, double origExchangeRate, double newExchangeRate)
        {
            bool success = true;
            double newUnitCost = NewUnitCost;
            double origUnitCost = OrigUnitCost;
            // Local copies are converted, so NewUnitCost and OrigUnitCost themselves keep their
            // entered values.
            m_journalDiff.ConvertUnitCosts(ref origUnitCost, origExchangeRate, ref newUnitCost, newExchangeRate);
            
            // Convert to the stock unit type              
            UnitConversionHelperBase convHelper = InventUnitsSupport.CreateToUnitHelper(inventItem, (short)NewUnitType);
            double newStockQty = convHelper.ConvertToStockQuantity(inventItem.ID, NewQuantity);
            double newStockPrice = convHelper.ConvertFromUnit(inventItem.ID, newUnitCost);

            // Convert to the stock unit type              
            UnitConversionHelperBase convHelper2 = InventUnitsSupport.CreateToUnitHelper(inventItem, (short)OrigUnitType);
            double origStockQty = convHelper2.ConvertToStockQuantity(inventItem.ID, OrigQuantity);
            double origStockPrice = convHelper2.ConvertFromUnit(inventItem.ID, origUnitCost);

            // Apply Absolute to both values - we don't want to deal with negative numbers
            if (newStockQty < 0)
            {
                newStockQty *= -1;
            }

            if (origStockQty < 0)
            {
                origStockQty *= -1;
            }

            mVariance = m_journalDiff.CalculateVariance(this, adjustMode, newStockQty, newStockPrice, origStockQty, origStockPrice);

            return success;
        }
        #endregion // Methods

        #region Serial Number Journal Type Different

        /// <summary>
        /// Any book other than AP, AR, CS or TR leaves no journal rules, and every method that
        /// consults them then fails on a null. The parameterless constructor passes -1 and so
        /// always ends up in that state until Clean is called with a real book.
        /// </summary>
        private InvtSerNumTransacJournalDiff CreateJournalDiff(Sage.Simply.Common.SIMPLY_BOOK_ID module)
        {
            SIMPLY_BOOK_ID bookID = module;
            switch (bookID)
            {
                case SIMPLY_BOOK_ID.AP_BOOK:
                    {
                        return new InvtSerNumTransacPurchasesJourDiff();
                    }
                case SIMPLY_BOOK_ID.AR_BOOK:
                    {
                        return new InvtSerNumTransacSalesJourDiff();
                    }
                case SIMPLY_BOOK_ID.CS_BOOK:
                    {
                        return new InvtSerNumTransacAdjustJourDiff();
                    }
                case SIMPLY_BOOK_ID.TR_BOOK:
                    {
                        return new InvtSerNumTransacTransferJourDiff();
                    }
                default:
                    {
                        return null;
                    }
            }
        }
        #endregion // Serial Number Journal Type Different


        #region Serial Number - Logical Support

        /// <summary>
        /// Returns true if the timeA.Date == timeB.Date and timeA.Time == timeB.Time and 
        /// timeA.OrgId == timeB.OrgId and timeA.UserId == timeB.UserId
        /// </summary>
        /// <param name="timeA"></param>
        /// <param name="timeB"></param>
        /// <returns></returns>
        private bool TimeStampMatch(AuditStamp timeA, AuditStamp timeB)
        {
            bool dateMatch;
            bool timeMatch;
            bool orgIdMatch;
            bool userIdMatch;
            bool timeStampMatch;

            dateMatch = SimplyBaseDate.IsEqualTo(timeA.Date, timeB.Date);
            timeMatch = SimplyBaseDate.IsEqualTo(timeA.Time, timeB.Time);
            orgIdMatch = timeA.OrgId == timeB.OrgId;
            userIdMatch = timeA.UserId == timeB.UserId;
            timeStampMatch = dateMatch && timeMatch && orgIdMatch && userIdMatch;

            return timeStampMatch;
        }

        /// <summary>
        /// Returns true only for a status 0 serial number whose lot location differs from the
        /// expected one. For stored numbers the expected location is OrigInvLocId, and for new
        /// numbers it is invLocId.
        /// </summary>
        private bool IsSelectedUnitTransferred(short status, bool usedInOrigTransaction, int invLotLocId, int invLocId)
        {
            if (status != 0)
            {
                return false;
            }

            if (usedInOrigTransaction)
            {
                if (invLotLocId != OrigInvLocId)
                {
                    return true;
                }
            }
            else
            {
                if (invLotLocId != invLocId)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion // Serial Number - Logical Support

        #region Serial Number - Persistency - MISC

        /// <summary>
        /// Loop through the lotList help to calculate the number of Selected or Not Selected items
        /// according to the status parameter
        /// </summary>
        /// <param name="lotList"></param>
        /// <param name="status"></param>
        /// <param name="numSameStatus"></param>
        /// <param name="numNotSameStatus"></param>
        private void CheckSerialNumbersStatus(InventLotList lotList, short status, out int numSameStatus, out int numNotSameStatus)
        {
            InvLot origInvLot;
            numSameStatus = 0;
            numNotSameStatus = 0;

            for (int i = 0, cntI = OrigInvLots.DataList.Count; i < cntI; i++)
            {
                origInvLot = lotList.GetALotByNdx(i);

                for (int j = 0, cntJ = origInvLot.SerialNumList.DataList.Count; j < cntJ; j++)
                {
                    InvSerialNumber origSerNum = origInvLot.GetSerialNumByIndex(j);
                    if (origSerNum.Status != status)
                    {
                        numNotSameStatus = numNotSameStatus + 1;
                    }
                    else
                    {
                        numSameStatus = numSameStatus + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the picked or entered serial numbers of lotList from the database and regroups
        /// them under their stored lots. Every lot quantity is then recomputed from its serial
        /// number count. An empty list returns at once. All lots are assumed to belong to the
        /// inventory item and location of the first lot.
        /// </summary>
        private void UpdateSerialNumSelected(int currInvLocID, InventLotList lotList)
        {
            if (lotList.DataList.Count < 1)
            {
                return;
            }

            // use for logical of deciding wether num need to add comma or not
            bool useOrigIDStrEmpty = true;
            // use for logical of deciding wether num need to add comma or not
            bool useNewIDStrEmpty = true;
            string useOrigIDStr = "";
            string useNewIDStr = "";
            // object of serial number class which are not found in loops
            InvSerialNumber tempSerNum;
            InvSerialNumber tempBomSerNum = new InvSerialNumber();
            bool isNewLot = false;
            string paramInventID = "";
            string paramInvLocID = "";
            InventLotList origInvLots = lotList;
            // this is the current inventlot which only contain the CostLayer
            InvLot currInvLot = lotList.GetALotByNdx(0);
            int inventId = currInvLot.InventId;

            // convert transaction of the formats that SQL Server can interpret to Simply Acct acceptable formats
            paramInventID = SimplyFormat.FormatFloat(inventId, 0, (uint)NumericFormatOptions.NONE);
            paramInvLocID = SimplyFormat.FormatFloat(currInvLot.InvLocId, 0, (uint)NumericFormatOptions.NONE);

            // getting all of the current inventlot loops for serial number being save as string
            // these string will be then send over to the sqlserver
            // the return values IS the orignal Inventlot with all of the serial number that 
            // is associate with current lot added and UPDATED according the its status
            // Step 1 of the 'UpdateSerialNumSelected()'
            // If the serial number is the 'Stored Serial Number (USED_IN_TRANSACT = 1TRUE)' 
            // then set the current Inventlot to the 'Stored Inventlot'
            for (int lotCtr = 0, cntL = lotList.DataList.Count; lotCtr < cntL; ++lotCtr)
            {
                // go through each of the sub lot group start
                currInvLot = lotList.GetALotByNdx(lotCtr);
                for (int snlCtr = 0, cntS = currInvLot.SerialNumList.DataList.Count; snlCtr < cntS; ++snlCtr)
                {
                    tempSerNum = currInvLot.GetSerialNumByIndex(snlCtr);
                    string paramInvSerNumID = SimplyFormat.FormatFloat(tempSerNum.Id, 0, (uint)NumericFormatOptions.NONE);

                    // formatting the transaction string for sql server
                    // we are sending in the OrigLot and the UpdatedLot
                    if (tempSerNum.IsUsedInOriginalTransaction)
                    {
                        // If this is the first serial number in its list then don't add a comma
                        if (!useOrigIDStrEmpty == true)
                        {
                            useOrigIDStr += ",";
                        }
                        else
                        {
                            useOrigIDStrEmpty = false;
                        }
                        useOrigIDStr += paramInvSerNumID;
                    }
                    else
                    {
                        // If this is the first serial number in its list then don't add a comma
                        if (!((useNewIDStrEmpty)))
                        {
                            useNewIDStr += ",";
                        }
                        else
                        {
                            useNewIDStrEmpty = false;
                        }
                        useNewIDStr += paramInvSerNumID;
                    }
                } // go through each of the sub lot group end
            }


            // get all the serial number associates with current invtlot from a seperate closure
            // updated the stored InvtLot that is keep track by its POSITION in the
            // grid control in the InventEntry_Trans_3TabSerialNumber window
            // and will be used the update the original invtlot later
            InvSerialNumberList serialNumberList = new InvSerialNumberList();
            // The query returns the rows grouped by lot. The loop below assumes that rows for the
            // same lot arrive together, because a lot is flushed to lotList whenever the lot Id
            // changes.
            serialNumberList.LoadSerialNumbers(useOrigIDStr, useNewIDStr, paramInventID, paramInvLocID);

            currInvLot = new InvLot();
            foreach (InvSerialNumber tempSerialNumber in serialNumberList)
            {
                // 1. create a new invtlot in the orig InvtLot object, copy the lot from the orig lot by 
                //     the status of the serialnumber (1=in 0=out 3=transfer)
                if (currInvLot.Id != tempSerialNumber.InvLotId)
                {
                    // An Id of 0 is the empty placeholder lot created before the loop, so nothing
                    // is flushed on the first row.
                    if (currInvLot.Id != 0)
                    {
                        if (isNewLot == true)
                        {
                            lotList.InsertALot(currInvLot);
                        }
                        else
                        {
                            lotList.UpdateALot(currInvLot);
                        }
                    }
                    // ' this is an orignal stored lot in the OrigInvtLot object
                    currInvLot = lotList.GetALotByID(tempSerialNumber.InvLotId);

                    // A serial number whose lot is not in lotList causes that lot to be loaded
                    // from the database. It is then treated as new, so its serial numbers are
                    // inserted rather than merged.
                    if (currInvLot == null)
                    {
                        currInvLot = new InvLot();
                        currInvLot.Load(tempSerialNumber.InvLotId);
                        currInvLot.OrigLotId = currInvLot.Id;
                        isNewLot = true;
                    }
                }

                if (IsBOMTransac)
                {
                    // 2. getting the new serialnumber which has its Y/N updated in the
                    // stored Orig InvtLot's serialnumber
                    origInvLots.IsSerialNumberFound(tempSerialNumber.Id, tempBomSerNum);
                }

                // 3. insert/save if new add the serialnumber to the orig lot -added in step1
                if (isNewLot == true)
                {
                    // The serial number is first removed from whatever lot currently holds it, so
                    // that it appears only once across lotList after the move.
                    lotList.RemoveSerialNum(tempSerialNumber.SerialNum);

                    tempSerNum = (InvSerialNumber)tempSerialNumber.Clone();
                    // A serial number with status 0 that now sits in a lot at a different location
                    // is marked with status 5. The location compared is the original location for
                    // stored numbers and the current one for newly picked numbers.
                    if (IsSelectedUnitTransferred(tempSerNum.Status, tempSerNum.IsUsedInOriginalTransaction,
                        currInvLot.InvLocId, currInvLocID) == true)
                    {
                        tempSerNum.Status = 5;
                    }

                    currInvLot.InsertSerialNum(tempSerNum);
                }
                else
                {
                    // ' 4.update the original lot created in step1 if those serial number
                    // ' which has their properities modified from the ui.
                    tempSerNum = currInvLot.GetSerialNumById(tempSerialNumber.Id);
                    tempSerNum.AuditStamp = tempSerialNumber.AuditStamp;
                    tempSerNum.SerialNum = tempSerialNumber.SerialNum;
                    tempSerNum.Status = tempSerialNumber.Status;

                    if (IsSelectedUnitTransferred(tempSerNum.Status, tempSerNum.IsUsedInOriginalTransaction,
                        currInvLot.InvLocId, currInvLocID) == true)
                    {
                        tempSerNum.Status = 5;
                    }

                    tempSerNum.ITJour = tempSerialNumber.ITJour;
                    tempSerNum.Source = tempSerialNumber.Source;
                    tempSerNum.TrfLoc = tempSerialNumber.TrfLoc;

                    currInvLot.SetSerialNum(tempSerNum);
                }
            }

            // Recalculate Qty based on serial numbers present
            Invent inventItem = new Invent();
            inventItem.LoadExists(inventId);
            // Each lot quantity is recomputed from its serial number count in stock units. For
            // example, 3 serial numbers give a quantity of 3 stock units before conversion.
            for (int i = 0; i < lotList.DataList.Count; i++)
            {
                currInvLot = lotList.GetALotByNdx(i);
                double serNumQty = currInvLot.SerialNumList.DataList.Count;

                // Convert to appropriate unit type
                UnitConversionHelperBase convHelper = InventUnitsSupport.CreateToUnitHelper(inventItem, (short)InvUnit.StockUnit);
                currInvLot.Qty = convHelper.SerializedQtyToQtyType(inventId, serNumQty);

                // update the Orig Lot with the updated info
                lotList.UpdateALot(i, currInvLot);
            }
        }

        /// <summary>
        /// Rebuilds lotList for an entry that adds serial numbers. All lots are cleared down to a
        /// single new cost layer, duplicates of newly typed numbers are flagged, and the numbers
        /// that are still valid are moved into that layer. Quantities and values are then
        /// recomputed from the serial number counts.
        /// </summary>
        private void UpdateSerialNumAssigned(int inventId, Invent inventItem, InventLotList lotList)
        {
            string tempStr = string.Empty;
            string paramInventIDStr = string.Empty;
            string paramInvLocIDStr = string.Empty;

            // The newCostLayer contains serial numbers that are not found in lotlist 
            // we must not movew these serial number to the new Lot as in UpdateSerialNumSelected
            InvLot currInvLot;
            int currSerNumId = 0;
            InvSerialNumber tempSerNum;
            // The lots are cloned before CleanLots empties lotList. The clone is the only
            // remaining source for each serial number's earlier status, stamp and text.
            InventLotList origInvLots = (InventLotList)lotList.Clone();
            InvLot tempInvLot;
            double numSerLot;

            // -- get the 2 lists of serial numbers. one is new serial number
            // -- they are displayed in italic in the grid control and one
            // -- serial numbers which are stored inside the database
            List<string> newSerNum = new List<string>();
            List<int> oldSerNumId = new List<int>();

            for (int i = 0; i < lotList.DataList.Count; ++i)
            {
                currInvLot = lotList.GetALotByNdx(i);

                for (int j = 0; j < currInvLot.SerialNumList.DataList.Count; ++j)
                {
                    tempSerNum = currInvLot.GetSerialNumByIndex(j);
                    // An Id of 0 marks a number typed in during this entry. A nonzero Id refers to
                    // a stored serial number.
                    if (tempSerNum.Id == 0)
                    {
                        newSerNum.Add(tempSerNum.SerialNum);
                    }
                    else
                    {
                        oldSerNumId.Add(tempSerNum.Id);
                    }
                }
            }

            // new serial numbers can not be  used in adding special situation
            // and tranfer status cases
            short status = m_journalDiff.GetStatus();

            // save the cost layer
            tempInvLot = lotList.GetNewCostLayer();

            // clean the lot construct
            lotList.CleanLots();

            // get' ready for the new invtlot allocation
            currInvLot = new InvLot();
            // The new layer starts empty with Id 0 but keeps the item, location, date and unit
            // cost of the old cost layer, so that Value can be derived from UnitCost later.
            currInvLot.Id = 0;
            currInvLot.InventId = tempInvLot.InventId;
            currInvLot.InvLocId = tempInvLot.InvLocId;
            currInvLot.EntDate = tempInvLot.EntDate;
            currInvLot.UnitCost = tempInvLot.UnitCost;

            lotList.InsertALot(0, currInvLot);

            // getting all the lists - new serial numbers / old serial numbers and the current lot
            // the return lot contain all the new invtlot 's serial numbers
            if (newSerNum.Count > 0)
            {
                // Only the typed numbers that already exist for this item under the journal's
                // status come back from this call. They are inserted flagged as duplicates, and
                // CanPostNewSerialNumbers then refuses them.
                newSerNum = SerialNumberDataService.GetDuplicatedSerialNumberOnRefresh(newSerNum, status, inventId);
                currInvLot = new InvLot();
                currInvLot = lotList.GetNewCostLayer();

                foreach (string currStrSerNum in newSerNum)
                {
                    tempSerNum = new InvSerialNumber();
                    tempSerNum.SerialNum = currStrSerNum;
                    tempSerNum.InvLotId = 0;
                    tempSerNum.IsSerialNumDuplicate = true;
                    currInvLot.InsertSerialNum(tempSerNum);
                }

                lotList.SetNewCostLayer(currInvLot);
            }

            // the invtlot work with the following serial number working paths
            // 1) in query1, we need to get the serial number from the database which are stuffed into the invt lot with status from
            //    the original invt lot
            // 2) in query2, we need to go through the new lot and update the orginal lot lot serial number with the correct
            //    serial number status and then move these to the new cost layer.
            // 3) in query3, we need to go thru the new cost layer and update it serial numbers status accordingly
            if (oldSerNumId.Count > 0)
            {
                currInvLot = new InvLot();

                SerialNumberRefreshAssignWindowDataList data1 = new SerialNumberRefreshAssignWindowDataList();
                data1.Load(oldSerNumId);
                //QC BR 882
                foreach (SerialNumberRefreshAssignWindowData currData in data1)
                {
                    InvSerialNumber currSerNum = new InvSerialNumber();
                    InvLot currSerNumLot = new InvLot();

                    currData.ConvertToSerialNumberAndInvLotObjs(out currSerNum, out currSerNumLot);
                    // we need to remove and recreate the serial number
                    currSerNumLot.OrigLotId = currSerNumLot.Id;
                    InvSerialNumber origSerNum = new InvSerialNumber();
                    origInvLots.IsSerialNumberFound(currSerNum.Id, origSerNum);

                    // Check to see if the record from the database is newer, only use the ID from the database
                    if (currSerNum.Status == 0 && origSerNum.Status == 0)
                    {
                        AuditStamp origSerNumTimeStamp = origSerNum.AuditStamp;
                        bool isNewAuditStamp = (!TimeStampMatch(origSerNumTimeStamp, currSerNum.AuditStamp)) && (string.Compare(origSerNum.SerialNum, currSerNum.SerialNum, true) != 0);

                        if (!isNewAuditStamp)
                        {
                            currSerNum.SerialNum = origSerNum.SerialNum;
                        }
                    }

                    // -- This is a hack for transfer location
                    if (IsSelectedUnitTransferred(currSerNum.Status, true, currSerNumLot.InvLocId,
                        inventItem.ID))
                    {
                        currSerNum.Status = 5;
                    }
                }
            }

            // move the new lot to be ready to work with the new cost layer
            currInvLot = new InvLot();
            currInvLot = lotList.GetNewCostLayer();

            // go thru the new lot and move those serial number which are part fo the orignal item into
            // the new cost layer
            for (int i = 0; i < tempInvLot.SerialNumList.DataList.Count; ++i)
            {
                tempSerNum = new InvSerialNumber();
                tempSerNum = tempInvLot.GetSerialNumByIndex(i);

                // Blank serial numbers, and typed numbers not already in the layer, are moved into
                // the new cost layer with their duplicate flag cleared. Numbers from the stored
                // transaction are not moved here.
                if (MiscDll.IsStringAllBlanks(tempSerNum.SerialNum) ||
                    (!(tempSerNum.IsUsedInOriginalTransaction) &&
                    (currInvLot.IsSerialNumFound(tempSerNum.SerialNum) != true)))
                {
                    tempSerNum.IsSerialNumDuplicate = false;
                    tempSerNum.InvLotId = 0;
                    //Moves the serial numbers that is not found into the cost layer
                    currInvLot.InsertSerialNum(tempSerNum);
                }
            }

            // Save update to cost layer
            lotList.SetNewCostLayer(currInvLot);

            // Get the recently updated new cost layer so we can use it in the next query
            currInvLot = lotList.GetNewCostLayer();

            // Recalculate Qty based on serial numbers present
            UnitConversionHelperBase convHelper = InventUnitsSupport.CreateToUnitHelper(inventItem, (short)InvUnit.StockUnit);

            // The cost layer quantity is set to its serial number count and Value to quantity
            // times unit cost, rounded to the home currency decimals. For example, 4 at 2.505 with
            // 2 decimals gives 10.02.
            double qty = convHelper.SerializedQtyToQtyType(inventId, Convert.ToDouble(currInvLot.SerialNumList.DataList.Count));
            currInvLot.OrigQty = qty;
            currInvLot.Qty = qty;

            // Add any extra decimals to the value and then we will discard them when doing the calculation
            currInvLot.Value = MiscDll.DiscardDecs(currInvLot.Qty * currInvLot.UnitCost, Sage.Simply.Domain.Entities.Currencies.Instance.GetCurrencyDec(Sage.Simply.Domain.Entities.CompOther.Instance.HomeCurrencyID));

            // update the new lot with the updated info
            lotList.SetNewCostLayer(currInvLot);

            // The same recount is repeated for every lot, so every lot left after CleanLots ends
            // up with Qty, OrigQty and Value that match its serial numbers.
            for (int i = 0; i < lotList.DataList.Count; ++i)
            {
                currInvLot = lotList.GetALotByNdx(i);
                numSerLot = Convert.ToDouble(currInvLot.SerialNumList.DataList.Count);

                // Convert to appropriate unit type
                convHelper = InventUnitsSupport.CreateToUnitHelper(inventItem, (short)InvUnit.StockUnit);
                qty = convHelper.SerializedQtyToQtyType(inventId, Convert.ToDouble(currInvLot.SerialNumList.DataList.Count));
                currInvLot.OrigQty = qty;
                currInvLot.Qty = qty;

                // Add any extra decimals to the value and then we will discard them when doing the calculation
                currInvLot.Value = MiscDll.DiscardDecs(currInvLot.Qty * currInvLot.UnitCost, Sage.Simply.Domain.Entities.Currencies.Instance.GetCurrencyDec(Sage.Simply.Domain.Entities.CompOther.Instance.HomeCurrencyID));

                // update the new lot with the updated info
                lotList.UpdateALot(i, currInvLot);
            }
        }
        #endregion // Serial Number - Persistency - MISC

        #region Serial Number - Persistency - POST

        /// <summary>
        /// Incoming is tested before outgoing, so a BOM line that qualifies for both is posted only
        /// as increasing. When neither test holds, nothing is written and the method reports
        /// success.
        /// </summary>
        private bool PostExt(InventLotList lotListToPost, DateTime? dateEnt, InventLotList inventLotList,
            ref double invtAmt, ref bool rebuildJourEnt)
        {
            // is this an incoming transaction ?
            if (m_journalDiff.CanAddSerialNumberAtInventoryIncreasing(this))
            {
                // go thru lotlist
                return AddNewSerialNumberAtInventoryIncreasing(lotListToPost, dateEnt, inventLotList, ref invtAmt, ref rebuildJourEnt);
            }
            // is this an outgoing transaction ?
            else if (m_journalDiff.CanAddSerialNumberAtInventoryDecreasing(this))
            {
                return AddNewSerialNumberAtInventoryDecreasing(lotListToPost, dateEnt, inventLotList, ref invtAmt, ref rebuildJourEnt);
            }

            return true;
        }


        private bool AddNewSerialNumberAtInventoryIncreasing(InventLotList lotListToPost, DateTime? dateEnt, InventLotList inventLotList,
            ref double invtAmt, ref bool rebuildJourEnt)
        {
            bool success = true;
            short unitCostDec = Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec();
            bool isShareMode = SimplySystem.Instance.SharedMode;
            isShareMode = m_journalDiff.CheckTimeStampInPosting(this);

            // go throu the invtlots (lotListToPost)
            for (int icount1 = 0, cnt1 = lotListToPost.DataList.Count; icount1 < cnt1 && success != false; icount1++)
            {
                InvLot invLotData = lotListToPost.GetALotByNdx(icount1);
                // An assembly component on a negative BOM line that already has a stored lot (Id
                // != 0) is skipped here. Only its unsaved cost layer is posted as an increase.
                if (IsBOMTransac && NewQuantity < 0 && IsAssemblyComponent && invLotData.Id != 0)
                {
                    continue;
                }
                // Lots with zero quantity are skipped entirely, so their serial numbers and
                // invtAmt are left untouched.
                if (invLotData.Qty != 0)
                {
                    // A lot that is not an original lot is the new cost layer. It is written as a
                    // fresh InvLot row, and its serial numbers are then moved onto that row's Id.
                    if (!invLotData.IsOrigLot)
                    {
                        InvLot serialLot = new InvLot();

                        serialLot.InventId = invLotData.InventId;
                        serialLot.InvLocId = invLotData.InvLocId;
                        serialLot.Qty = invLotData.Qty;
                        serialLot.OrigQty = serialLot.Qty;
                        serialLot.Value = invLotData.Value;
                        serialLot.UnitCost = invLotData.UnitCost;
                        // A null or default entry date on the cost layer falls back to the journal
                        // date, so the saved lot always carries a date when dateEnt is set.
                        if (invLotData.EntDate == null || invLotData.EntDate == DateTime.MinValue)
                        {
                            serialLot.EntDate = dateEnt;
                        }
                        else
                        {
                            serialLot.EntDate = invLotData.EntDate;
                        }

                        // The lot is saved before the serial numbers are processed, because each
                        // serial number takes serialLot.Id as its InvLotId.
                        serialLot.Save();
                        serialLot.SerialNumList = invLotData.SerialNumList;

                        // update the value inside the invamt
                        if (m_journalDiff.ShouldUpdateInvtAmtWithUnitCost())
                        {
                            // The unit cost times the negated quantity is added. For example, 3
                            // units at 10.00 reduce invtAmt by 30.00, rounded to the home currency
                            // decimals.
                            invtAmt += MiscDll.DiscardDecs(serialLot.UnitCost * (serialLot.Qty * -1), unitCostDec);
                        }

                        // go thru the items in the invlot serialnumslist
                        for (int indexY = 0,cntY=serialLot.SerialNumList.DataList.Count; indexY < cntY && success != false; indexY++)
                        {
                            InvSerialNumber orgSerialNum = serialLot.GetSerialNumByIndex(indexY);
                            InvSerialNumber currSerialNum = new InvSerialNumber();

                            AuditStamp origSerTimeStamp = null;

                            // Serial numbers that already have a database Id are locked and their
                            // stored stamp is compared with the one loaded earlier. Id 0 means the
                            // number was typed in during this entry and has no stored row yet.
                            if (orgSerialNum.Id != 0)
                            {
                                origSerTimeStamp = orgSerialNum.AuditStamp.Clone() as AuditStamp;

                                currSerialNum.AuditStamp = origSerTimeStamp.Clone() as AuditStamp;
                                currSerialNum.Id = orgSerialNum.Id;
                                success = currSerialNum.Lock();

                                // get a conflict error message if timestamp are not equal
                                if (isShareMode && !(TimeStampMatch(origSerTimeStamp, currSerialNum.AuditStamp)))
                                {
                                    HandleInvtSerialNumberAuditStampConflict();
                                    rebuildJourEnt = true;
                                    success = false;
                                }
                            }

                            currSerialNum.InvLotId = serialLot.Id;
                            currSerialNum.IsStatusAdjusted = orgSerialNum.IsStatusAdjusted;

                            // A serial number whose status was already adjusted keeps that status.
                            // All others take the journal's posting status.
                            if (!(currSerialNum.IsStatusAdjusted))
                            {
                                currSerialNum.Status = m_journalDiff.GetSerialNumberStatusForPost(this);
                            }

                            // After Lock the record holds the stored text. A case-insensitive
                            // difference from the entered text means the number was renamed, so
                            // the availability table has to follow the new name.
                            bool needUpdateSerialNumAvailability = !(string.Compare(currSerialNum.SerialNum, orgSerialNum.SerialNum, true) == 0);
                            currSerialNum.SerialNum = orgSerialNum.SerialNum;

                            if (success)
                            {
                                if (orgSerialNum.Id == 0)
                                {
                                    // A new serial number gets its key from GetNextPID before
                                    // Save, so the availability row below can reference it.
                                    currSerialNum.Id = currSerialNum.GetNextPID();
                                    currSerialNum.Save();
                                    if (success)
                                    {
                                        // The removal status is derived from the posting status
                                        // per journal type. isSelected is true only when that
                                        // removal status equals 4.
                                        short serialNumberStatusForRemoval = m_journalDiff.ConvertSerialNumberStatusForRemoval(currSerialNum.Status, IsTransferBtwLocation, IsBOMTransac);
                                        bool isSelected = serialNumberStatusForRemoval == 4;
                                        SerialNumberDataService.UpdateSerialNumberAvailability(invLotData.InventId,
                                            currSerialNum.SerialNum, currSerialNum.Id, currSerialNum.Status, serialNumberStatusForRemoval,
                                            IsBOMTransac, isSelected);
                                        if (!success)
                                        {
                                            HandleDuplicateInvtSerialNumberError(invLotData.InventId, true);
                                        }
                                    }
                                }
                                else
                                {
                                    currSerialNum.Save();
                                    if (success && !(currSerialNum.IsStatusAdjusted))
                                    {
                                        short serialNumberStatusForRemoval = m_journalDiff.ConvertSerialNumberStatusForRemoval(currSerialNum.Status, IsTransferBtwLocation, IsBOMTransac);
                                        bool isSelected = serialNumberStatusForRemoval == 4;
                                        SerialNumberDataService.UpdateSerialNumberAvailability(invLotData.InventId, currSerialNum.SerialNum, currSerialNum.Id, currSerialNum.Status, serialNumberStatusForRemoval, IsBOMTransac, isSelected);
                                        if (!success)
                                        {
                                            HandleDuplicateInvtSerialNumberError(invLotData.InventId, true);
                                        }
                                    }
                                    else if (success)
                                    {
                                        // An adjusted serial number that already exists only needs
                                        // its availability text renamed. Its status is not
                                        // rewritten in the availability table.
                                        if (needUpdateSerialNumAvailability)
                                        {
                                            SerialNumberDataService.RenameSerialNumberAvailability(currSerialNum.Id, currSerialNum.SerialNum);
                                        }
                                    }
                                }
                            }

                            if (success)
                            {
                                // The saved record replaces the entry's copy, so later steps and
                                // the caller see the new Id and status.
                                orgSerialNum = currSerialNum;
                                serialLot.SerialNumList.Set(indexY, orgSerialNum);
                            }
                        }

                        // The posted lot replaces the entry lot in lotListToPost before its
                        // quantity sign is changed. That means lotListToPost keeps the positive
                        // quantity and only inventLotList gets the flipped sign.
                        lotListToPost.UpdateALot(icount1, serialLot);

                        // For sales with a negative new quantity, the quantity is negated before
                        // it is handed to inventLotList. For example, Qty 2 becomes -2.
                        serialLot.Qty = m_journalDiff.ShouldUpdateInvLotQtyAtIncreasingQty(this) ? (serialLot.Qty * -1) : serialLot.Qty;
                        inventLotList.InsertALot(serialLot);
                    }
                    else
                    {
                        // Original lots are not saved here. For sales, only original lots add
                        // NewUnitCost times the negated quantity to invtAmt.
                        if (m_journalDiff.ShouldUpdateInvtAmtInPosting(invLotData))
                        {
                            invtAmt += MiscDll.DiscardDecs(NewUnitCost * invLotData.Qty * -1, unitCostDec);
                        }

                        invLotData.Qty = m_journalDiff.ShouldUpdateInvLotQtyAtIncreasingQty(this) ? (invLotData.Qty * -1) : invLotData.Qty;
                        inventLotList.InsertALot(invLotData);
                    }

                } // only update it when there are inventory qty need to be posted.
            } // go throu the invtlots (lotListToPost)

            return success;
        }

        //Notes:This fn is the same pattern as the AddNewerialNumberAtInCreasing
        private bool AddNewSerialNumberAtInventoryDecreasing(InventLotList lotListToPost, DateTime? dateEnt,
            InventLotList inventLotList, ref double invtAmt, ref bool rebuildJourEnt)
        {
            bool success = true;
            short unitCostDec = Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec();
            bool isShareMode = SimplySystem.Instance.SharedMode;

            // go throu the invtlots (lotListToPost)
            for (int icount = 0, cnt = lotListToPost.DataList.Count; icount < cnt && success != false; icount++)
            {
                InvLot invLotData = lotListToPost.GetALotByNdx(icount);
                // Only lots carrying serial numbers are posted on the decreasing path. Lots
                // without serial numbers are neither saved nor passed on to inventLotList.
                if (invLotData.SerialNumList.DataList.Count > 0)
                {
                    InvLot loadedLot = new InvLot();
                    success = loadedLot.Load(invLotData.Id, invLotData.InventId, invLotData.InvLocId);

                    if (success)
                    {
                        // update the og stored lot
                        if (loadedLot.Qty - invLotData.Qty >= 0)
                        {
                            loadedLot.Qty = MiscDll.DiscardDecs(loadedLot.Qty - invLotData.Qty, 4);
                        }
                        else
                        {
                            loadedLot.Qty = 0;
                        }
                        // The value is reduced by the full removed cost even when the quantity was
                        // clamped at zero, so the value can go negative in that case.
                        loadedLot.Value = loadedLot.Value - MiscDll.DiscardDecs(invLotData.Qty * invLotData.UnitCost, unitCostDec);
                        loadedLot.Save();
                        // Here invtAmt moves by unit cost times quantity without negation, which
                        // is the opposite sign of the increasing path.
                        invtAmt += MiscDll.DiscardDecs(invLotData.UnitCost * invLotData.Qty, unitCostDec);
                    }

                    // go thru the items in the invlot serialnumslist
                    for (int indexcount = 0, cnt1 = invLotData.SerialNumList.DataList.Count; indexcount < cnt1 && success != false; indexcount++)
                    {
                        InvSerialNumber origSerialNum = invLotData.GetSerialNumByIndex(indexcount);
                        if (!origSerialNum.IsStatusAdjusted)
                        {
                            InvSerialNumber updateSerialNum = new InvSerialNumber();
                            AuditStamp origSerTimeStamp = origSerialNum.AuditStamp.Clone() as AuditStamp;

                            updateSerialNum.AuditStamp = origSerTimeStamp.Clone() as AuditStamp;
                            // Each serial number is reloaded from the database under the lot being
                            // posted. A failed load stops posting for the rest of the entry.
                            success = updateSerialNum.Load(origSerialNum.Id, invLotData.Id);
                            if (success)
                            {
                                updateSerialNum.Lock();
                            }

                            // This stamp check depends on the shared-mode flag alone. Unlike the
                            // increasing path, it does not consult CheckTimeStampInPosting.
                            if (isShareMode && !(TimeStampMatch(origSerTimeStamp, updateSerialNum.AuditStamp)))
                            {
                                HandleInvtSerialNumberAuditStampConflict();
                                rebuildJourEnt = true;
                                success = false;
                            }

                            if (success)
                            {
                                short origSerNumStatus = updateSerialNum.Status;
                                updateSerialNum.InvLotId = invLotData.Id;
                                updateSerialNum.Status = m_journalDiff.GetSerialNumberStatusForPost(this);
                                updateSerialNum.SerialNum = origSerialNum.SerialNum;

                                // If the stored status and the posting status are both nonzero,
                                // the number is already out of stock, so it cannot be taken out
                                // again and posting stops with an error.
                                if (origSerNumStatus != 0 && updateSerialNum.Status != 0)
                                {
                                    //never reach this state by Business Logic
                                    success = false;
                                    HandleUsedInvtSerialNumberError(invLotData.InventId, true);
                                }

                                if (success)
                                {
                                    updateSerialNum.Save();
                                }

                                if (success)
                                {
                                    short serialNumberStatusForRemoval = m_journalDiff.ConvertSerialNumberStatusForRemoval(updateSerialNum.Status, IsTransferBtwLocation, IsBOMTransac);
                                    bool isSelected = serialNumberStatusForRemoval == 4;
                                    SerialNumberDataService.UpdateSerialNumberAvailability(invLotData.InventId,
                                        updateSerialNum.SerialNum, updateSerialNum.Id, updateSerialNum.Status,
                                        serialNumberStatusForRemoval, IsBOMTransac, isSelected);
                                    if (!success)
                                    {
                                        HandleDuplicateInvtSerialNumberError(invLotData.InventId, true);
                                    }
                                }
                            }

                            if (success)
                            {
                                invLotData.SerialNumList.Set(indexcount, updateSerialNum);
                            }

                            // A positive BOM item being taken out on a negative line, when it is
                            // not a component, has its serial numbers marked as disassembled.
                            if (success && IsBOMTransac && NewQuantity < 0 && !IsAssemblyComponent)
                            {
                                SerialNumberDataService.MarkSerializedBOMDissemabled(updateSerialNum.Id);
                            }
                        } // only update if its not adjusted

                    } // go thru the items in the invlot serialnums list

                    // add it to the new lot
                    lotListToPost.UpdateALot(icount, invLotData);

                    // For purchases with a negative new quantity, the quantity handed to
                    // inventLotList is negated. lotListToPost keeps the original sign.
                    invLotData.Qty = m_journalDiff.ShouldUpdateInvLotQtyAtDecreasingQty(this) ? (invLotData.Qty * -1) : invLotData.Qty;
                    inventLotList.InsertALot(invLotData);
                }
            } // go throu the invtlots (lotListToPost)

            return success;
        }
        #endregion // Serial Number - Persistency - POST

        #region Serial Number - ERROR

        private void HandleInvtSerialNumberAuditStampConflict()
        {
            string errorMsg = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_AUDITSTAMP_CONFLICT");
            SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SERIAL_NUMBER_AUDITSTAMP, errorMsg, 9102));
        }

        /// <summary>
        /// Only the recoverable branch is reached from posting. It names the item's part code in
        /// the message.
        /// </summary>
        private void HandleDuplicateInvtSerialNumberError(int inventId, bool recoverable)
        {
            string errorMsg = string.Empty;

            if (recoverable)
            {
                Invent invent = new Invent(inventId);
                invent.Load(inventId);
                errorMsg = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_DUPLICATED_DB");
                errorMsg = string.Format(errorMsg, invent.PartCode);

                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SERIAL_NUMBER_PARTCODE, errorMsg, 9057));
            }
            else
            {
                errorMsg = m_journalDiff.GetErrorMsgInNonRecoverableDuplicateSerNumber();

                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SERIAL_NUMBER, errorMsg, 9057));
            }
        }

        private void HandleUsedInvtSerialNumberError(int inventId, bool recoverable)
        {
            string errorMsg = string.Empty;

            if (recoverable)
            {
                Invent invent = new Invent(inventId);
                invent.Load(inventId);
                errorMsg = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_NOT_AVAILABLE_DB");
                errorMsg = string.Format(errorMsg, invent.PartCode);

                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SERIAL_NUMBER_PARTCODE, errorMsg, 9070));
            }
            else
            {
                errorMsg = m_journalDiff.GetErrorMsgInNonRecoverableNonAvailSerNumber();

                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SERIAL_NUMBER, errorMsg, 9070));
            }
        }

        #endregion // Serial Number - ERROR
    }
}
