using System;
using System.Collections.Generic;

namespace Simply.Domain.Support.SerialNumbers
{
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Collections;
    using Sage.Simply.Domain.Entities.Support;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;

    using Sage.Simply.Common;

    using Simply.Domain.Journals.APARJournals;
    using Simply.Domain.Utility;

    /// <summary>
    /// Defines the abstracted serial numbers invoice util
    /// </summary>
    public abstract class SerialNumberInvoiceUtil
    {
        /// <summary>
        /// Null or non-grid items always compare as greater, so they sort after the real lines.
        /// </summary>
        protected class SortByLotId<T> : IComparer<T>
        {
            int IComparer<T>.Compare(T x, T y)
            {
                SerialNumberLineGridData _x = x as SerialNumberLineGridData;
                SerialNumberLineGridData _y = y as SerialNumberLineGridData;

                if ((_x == null) || (_y == null))
                {
                    return 1;
                }
                else
                {
                    return _x.CompareByLotId(_y);
                }
            }
        }

        protected class SortByLotIdSerialNumId<T> : IComparer<T>
        {
            int IComparer<T>.Compare(T x, T y)
            {
                SerialNumberLineGridData _x = x as SerialNumberLineGridData;
                SerialNumberLineGridData _y = y as SerialNumberLineGridData;

                if ((_x == null) || (_y == null))
                {
                    return 1;
                }
                else
                {
                    return _x.CompareByLotIdSerialNumId(_y);
                }
            }
        }

        private Simply.Domain.Journals.APARJournals.APARInvoiceRow m_currInvoiceRow;
        private SerialNumberModelBase m_serialNumModel;
        private Simply.Domain.Support.SerialNumbers.SerialNumberInvoiceUtilAPARDiff m_aparSerialNumInvoiceUtilDiff;

        private SerialNumberValidator m_serialNumValidator;

        private double m_qtyRequired;
        private InventLotList m_lotList;
        private InventLotList m_origLotList;
        private InvSerialNumberList m_selectSerialNumList;
        /// <summary>
        /// Defaults to location 1 until a caller sets another location.
        /// </summary>
        private int m_invLocId = 1;

        protected abstract IComparer<SerialNumberLineGridData> CreateSortbyLotInSaveComparer();
        protected abstract bool CheckHasDuplicate();

        #region Constructors
        public SerialNumberInvoiceUtil(SerialNumberModelBase model)
        {
            m_serialNumModel = model;
            m_currInvoiceRow = model.InvoiceRow;

            // SelectedSerialNumberModel is tested first because it derives from
            // SelectSerialNumberModel and needs its own validator; any other model leaves the
            // validator null and the next line throws.
            if (model is SelectedSerialNumberModel)
            {
                m_serialNumValidator = new SelectedSerialNumberValidator();
            }
            else if ((model is SelectSerialNumberModel) || (model is EnterSerialNumberModel))
            {
                m_serialNumValidator = new SerialNumberValidator();
            }

            SerialNumValidator.InventoryId = model.InvoiceRow.InventID;
            SerialNumValidator.InventoryLocId = LocationId;

            // obtain the difference calculator
            if (model.InvoiceRow is Simply.Domain.Journals.APARJournals.APJournals.PurchasesRow)
            {
                m_aparSerialNumInvoiceUtilDiff = new SerialNumberInvoiceUtilAPDiff();
            }
            else if (model.InvoiceRow is Simply.Domain.Journals.APARJournals.ARJournals.SalesRow)
            {
                m_aparSerialNumInvoiceUtilDiff = new SerialNumberInvoiceUtilARDiff();
            }
        }
        #endregion Constructors

        public SerialNumberValidator SerialNumValidator
        {
            get { return m_serialNumValidator; }
            set { m_serialNumValidator = value; }
        }

        public InventLotList LotList
        {
            get
            {
                if (m_lotList == null)
                {
                    m_lotList = new InventLotList();
                }
                return m_lotList;
            }
            set { m_lotList = value; }
        }

        public InventLotList OrigLotList
        {
            get
            {
                if (m_origLotList == null)
                {
                    m_origLotList = new InventLotList();
                }
                return m_origLotList;
            }
            set { m_origLotList = value; }
        }

        public InvSerialNumberList SelectSerialNumList
        {
            get
            {
                if (m_selectSerialNumList == null)
                {
                    m_selectSerialNumList = new InvSerialNumberList();
                }
                return m_selectSerialNumList;
            }
            set { m_selectSerialNumList = value; }
        }

