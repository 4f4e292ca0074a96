/*
 * Serves as the shared model for a secondary-setup grid in which each row edits one ledger record,
 * with derived classes supplying the module, names, row type and ledger model. The constructor
 * reads this module's bit from the company setup flags and from the user's intro-text preference,
 * and Save writes both back inside a transaction. CreateList must run before any row-indexed
 * member, because it builds the list they index. The valid-line handler saves or undoes a row
 * through its LedgerModel, and removing a row deletes its stored ledger and reloads every
 * remaining row's index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Windows.Domain.CommonControls;
using Simply.Domain.Ledgers;

namespace Simply.Domain.HomeWindows.SecondarySetup
{
    public abstract class SecSetupLedgerModel : GenericModel
    {
        #region Abstract constants
        public abstract bool ModuleCompleteVisible { get; }
        public abstract bool ModuleHistoryComplete { get; }
        public abstract string LedgerName { get; }
        public abstract string LedgerNameVar { get; }
        public abstract string LedgerNamePlural { get; }
        public abstract string LedgerNamePluralVar { get; }
        public abstract string SecSetupTutorial { get; }
        public abstract SIMPLY_BOOK_ID BookId { get; }
        public abstract MODULES Module { get; }
        public abstract int ContainerId { get; }
        protected abstract LedgerObserver LedgerObserver { get; }
        protected abstract LedgerObserver GridLedgerObserver { get; }
        #endregion Abstract constants

        // Abstract factory methods
        public abstract DataGridLine CreateNewLineForInsert(int row);
        /// <summary>
        /// Called by CreateList each time the grid is rebuilt; the returned list replaces
        /// m_gridLines.
        /// </summary>
        protected abstract SortableGridRecordBindingList CreateGridLines();
        
        public SecSetupLedgerModel()
        {
            m_moduleComplete = IsModuleComplete(Module);
            // Both values are cached here, and changes made through ModuleComplete and
            // IntroTextExpanded reach storage only when Save runs.
            m_introTextExpanded = IsIntroTextExpanded(Module);
        }

        #region accessors

        public bool ModuleComplete
        {
            get { return m_moduleComplete; }
            set { m_moduleComplete = value; }
        }

        public bool IntroTextExpanded
        {
            get { return m_introTextExpanded; }
            set { m_introTextExpanded = value; }
        }

        /// <summary>
        /// Null until CreateList has been called.
        /// </summary>
        public IList GridLines
        {
            get { return m_gridLines; }
        }

        #endregion

        /// <summary>
        /// The base always hands back the customer list manager; derived models for other ledgers
        /// override this.
        /// </summary>
        public virtual ListRecMgr ListRecManager
        {
            get
            {
                return CustomerListRecMgr.Instance;
            }
        }

        /// <summary>
        /// Handles the grid's valid-line event which validates a line in order to save its contents.
        /// </summary>
        public void SecSetupLedgerModel_ValidLine(object sender, GridValidEventArgs args)
        {
            // A line that is blank and new counts as empty, so its fields are just cleared and
            // args.Valid is left as it came in; only non-empty, modified lines reach the save
            // logic.
            SecSetupGridLine selectedLine = args.SelectedLine as SecSetupGridLine;
            if (selectedLine.IsEmpty() == false)
            {
                if (selectedLine.IsDirty)
                {
                    AlertResult result;

                    // A new ledger missing required details gets a Yes/No/Cancel prompt instead of
                    // the ordinary save question. On No the row is cleared and args.Valid is not
                    // touched; on Yes the ledger is saved yet args.Valid is still set to false.
                    if (selectedLine.IsNew && selectedLine.LedgerModel.LedgerHasRequiredInfo() == false)
                    {
                        result = SimplySystem.Instance.AlertInstance.YNCAlert(new SimplyMessage(SimplyMessageId.STD_NODETAIL, "Ledger", "CREATELED"));
                        if (result == AlertResult.No) // Jump back to name so user can correct the entry
                        {
                            selectedLine.FillOrClearRowDefaults(false);
                        }
                        else if (result == AlertResult.Cancel)
                        {
                            args.Valid = false;
                        }
                        else // Yes - the user wants to store the entry without details
                        {
                            selectedLine.LedgerModel.SaveCurrentLedger();
                            args.Valid = false;
                        }
                    }
                    else
                    {
                        // With the AlwaysSave preference on, no question is asked and the code
                        // goes straight to saving.
                        if (UserPreference.Instance.AlwaysSave == false && selectedLine.IsDirty)
                        {
                            result = SimplySystem.Instance.AlertInstance.AskSaveAlert();

                            // Any answer other than Yes or No, such as Cancel, marks the line
                            // invalid; No undoes the edits with UndoChange(true), clears a new
                            // row's name and accepts the line. Both paths return without saving.
                            if (result != AlertResult.Yes)
                            {
                                if (result == AlertResult.No)
                                {
                                    selectedLine.LedgerModel.UndoChange(true);
                                    if (selectedLine.IsNew)  // Remove the name and go to line version
                                    {
                                        selectedLine.FillOrClearRowDefaults(false);
                                    }
                                    args.Valid = true;
                                }
                                else
                                {
                                    args.Valid = false;
                                }
                                return;
                            }
                        }

                        // Captured before saving so it can be compared afterwards: when a
                        // successful save leaves CurrRecNdx different, ReloadIndexes asks every
                        // row that already has a model to refresh its index.
                        int realLedgerIndex = selectedLine.LedgerModel.CurrRecNdx;
                        args.Valid = selectedLine.LedgerModel.SaveCurrentLedger();
                        if (args.Valid && realLedgerIndex != selectedLine.LedgerModel.CurrRecNdx)
                        {
                            ReloadIndexes();
                        }
                    }
                }
            }
            else
            {
                // Make sure all fields are clear so user doesn't get an edited list
                selectedLine.FillOrClearRowDefaults(false);
            }
        }

        /// <summary>
        /// Calls the Model to undo a new change or rollback an edit depending
        /// on the is lock status.
        /// </summary>
        /// <param name="row">
        /// Index of the row being rolled back.
        /// </param>
        /// <returns>
        /// true if the undo (rollback) is allowed
        /// </returns>
        public bool UndoRecord(int row)
        {
            // Assumes CreateList has run and row is in range; the undo is delegated to the row's
            // LedgerModel, which is created on first access if the row held only a Ledger.
            SecSetupGridLine line = m_gridLines[row] as SecSetupGridLine;
            return line.LedgerModel.UndoChange(false);
        }

        /// <summary>
        /// Determines if a line has been edited.
        /// </summary>
        /// <param name="row">
        /// The index of the row to check for edits.
        /// </param>
        /// <returns>
        /// true if there have been any edits to the specified row.
        /// </returns>
        public bool LineEdited(int row)
        {
            SecSetupGridLine line = m_gridLines[row] as SecSetupGridLine;
            return line.LedgerModel.IsDirty;
        }

        /// <summary>
        /// Privately cached/modified by setting ModuleComplete.
        /// </summary>
        private bool m_moduleComplete;

        public static bool IsModuleComplete(MODULES module)
        {
            // True when the module's bit is set in the company flags; for example a module value
            // of 2 tests bit value 4.
            return ((GetModuleFlag(module) &
                Company.Instance.SecondarySetupFlags) != 0);
        }

        private bool m_introTextExpanded;
        public static bool IsIntroTextExpanded(MODULES module)
        {
            // The preference stores the inverse: a cleared bit means expanded, so a zero
            // preference value reports every module's intro text as expanded.
            return ((GetModuleFlag(module) &
                UserPreference2.Instance.ExpandTextSecSetup) == 0);
        }

        private SortableGridRecordBindingList m_gridLines;

        public SortableGridRecordBindingList CreateList(bool newLine)
        {
            // Each call replaces the previous list, so lines from an earlier list are no longer
            // reached by the row-indexed methods.
            m_gridLines = CreateGridLines();
            if (newLine)
                m_gridLines.Add((SecSetupGridLine)CreateNewLineAtEnd());

            return m_gridLines;
        }

        public int GetLedgerId(int rowIndex)
        {
            return ((m_gridLines[rowIndex] as SecSetupGridLine).LedgerId);
        }

        public override bool CannotClose()
        {
            return false;
        }

        /// <summary>
        /// Saves the business logic into the ledger objects.
        /// </summary>
        /// <returns>
        /// The same return value as TransactionManager.DoTransaction
        /// </returns>
        public virtual bool Save()
        {
            // DoSave only writes the two module bits; ledger rows are saved one at a time by the
            // valid-line handler, not here.
            return SimplySystem.Instance.TransactionManager.DoTransaction(new BoolTransactionMethod(DoSave));
        }

        public class SortableGridRecordBindingList : SortableBindingList<object>
        {
            /// <summary>
            /// Records the sort state, sorts the backing list in place and raises a Reset so bound
            /// grids redraw every row.
            /// </summary>
            protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
            {
                m_sortProperty = prop;
                m_sortDirection = direction;
                m_isSorted = true;

                List<object> list = this.Items as List<object>;
                // If the backing store is not a List<object>, nothing is reordered, yet the list
                // is still marked sorted and the Reset is still raised.
                if (list != null)
                {
                    GridPropertyComparer comparer = new GridPropertyComparer(prop, direction);
                    list.Sort(comparer);
                }
                this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }

            private class GridPropertyComparer : IComparer<object>
            {
                public GridPropertyComparer(PropertyDescriptor propDesc, ListSortDirection direction)
                {
                    m_propDesc = propDesc;
                    m_direction = direction;
                }

                #region IComparer<object> Members

                /// <summary>
                /// Null rows throw. Empty rows are checked before the direction is applied, so they
                /// stay at the end in both ascending and descending order; null property values
                /// come first in ascending order and last in descending.
                /// </summary>
                public int Compare(object x, object y)
                {
                    if (x == null || y == null)
                    {
                        throw new Exception("Cannot compare null");
                    }

                    int compareResult = 0;

                    object xValue = m_propDesc.GetValue(x);
                    object yValue = m_propDesc.GetValue(y);

                    DataGridLine lineX = x as DataGridLine;
                    DataGridLine lineY = y as DataGridLine;

                    // Move new entries to the end of the grid
                    if (lineX.IsEmpty()) return 1;
                    if (lineY.IsEmpty()) return -1;

                    if (xValue == null && yValue == null) return 0;
                    if (xValue == null) return -1;
                    if (yValue == null) return 1;

                    // Prefers x's IComparable; if only y is comparable its result is negated to
                    // keep the x-versus-y sense; if neither is, rows that are Equals give 0 and
                    // other values compare by their string forms.
                    IComparable xComparable = xValue as IComparable;
                    if (xComparable != null)
                    {
                        compareResult = xComparable.CompareTo(yValue);
                    }
                    else
                    {
                        IComparable yComparable = yValue as IComparable;
                        if (yComparable != null)
                        {
                            compareResult = -1 * yComparable.CompareTo(xValue);
                        }
                        else
                        {
                            if (x.Equals(y))
                            {
                                compareResult = 0;
                            }
                            else
                            {
                                compareResult = xValue.ToString().CompareTo(yValue.ToString());
                            }
                        }
                    }

                    // Descending flips the sign: values 3 and 5 give a negative result ascending
                    // (3 first) and a positive one descending (5 first).
                    return (m_direction == ListSortDirection.Ascending) ? compareResult : compareResult * -1;
                }

                #endregion

                private PropertyDescriptor m_propDesc;
                private ListSortDirection m_direction;
            }
        }

        /// <summary>
        /// A grid row backed either by a raw Ledger or by a LedgerModel. Until a model exists the
        /// row answers IsDirty, IsNew and LedgerId from the Ledger; reading LedgerModel creates the
        /// model and switches those answers to it for good.
        /// </summary>
        public abstract class SecSetupGridLine : DataGridLine
        {
            #region Construction

            public SecSetupGridLine(Ledger ledger, IList parentList, SecSetupLedgerModel parentModel)
            {
                m_ledger = ledger;
                m_ledgerModel = null;
                m_parentList = parentList;
                m_parentModel = parentModel;
            }

            public SecSetupGridLine(LedgerModel ledgerModel, IList parentList, SecSetupLedgerModel parentModel)
            {
                m_ledger = null;
                m_ledgerModel = ledgerModel;
                m_parentList = parentList;
                m_parentModel = parentModel;
            }

            #endregion

            #region Accessors

            public LedgerModel LedgerModel
            {
                get 
                {
                    // Lazy creation: a row built from a Ledger gets a model from
                    // CreateLedgerModel, loads the stored record when the ID is non-zero, and then
                    // copies the Ledger's fields across. An ID of 0 skips the load, leaving the
                    // model's fresh ledger to receive the copied fields.
                    if (m_ledgerModel == null)
                    {
                        m_ledgerModel = CreateLedgerModel();

                        if (m_ledger != null)
                        {
                            if (Ledger.ID != 0) m_ledgerModel.LoadLedgerRecByID(Ledger.ID);
                            CopyLedgerToLedgerModel();
                        }
                    }
                    
                    return m_ledgerModel;
                }
            }

            /// <summary>
            /// This variable allows the child to decide to use the model that
            /// was created or challenge its status
            /// </summary>
            protected bool UseLedgerModel
            {
                get { return m_ledgerModel != null; }
            }

            protected Ledger Ledger
            {
                get { return m_ledger; }
            }

            public abstract string Name { get; set; }

            public bool IsDirty
            {
                get
                {
                    if (UseLedgerModel)
                        return LedgerModel.IsDirty;
                    else
                        return Ledger.IsModified;
                }
            }

            public bool IsNew
            {
                get
                {
                    if (UseLedgerModel)
                        return LedgerModel.Ledger.IsNewRecord();
                    else
                        return Ledger.IsNewRecord();
                }
            }

            public SecSetupLedgerModel ParentModel
            {
                get { return m_parentModel; }
            }

            /// <summary>
            /// New records can always be removed; otherwise the model decides. Reading this creates
            /// the model if it does not exist yet.
            /// </summary>
            public override bool CanRemove
            {
                get
                {
                    if (LedgerModel.Ledger.IsNewRecord())
                        return true;
                    else
                        return LedgerModel.CanRemoveLedger();
                }
            }

            public virtual bool IsBold
            {
                get { return false; }
            }

            public virtual Color? FontColor
            {
                get { return null; }
            }

            public virtual int LedgerId
            {
                get
                {
                    if (UseLedgerModel)
                        return LedgerModel.Ledger.ID;
                    else
                        return Ledger.ID;
                }
            }

            public virtual bool ShadeAllReadOnly
            {
                get { return true; }
            }

            public virtual bool LineOutOfOrder
            {
                get { return false; }
                set { ; }
            }

            private bool m_comboChanged = true;
            public virtual bool ComboChanged
            {
                get { return m_comboChanged; }
                set { m_comboChanged = value; }
            }
            #endregion

            // Notify the ledger model that a ledger changed
            // as a result of a save or undo.
            public void ReloadIndex()
            {
                // Rows whose model was never created are skipped; otherwise the model is given its
                // ledger's current ID.
                if (m_ledgerModel != null)
                {
                    m_ledgerModel.ReloadIndex(LedgerModel.Ledger.ID);
                }
            }

            public override bool IsEmpty()
            {
                // Both conditions are required: a saved ledger whose name was blanked is not
                // empty, and neither is a new row with any non-blank name.
                if (MiscDll.IsStringAllBlanks(Name) && IsNew)
                    return true;

                return false;
            }

            /// <summary>
            /// The new line is built by the parent model's CreateNewLineAtEnd and inserted into the
            /// shared parent list at the requested position, not appended.
            /// </summary>
            public override DataGridLine AddDataGridLineAtPosition(int position)
            {
                DataGridLine returnLine = ParentModel.CreateNewLineAtEnd();
                m_parentList.Insert(position, returnLine);
                return returnLine;
            }

            public override bool RemoveDataGridLineAtPosition(int position)
            {
                // The parent model runs only after the base removal succeeds; it then deletes a
                // stored ledger without a warning and reloads indexes.
                if (base.RemoveDataGridLineAtPosition(position) == false)
                    return false;

                m_parentModel.RemoveGridLine(position);
                return true;
            }

            public virtual void FillOrClearRowDefaults(bool fill)
            {
                // The base ignores fill == true; clearing sets Name to an empty string, which
                // together with a new record makes IsEmpty true.
                if (fill == false)
                    Name = "";
            }

            protected virtual void CopyLedgerToLedgerModel()
            {
                Ledger ledger = Ledger;
                // Only Name is copied by the base; overriding this is how a derived row carries
                // more fields into the model.
                Ledger model = LedgerModel.Ledger;
                model.Name   = ledger.Name;
            }

            protected abstract LedgerModel CreateLedgerModel();

            protected override IList LinesCollection
            {
                get { return m_parentList; }
            }

            private Ledger m_ledger;
            private LedgerModel m_ledgerModel;
            private IList m_parentList;
            private SecSetupLedgerModel m_parentModel;
        }

        #region private methods
        private bool DoSave()
        {
            // Sets or clears the module's bit: with flags 0b0101 and module 1 (bit value 2),
            // complete gives 0b0111 and not complete leaves 0b0101.
            if (m_moduleComplete)
                Company.Instance.SecondarySetupFlags |= GetModuleFlag(Module);
            else
                Company.Instance.SecondarySetupFlags &= (short)~GetModuleFlag(Module);

            // Stored inverted, matching IsIntroTextExpanded: expanded clears the bit, collapsed
            // sets it.
            if (m_introTextExpanded)
                UserPreference2.Instance.ExpandTextSecSetup &= (short)~GetModuleFlag(Module);
            else
                UserPreference2.Instance.ExpandTextSecSetup |= GetModuleFlag(Module);

            return true;
        }

        public void RemoveGridLine(int position)
        {
            // The line is taken before RemoveAt so its ledger can still be deleted afterwards; a
            // new, never-stored record is only dropped from the list.
            SecSetupGridLine line = m_gridLines[position] as SecSetupGridLine;
            m_gridLines.RemoveAt(position);
            if (!line.LedgerModel.Ledger.IsNewRecord())
                line.LedgerModel.RemoveLedgerNoWarn();

            ReloadIndexes();
        }

        public void ReloadIndexes()
        {
            foreach (SecSetupGridLine line in m_gridLines)
            {
                line.ReloadIndex();
            }
        }

        public virtual DataGridLine CreateNewLineAtEnd()
        {
            return CreateNewLineForInsert(0);
        }

        public virtual bool CheckForDuplicateName()
        {
            return true;  //default behavior
        }

        /// <summary>
        /// Method signature with no arguments so it can be called by the controller as a delegate.
        /// Child classes need to enable/disable the Validate button in different circumstances.
        /// </summary>
        public virtual void EnableValidateBtn()
        {
        }

        private static short GetModuleFlag(MODULES module)
        {
            // Module n maps to bit 1 << n, so module 3 gives 8. The short holds bits 0 to 15;
            // module 15 yields the sign bit (-32768), and modules 16 to 31 yield 0 after the cast.
            return (short)(1 << (int)module);
        }

        #endregion
    }
}