        public double QtyRequired
        {
            get { return m_qtyRequired; }
            set { m_qtyRequired = value; }
        }

        public int InvLocId
        {
            get { return m_invLocId; }
            set { m_invLocId = value; }
        }

        public SerialNumberInvoiceUtilAPARDiff SerialNumberInvoiceUtilDiff
        {
            get { return m_aparSerialNumInvoiceUtilDiff; }
        }

        public bool IsLookupMode
        {
            get { return (InvoiceRow.JournalBelong as InvoiceModel).IsLookupMode; }
        }

        public bool IsAdjustMode
        {
            get { return (InvoiceRow.JournalBelong as InvoiceModel).IsAdjustMode; }
        }

        public int LocationId
        {
            get { return (InvoiceRow.JournalBelong as InvoiceModel).LocationID; }
        }

        public Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList JournalLines
        {
            get { return (InvoiceRow.JournalBelong as InvoiceModel).JournalLines; }
        }

        public APARInvoiceRow InvoiceRow
        {
            get { return m_currInvoiceRow; }
        }

        protected SerialNumberModelBase SerialNumModel
        {
            get { return m_serialNumModel; }
        }

        /// <summary>
        /// Initialize the lot list, the original lot list and the list of selected serial numbers.
        /// </summary>
        /// <param name="lotList">Current lot list.</param>
        /// <param name="origInvLotList">Original lot list.</param>
        /// <param name="selectSerNumList">List of selectable serial numbers.</param>
        public virtual void Initialize(InventLotList lotList, InventLotList origInvLotList, InvSerialNumberList selectSerNumList)
        {
            m_lotList = lotList;
            m_origLotList = origInvLotList;
            m_selectSerialNumList = selectSerNumList;
        }

        /// <summary>
        /// Get serial number for sales and purchase journal
        /// </summary>
        public virtual void GetSerialNumbers()
        {
            // The reload from the database is skipped in shared mode.
            if (!SimplySystem.Instance.SharedMode)
            {
                // this method loads from DB the invLots and serial numbers that are in the current
                // journal and match the inventId
                InvoiceRow.SerialNumTransac.RefreshSerialNumInTrans(
                    InvoiceRow.InventID, LocationId, InvoiceRow.ItemRecord, false);
            }

            double quantity = InvoiceRow.Quantity;

            UnitConversionHelperBase unitHelper = InventUnitsSupport.CreateToUnitHelper(InvoiceRow.ItemRecord, InvoiceRow.UnitType);
            double transQuantity = unitHelper.QuantityToSerializedQty(InvoiceRow.InventID, quantity );

            OrigLotList = new InventLotList();
            OrigLotList.CleanLots();

            bool loadOrigInvLots = true;
            if (!IsLookupMode)
            {
                // Original lots are reloaded only when the original and new quantities have
                // opposite signs, such as a sale turned into a return; in lookup mode they are
                // always reloaded.
                if (InvoiceRow.SerialNumTransac.OrigQuantity < 0 && InvoiceRow.SerialNumTransac.NewQuantity < 0 ||
                    (InvoiceRow.SerialNumTransac.OrigQuantity >= 0 && InvoiceRow.SerialNumTransac.NewQuantity >= 0))
                {
                    loadOrigInvLots = false;
                }
            }

            // now obtain the serial numbers to pass back to the select dialog for updates, or create dialog
            InvSerialNumberList selectList = null;
            // A quantity of zero takes the positive branch.
            if (transQuantity >= 0)
            {
                // Serial number for selecting outstanding purchase or selecting assembly.
                SerialNumberInvoiceUtilDiff.HandlePositiveQtySerialNum(
                    ref transQuantity, loadOrigInvLots, 
                    ref selectList, InvoiceRow, JournalLines, LocationId);
            }
            else
            {
                // Serial number for assigning returns
                SerialNumberInvoiceUtilDiff.HandleNegativeQtySerialNum(
                    ref transQuantity, loadOrigInvLots, 
                    ref selectList, InvoiceRow, JournalLines, LocationId);
            }

            // previously the lot comparison code was to decide if select dialog as available or create. Now it passes
            // everything back to the InitSerialNumberItems and let the select dialog decide what dialog to show.
            InventLotList actualInvLots = (InventLotList)InvoiceRow.SerialNumTransac.NewInvLots.Clone();
            // When the original lots were reloaded, the handler filled OrigLotList; otherwise the
            // transaction's own originals are used.
            InventLotList origInvLots = (loadOrigInvLots) ?
                (InventLotList)OrigLotList.Clone() : 
                (InventLotList)InvoiceRow.SerialNumTransac.OrigInvLots.Clone();

            InitSelectDialogInfo(actualInvLots, transQuantity, origInvLots, selectList);
        }

        public virtual void EndGetSerialNumbers()
        {
            InvoiceRow.SerialNumTransac.NewInvLots = (InventLotList)LotList.Clone();
            if (!IsLookupMode)
            {
                UnitConversionHelperBase unitHelper = InventUnitsSupport.CreateToUnitHelper(
                    InvoiceRow.ItemRecord, InvoiceRow.UnitType);

                // QtyRequired is a positive count, so the sign of a return is put back before
                // converting to the row's unit.
                if (InvoiceRow.Quantity < 0)
                {
                    QtyRequired *= -1;
                }

                InvoiceRow.Quantity =
                    unitHelper.SerializedQtyToQtyType(
                    InvoiceRow.InventID, QtyRequired);
                InvoiceRow.SerialNumTransac.NewQuantity = InvoiceRow.Quantity;
            }
        }

        /// <summary>
        /// Populate the list of serial number when opening the dialog based on the lot list
        /// </summary>
        /// <param name="anyEmptySerialNum">Set when any of the serial numbers is empty</param>
        public virtual IBasicList PopulateSerialNumber(out bool anyEmptySerialNum)
        {
            anyEmptySerialNum = false;
            InventLotList lots = LotList;

            BasicList<SerialNumberLineGridData> serNumLineList = new BasicList<SerialNumberLineGridData>();

            for (int i = 0; i < lots.DataList.Count; i++)
            {
                InvLot lot = lots.GetALotByNdx(i);

                for (int j = 0; j < lot.SerialNumList.Count; j++)
                {
                    SerialNumberLineGridData line = SerialNumModel.CreateSerialNumberGridLine();

                    line.SerialNumLine.SerialNumberData.InvLotId = lot.Id;

                    // Do Clone first and copy to this metadata serial number data
                    InvSerialNumber serialNum = lot.GetSerialNumByIndex(j);
                    line.SerialNumLine.SerialNumberData = (InvSerialNumber)serialNum.Clone();
                    line.SerialNumLine.SerialNumberData.SerialNum = serialNum.SerialNum;
                    if (!anyEmptySerialNum)
                    {
                        // Once one empty serial number is seen the flag stays set.
                        anyEmptySerialNum = serialNum.SerialNum.Length == 0;
                    }

                    // should be initialized to value of Company Conversion Date.
                    if (lot.EntDate.HasValue && lot.EntDate.GetValueOrDefault() == new System.DateTime())
                    {
                        lot.EntDate = Sage.Simply.Domain.Entities.Company.Instance.ConversionDate;
                    }

                    line.AvailableSinceDate = new SimplyDate(lot.EntDate);
                    line.SerialNumLine.Status = SerialNumbersUtil.GetSNumStatus(line.SerialNumLine.SerialNumberData.Status);
                    
                    PostPopulateSerialNumber(line, lot.InvLocId);

                    serNumLineList.Add(line);
                }
            
            }

            return serNumLineList;
        }

        /// <summary>
        /// Valid the serial numbers
        /// </summary>
        public virtual bool ValidSerialNumbers()
        {
            // A duplicate stops validation before any lot is rebuilt, leaving LotList untouched.
            if (CheckHasDuplicate())
            {
                return false;
            }

            SaveSelectedSerialNumberOnWindow();

            // Do calculation to make sure the qty count is correct.
            CheckQtyEnteredAndRequiredOnWindow();

            return true;
        }

        public virtual void GenerateFillSerialNumbersByStringAndCount(string serialNumPrefix, int serialNumCount, out bool anyDuplicate)
        {
            SerialNumberCreator createNumber = new SerialNumberCreator(serialNumPrefix, serialNumCount);
            List<string> serialNums = createNumber.CreateSerialNumbers();

            SerialNumModel.FillDataGridWithSerialNumberList(serialNums, serialNumCount);

            // Generated numbers are already in the grid when a duplicate is found; they are not
            // removed here.
            bool hasDup = CheckHasDuplicate();
            if (hasDup == false)
            {
                anyDuplicate = false;
                return;
            }

            // if there were dups, leave clean up to the caller
            anyDuplicate = true;
        }

        protected virtual void PostPopulateSerialNumber(SerialNumberLineGridData line, int lotLocId)
        {
             line.ReadOnly = SerialNumModel.SerialNumInvoiceUtil.IsLookupMode;
        }

        protected virtual bool ShouldSaveLotAndQtyInfo(SerialNumberLineGridData data)
        {
            // The base class saves no lines; subclasses pick which lines count toward lots and
            // quantity.
            return false;
        }

        protected virtual void SaveSelectedSerialNumberOnWindow()
        {
            // Get all the serial number which is not empty and save them into InvSerialNumber.
            // Save the selected serial number into list.
            List<SerialNumberLineGridData> serialNumList = new List<SerialNumberLineGridData>();
            foreach (SerialNumberLineGridData line in SerialNumModel.SerialNumListDataLines)
            {
                // Trailing blanks are stripped in place, so a number of only spaces becomes empty
                // and is left out.
                line.SerialNumLine.SerialNumberData.SerialNum = 
                    MiscDll.StripTrailingBlanks(line.SerialNumLine.SerialNumberData.SerialNum);
                if (line.SerialNumLine.SerialNumberData.SerialNum.Length > 0)
                {
                    serialNumList.Add(line);
                }
            }

            // sort the serial numbers, so they group up with respective lots or bins
            IComparer<SerialNumberLineGridData> comparer = CreateSortbyLotInSaveComparer();
            if (comparer != null)
            {
                serialNumList.Sort(comparer);
            }

            // Generate lot based on serial number.
            InvLot lot = new InvLot();
            lot.Init();
            lot.SerialNumList.Clear();

            lot.Id = 0;
            lot.InventId = SerialNumModel.InvoiceRow.InventID;
            lot.InvLocId = InvLocId;

            // The original lots are kept before CleanLots and restored at the end, so only the
            // current lots are rebuilt.
            InventLotList newLotList = LotList.GetOrigLots();

            // So far the LotList will not clean since the serial number page will just 
            // add new serial number to the lot.
            LotList.CleanLots();

            double serialNumTransCount = 0;
            double qty = 0;

            // since there may be duplicate serial number lines pointing to same lot, we have to check and ignore those
            // this may be when a new serial number is to be added, and there is at least one selected blank line
            int prevLotId = 0;

            foreach (SerialNumberLineGridData lineData in serialNumList)
            {
                if (!ShouldSaveLotAndQtyInfo(lineData))
                    continue;

                if (prevLotId != lineData.SerialNumLine.SerialNumberData.InvLotId)
                {
                    // a different lot object and so save current and start over with new
                    if (serialNumTransCount > 0)
                    {
                        // first previous lot and save it. Since serialNumTransCount contains the right count of serial
                        // numbers for the shared lot
                        UnitConversionHelperBase unitHelper =
                            InventUnitsSupport.CreateToUnitHelper(
                            InvoiceRow.ItemRecord, 1);
                        qty = unitHelper.SerializedQtyToQtyType(
                            InvoiceRow.InventID, serialNumTransCount);
                        lot.Qty = qty;
                        LotList.InsertALot(lot);
                        serialNumTransCount = 0;
                    }

                    lot = new InvLot();
                    lot.Init();
                    lot.SerialNumList.Clear();
                    prevLotId = lineData.SerialNumLine.SerialNumberData.InvLotId;
                    // A lot that fails to load ends the save early: lots already inserted stay,
                    // and the original lots are not restored.
                    if (!lot.Load(prevLotId))
                    {
                        return;
                    }
                }
                lot.InsertSerialNum(lineData.SerialNumLine.SerialNumberData);
                serialNumTransCount++;
            }

            // The last lot is saved here because the loop only saves a lot when the next one
            // begins.
            if (serialNumTransCount > 0)
            {
                UnitConversionHelperBase unitHelper =
                    InventUnitsSupport.CreateToUnitHelper(
                    InvoiceRow.ItemRecord, 1);
                qty = unitHelper.SerializedQtyToQtyType(
                    InvoiceRow.InventID, serialNumTransCount);
                lot.Qty = qty;
                LotList.InsertALot(lot);
            }

            // Don't forget to assign the original lots to LotList.OrigLots
            LotList.SetOrigLots(newLotList);
        }

        protected virtual void CheckQtyEnteredAndRequiredOnWindow()
        {
        }

        protected virtual void InitSelectDialogInfo(InventLotList lotList,
            double qtyRequired, InventLotList origLotList, InvSerialNumberList selectSerialNumList)
        {
            QtyRequired = qtyRequired;
            SelectSerialNumList = selectSerialNumList;
            LotList = lotList;
            OrigLotList = origLotList;
        }
        
    }
}
