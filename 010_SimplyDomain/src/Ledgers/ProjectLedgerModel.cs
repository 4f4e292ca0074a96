/*
 * Project ledger model on top of the shared LedgerModel save cycle. It supplies the project record
 * type, data service, list manager and observer, and adds project rules to the base's validate,
 * insert, update and remove hooks. Data lives in the nested ProjectLedRec, a Project that also
 * carries a per-period budget list and user-defined fields. The model works on current, original
 * and commit copies of it. Reading loads the entity, its budget rows or a blank set, and its
 * fields. Saving checks dates and name uniqueness and asks before a budget is dropped. It then
 * creates, merges or deletes budget rows next to the project row.
 */
using System;
using System.Text;

using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Support;
using Simply.Domain.Journals.JournalSupport;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.Common;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Ledgers 
{
    public class ProjectLedgerModel : LedgerModel , ILedgerToBudget {

        /// <summary>
        /// Created once per model with this model passed in; the update hook hands the budget work
        /// for updates to it.
        /// </summary>
        private LedgerBudgetUtil m_budgetUtil;

        public ProjectLedgerModel() : base()
        {
            // The helper gets this model, which implements ILedgerToBudget, so it needs no other
            // reference to the records.
            m_budgetUtil = new LedgerBudgetUtil(this);
        }

        public override AdditionalInfoTitle UserDefinedFieldsTitle
        {
            get
            {
                // Title set chosen by the current interface language, so renamed project terms
                // show in the right language.
                return CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectTitles;
            }
        }

        public override short CompanyNamesFocus
        {
            get 
            { 
                throw new Exception("Code not moved from Backup yet"); 
            }
        }

        public override string LedgerWindowTitle
        {
            get
            {
                return TerminologyBridge.Create().ProjectLedgerName;
            }
        }

        #region Detail tab properties

        #region English name
        [ValidationMethod("ValidateProjectNameEnglish", typeof(ProjectLedgerModel))]
        public string Name
        {
            get
            {
                return CurrentProjLedRec.Name;
            }

            set
            {
                // The early exit keeps PrePropertySet/PostPropertySet from firing when the value
                // is unchanged.
                if(!Name.Equals(value))
                {
                    this.PrePropertySet("Name", Name, value);
                    try
                    {
                        // The finally block makes sure PostPropertySet runs to match
                        // PrePropertySet even if a record assignment throws.
                        CurrentProjLedRec.Name = value;

                        // A blank French name is seeded from the English one so both language
                        // names stay filled; a French name already entered is never overwritten.
                        if (CurrentProjLedRec.NameF == string.Empty)
                        {
                            CurrentProjLedRec.NameF = value;
                        }
                    }
                    finally
                    {
                        this.PostPropertySet("Name", Name);
                    }
                }
            }
        }
        #endregion

        #region französischer name

        [ValidationMethod("ValidateProjectNameFrench", typeof(ProjectLedgerModel))]
        public string NameF
        {
            get
            {
                return CurrentProjLedRec.NameF;
            }

            set
            {
                // Mirrors Name: the unchanged check, the Pre/Post bracket, and seeding a blank
                // English name from the French one.
                if (!NameF.Equals(value))
                {
                    this.PrePropertySet("NameF", NameF, value);
                    try
                    {
                        CurrentProjLedRec.NameF = value;

                        if (CurrentProjLedRec.Name == string.Empty)
                        {
                            CurrentProjLedRec.Name = value;
                        }
                    }
                    finally
                    {
                        this.PostPropertySet("NameF", NameF);
                    }
                }
            }
        }
        #endregion

        public IBasicList BudgetAmounts
        {
            // Exposes the live list of the current record, so callers that change entries change
            // the record being edited.
            get { return CurrentProjLedRec.BudgetAmounts; }
        }


        #endregion

        #region private properties
        protected ProjectLedRec CurrentProjLedRec
        {
            get
            {
                // The base is expected to hold ProjectLedRec instances (see CreateLedgerRec); any
                // other type would make this cast throw.
                return (ProjectLedRec)CurrentLedgerRec;
            }
        }

        protected ProjectLedRec OriginalProjLedRec
        {
            get
            {
                return (ProjectLedRec)OriginalLedgerRec;
            }
        }

        protected override LedgerDataService LedgerDataService
        {
            get
            {
                // A new data service object is returned on each read; callers should not expect
                // the same instance twice.
                return new ProjectDataService();
            }
        }

        protected override ListRecMgr ListRecMgr
        {
            get
            {
                return ProjectListRecMgr.Instance;
            }
        }

        protected override LedgerObserver LedgerObserver
        {
            get
            {
                return ProjectLedgerObserver.Instance;
            }
        }


        #endregion

        #region budget related properties
        /// <summary>
        /// set the budget for the given period - return false if the given period is not within allowed range
        /// </summary>
        /// <param name="period">the index starts at 0</param>
        /// <param name="budgetAmt">the budget amount</param>
        /// <returns>success</returns>
        public bool SetBgtRevByPeriod(int period, Money budgetAmt)
        {
            // Periods are zero-based and checked against the company's project budget period
            // count, so an out-of-range index returns false before the list is indexed.
            if (!CurrentProjLedRec.ValidPeriod(period))
            {
                return false;
            }
            CurrentProjLedRec.BudgetAmounts[period].BudgetRevenue = budgetAmt;
            return true;
        }
        public Money GetBgtRevByPeriod(int period)
        {
            if (!CurrentProjLedRec.ValidPeriod(period))
            {
                // An invalid period reads as zero rather than throwing, so totals built from these
                // calls treat it as empty.
                return new Money(0);
            }
            return CurrentProjLedRec.BudgetAmounts[period].BudgetRevenue;
        }
        public bool SetBgtExpByPeriod(int period, Money budgetAmt)
        {
            if (!CurrentProjLedRec.ValidPeriod(period))
            {
                return false;
            }
            CurrentProjLedRec.BudgetAmounts[period].BudgetExpense = budgetAmt;
            return true;
        }
        public Money GetBgtExpByPeriod(int period)
        {
            if (!CurrentProjLedRec.ValidPeriod(period))
            {
                return new Money(0);
            }
            return CurrentProjLedRec.BudgetAmounts[period].BudgetExpense;
        }
        public Money GetBgtTotalRev()
        {
            return CurrentProjLedRec.GetBgtTotalRev();
        }
        public Money GetBgtTotalExp()
        {
            return CurrentProjLedRec.GetBgtTotalExp();
        }
        public Money GetProfit()
        {
            // Profit is total budgeted revenue minus total budgeted expense, e.g. 350 - 120 = 230;
            // both totals are zero when the project does not budget.
            return GetBgtTotalRev() - GetBgtTotalExp();
        }

       /// <summary>
        /// Tell if the curretn working commit ledger document wants to do budget by looking at the projected Budget yes or no flag
        /// </summary>
        /// <returns></returns>
        public virtual bool CommitRecDoBudget()
        {
            // Reads the Budget flag from the copy about to be saved, which the update step can
            // compare with the original's flag.
            return ((Project)CommitLedgerRec).Budget;
        }
        /// <summary>
        /// Tell if the current original record wants to do accounting
        /// </summary>
        /// <returns></returns>
        public virtual bool OrigRecDoBudget()
        {
            return ((Project) OriginalLedgerRec).Budget;
        }

        /// <summary>
        /// Create the budget data for the commit record.
        /// </summary>
        /// <returns></returns>
        public virtual bool CreateBudgetData()
        {
            ((ProjectLedRec)CommitLedgerRec).BudgetAmounts = (ProjectBudgetAmtList)((ProjectLedRec)CurrentLedgerRec).BudgetAmounts
                .Clone();

            // By now the commit record holds its own clone of the current budget list, so stamping
            // the project ID and saving changes the commit copy and not the list being edited.
            return ((ProjectLedRec)CommitLedgerRec).CreateBudget();
        }

        public virtual void RemoveBudgetData()
        {
            // Nothing is deleted if the stored record had no budget. Otherwise a clone of the
            // current list goes onto the commit record, and that clone is marked deleted and
            // saved.
            if (!(OriginalLedgerRec as ProjectLedRec).Budget)
            {

                //old values not doing budget, so nothing to remove. 
                return;
            }

            ((ProjectLedRec)CommitLedgerRec).BudgetAmounts = (ProjectBudgetAmtList)((ProjectLedRec)CurrentLedgerRec).BudgetAmounts
                 .Clone();

            ((ProjectLedRec)CommitLedgerRec).RemoveBudget();

        }

        public virtual bool MergeAndSaveBudgetInfo()
        {
            // Hands the commit record's budget list to the base merge-and-update routine and
            // returns its result unchanged.
            bool success = MergeAndUpdateEntityList(((ProjectLedRec)CommitLedgerRec).BudgetAmounts);

            return success;
            
        }
        #endregion

        #region Supporting functions
        #region validating functions

        private static ValidationProblem ValidateProjectNameEnglish(ValidatingComponent target, string propertyName,
                                                             object value, ValidationMethodAttribute attribute)
        {
            ValidationProblem problem = null;
            // The attribute registers this only for ProjectLedgerModel, so the as-cast is expected
            // to succeed.
            ProjectLedgerModel ledModel = target as ProjectLedgerModel;


            BilingualProjectName bilName = new BilingualProjectName(ledModel.CurrentProjLedRec);
            // A problem comes back only when the new English value is empty and
            // CheckBlankBilingualString rejects it paired with the current French name. It is
            // raised as Info with an empty message; any other value gets null, meaning no problem.
            if (  ((string)value == String.Empty) && (!Simply.Domain.Support.BilingualUtil.CheckBlankBilingualString(
                bilName, (string)value, ledModel.CurrentProjLedRec.NameF)))
            {
                problem = new ValidationProblem(ValidationResult.Info, target, propertyName, "");
            }

            return problem;
        }

        private static ValidationProblem ValidateProjectNameFrench(ValidatingComponent target, string propertyName,
                                                             object value, ValidationMethodAttribute attribute)
        {
            ValidationProblem problem = null;
            ProjectLedgerModel ledModel = target as ProjectLedgerModel;


            BilingualProjectName bilName = new BilingualProjectName(ledModel.CurrentProjLedRec);
            // Same rule with the roles swapped: the current English name is checked against an
            // empty French value.
            if (((string)value == String.Empty) && (!Simply.Domain.Support.BilingualUtil.CheckBlankBilingualString(
                 bilName, ledModel.CurrentProjLedRec.Name, (string)value)))
            {
                problem = new ValidationProblem(ValidationResult.Info, target, propertyName, "");
            }

                return problem;
        }
        #endregion

        /// <summary>
        /// Get a list containing the project status strings
        /// </summary>
        /// <returns></returns>
        public virtual ListItemCollection GetStatusList()
        {
            ListItemCollection c = new ListItemCollection();

            // Status codes 0 to 3 are added in order, each with its display string as the text and
            // the code as the data value.
            for (short i = 0; i < 4; i++)
            {
                c.AddOneDataLine(Project.GetStatusString(i), i);
            }
            return c;
        }

        public void  UpdateDefNameIfNew()
        {
 	        // Applies only to a new record whose name still equals the original's, so a name the
 	        // user typed is kept.
 	        if ((CurrentProjLedRec.IsNewRecord()) && CurrentProjLedRec.Name.Equals(OriginalProjLedRec.Name))
            {
                // The localized "new" pattern is filled with the company's current project term,
                // giving a default name in the user's own wording.
                CurrentProjLedRec.Name = string.Format(SimplyLanguage.Instance.GetString(
                     "Misc", "MISCNEW"), CompNames.Instance.GetByLanguage(
                     SimplyLanguage.Instance).ProjectName);
            }
        }

        /// <summary>
        /// Checks a project ID before it is used and returns whether it may be used. A failed load
        /// shows a "no project" prompt and returns false. In shared mode a loaded project missing
        /// from the list cache is added to it. An inactive project asks the user, and the answer
        /// decides the result.
        /// </summary>
        public static bool IsProjectValid(int projId)
        {
            Project proj = new Project(projId);
            bool result = proj.Load();

            if (!result)
            {
                // The answer to this prompt is not read; result stays false whatever the user
                // picks.
                SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.AskYesCancel, "Rcentry",
                     "RCALRTNOPROJ"));
            }

            // In shared mode another user may have added the project, so a missing cache entry is
            // refreshed instead of treated as an error.
            if (result && SimplySystem.Instance.SharedMode &&
                ProjectListRecMgr.Instance.GetRecById(projId) == null)
            {
                ProjectRecallUtil recallUtil = new ProjectRecallUtil();
                result = recallUtil.AddRefreshOneLstRec(proj);
            }

            if (result && proj.Inactive)
            {
                // The cache entry is looked up again here because the refresh above may have just
                // added it.
                result = ProjectListRecMgr.Instance.AskIndAlertInActive(ProjectListRecMgr.Instance.GetRecById(projId),
                     new SimplyString("Alert", "ALRTNOLOADPROJINACT"));                
            }

            return result;
        }

        protected override bool ReadLedgerRec(ILedgerRec ledRec)
        {
            ProjectLedRec projLed = (ProjectLedRec)ledRec;

            // A record not found in the list manager (index -1) is reported as unreadable before
            // any database load.
            int nIndex = ProjectListRecMgr.Instance.GetNdxById(ledRec.ID);
            if (nIndex == -1)
            {
                return false;
            }
            
            projLed.Load();

            #region copy SimplyDate for this object
            // The date wrappers hold a copy of the stored start and end dates; ValidRecordToSave
            // later writes them back, so they must be filled here.
            projLed.StartSimplyDate.Date = projLed.Start;
            projLed.EndSimplyDate.Date = projLed.End;
            #endregion

            // Budget rows load before the user-defined fields; a budget failure stops reading and
            // the fields are not loaded.
            if (!ReadBudgetInfo(projLed))
            {
                return false;
            }

           bool success = LoadUserDefinedFlds(ledRec);
            return success;
        }

        protected override bool CanRemoveCurrentLed(Ledger delLed)
        {
            //this function actually does nothing for project specifically.
            return true;
        }

        protected override bool CanUpdateCurrentLed()
        {
            // If the budget changed from yes to no show an alert that the budget will be deleted
            if (!CurrentProjLedRec.Budget && OriginalProjLedRec.Budget)
            {
                string projName = string.Format(SimplyLanguage.Instance.GetString("Alert", "ALRTBUDGETOFF"),
                    CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName);
                // Allow the the cancellation of the save operation
                if ((SimplySystem.Instance.AlertInstance.AskAlert(
                    new SimplyMessage(SimplyMessageId.AskYesCancel, projName)) == AlertResult.No))
                {
                    // Answering No stops the save; any other answer lets it go on.
                    return false;                    
                }
            }
            return (true);
        }

        protected override bool CanInsertCurrentLed()
        {
            return true;
        }

        protected override bool DoOtherRecordRelatedRemove()
        {
            // The original's flag is what counts, since it tells whether budget rows were stored
            // for the project being removed.
            if (!OriginalProjLedRec.Budget)
            {
                //if there is no budget amount, it's fine.
                return true;
            }
            CurrentProjLedRec.RemoveBudget();
            return true;
        }
        
        protected override bool DoOtherRecordRelatedUpdate()
        {

            // Result of the helper's UpdateBudgetInformation decides whether the update step
            // counts as successful.
            return m_budgetUtil.UpdateBudgetInformation();
        }
        
        protected override bool DoOtherRecordRelatedInsert()
        {
            // Budget rows are written only for projects that budget. They take the record's
            // current ID, so the inserted project's ID must already be set.
            if (CurrentProjLedRec.Budget)
            {
                if (!CurrentProjLedRec.CreateBudget())
                {
                    return false;
                }
            }
            return true;
        }

        protected override ILedgerRec CreateLedgerRec()
        {
            return new ProjectLedRec();
        }

        protected override Ledger CreateLedger()
        {
            return new Project();
        }

        protected override LedgerListModel CreateLedgerListModel()
        {
            return new ProjectListModel(true);
        }

        protected override bool ValidRecordToSave()
        {
            // Both dates are checked even when the first fails, so the user can get one alert for
            // each bad date.
            SimplyDate startDate = CurrentProjLedRec.StartSimplyDate;
            SimplyDate endDate = CurrentProjLedRec.EndSimplyDate;
            string projStart = SimplyLanguage.Instance.GetString("Misc", "MISCSTART");
            string projEnd = SimplyLanguage.Instance.GetString("Misc", "MISCPRJENDDATE");
            bool success = true;

            // Check that the startDate is a valid date and if not, show an error
            if (!startDate.IsValidDate()
                || (SimplyBaseDate.IsGreaterEqualTo(startDate.Date, startDate.StartDate) == false)
                || (SimplyBaseDate.IsLesserEqualTo(startDate.Date, startDate.EndDate) == false))
            {
                // The alert shows the field label and the allowed range, both formatted as screen
                // dates.
                DateFormat dteFormat = new DateFormatScreen();
                string warnMsg = SimplyLanguage.Instance.GetString("Alert", "ALRTWRDATE");
                warnMsg = string.Format(warnMsg, projStart, dteFormat.FormatDate(startDate.StartDate),
                    dteFormat.FormatDate(startDate.EndDate));
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
                    SimplyMessageId.AlertOk, warnMsg));
                success = false;
            }
            else
            {
                // Valid dates are copied from the wrapper back into the entity field that gets
                // saved.
                CurrentProjLedRec.Start = CurrentProjLedRec.StartSimplyDate.Date;
            }

            // Check that the endDate is a valid date or blank and if not, show an error
            if (endDate.DateString == "")
            {
                // A blank end date is allowed and stored as null, meaning the project has no end
                // date.
                CurrentProjLedRec.End = null;
            }
            else if ((!endDate.IsValidDate())
                || (SimplyBaseDate.IsGreaterEqualTo(endDate.Date, endDate.StartDate) == false)
                || (SimplyBaseDate.IsLesserEqualTo(endDate.Date, endDate.EndDate) == false))
            {
                DateFormat dteFormat = new DateFormatScreen();
                string warnMsg = SimplyLanguage.Instance.GetString("Alert", "ALRTWRDATE");
                warnMsg = string.Format(warnMsg, projEnd, dteFormat.FormatDate(endDate.StartDate),
                    dteFormat.FormatDate(endDate.EndDate));
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
                    SimplyMessageId.AlertOk, warnMsg));
                success = false;
            }
            else
            {
                CurrentProjLedRec.End = CurrentProjLedRec.EndSimplyDate.Date;
            }

            // if both dates are valid, make sure the end date is greater or equal to the start date
            if (success)
            {
                // The order check runs only when both dates passed and an end date exists. For
                // example, start June 10 with end June 1 fails, while an end equal to the start
                // passes.
                if (CurrentProjLedRec.End != null)
                    if(SimplyBaseDate.IsLesserThan(CurrentProjLedRec.End, CurrentProjLedRec.Start))
                    {
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
                            SimplyMessageId.AlertOk, "Misc", "MISCPRJDATEWARNING"));                  
                        success = false;
                    }    
                
            }
            // Name uniqueness is checked only after the dates pass, so a date error never triggers
            // the name query.
            if (!success)
            {
                return success;
            }

            // The stored name is passed so an unchanged name, or one that differs only in case,
            // skips the duplicate search.
            if (!CurrentProjLedRec.ProjCheckName(OriginalProjLedRec.Name))
            {
                return false;
            }
            return true;
        }

        protected override void InitializeMembersOfNewLedger()
        {
            // New projects start on the session date with no end date, so the date checks pass
            // unless the user changes them.
            OriginalProjLedRec.Start = CompShared.Instance.SessionDate;
            OriginalProjLedRec.End = null;
        }

        protected override string GetLedgerNameString()
        {
            return SimplyLanguage.Instance.GetString("NET_Alert", "ALRTPROJ");
        }

        protected override string GetLedgerListReportName()
        {
            return SimplyLanguage.Instance.GetString("NET_Bookrep", "PROJLIST");
        }
        #endregion

        #region other business related functions

        protected bool ReadBudgetInfo(ProjectLedRec projLed)
        {
            // A project without a budget still gets a full set of zero entries, so the period
            // getters and totals can index and sum without special cases.
            if (!projLed.Budget)
            {
                //invoke this method to create a set of blank budget fields, to make the arithmetic easier
                projLed.EmptyBudgetForNewRec();
            }
            else
            {
                ProjectBudgetAmtList budgetAmts = new ProjectBudgetAmtList();
                // Budget rows for a budgeting project are loaded from the database with a filter
                // on the project's ID.
                budgetAmts.Load(new ProjectBudgetAmtFilter(projLed.ID, 0));
                projLed.BudgetAmounts = budgetAmts;
            }
            // budget info can be null for BILLBACKGROUP use only projects
            if (projLed.BudgetAmounts == null)
            {
                return false;
            }
            return true;
        }

        #region Comparing functions for both New and Old projects to ensure no duplicate name
        protected override bool ListRecIndexChanged()
        {
            // The English and French names are joined into one string, so a change to either name
            // counts as a change.
            string originName = BilingualUtil.BilingualString(OriginalProjLedRec.Name, OriginalProjLedRec.NameF);
            string newName = BilingualUtil.BilingualString(CurrentProjLedRec.Name, CurrentProjLedRec.NameF);
            return !originName.Equals(newName);
        }

        protected override int GetNewListRecIndex()
        {
            int listIndex = 0;
            // The commit copy's joined name is looked up in the name-sorted list manager; only the
            // out index is used, and the call's return value is ignored.
            string bilingualName = BilingualUtil.BilingualString(((ProjectLedRec)CommitLedgerRec).Name, ((ProjectLedRec)CommitLedgerRec).NameF);
            ((SortByNameListRecMgr)ListRecMgr).FindNdxByName(bilingualName, out listIndex);
            return listIndex;
        }
        #endregion
        #endregion

        #region private class LedRec

        /// <summary>
        /// Project entity used as the ledger record. Its budget list and user-defined fields are
        /// created lazily and copied by Clone and Equals. Both constructors prefill one blank
        /// budget entry per company budget period.
        /// </summary>
        protected class ProjectLedRec : Project, LedgerModel.ILedgerRec
        {
            private ProjectBudgetAmtList m_budgetAmts;
            private ProjectUDF  m_userDefinedFlds;

            public ProjectLedRec()
                : base()
            {
                InitMembers();
            }

            public ProjectLedRec(int id)
                : base(id)
            {
                InitMembers();
            }

            #region Budget Amounts

            public ProjectBudgetAmtList BudgetAmounts
            {
                get
                {
                    if (m_budgetAmts == null)
                    {
                        // Lazy creation means the getter never returns null while the field is
                        // unset; reading it creates an empty list.
                        m_budgetAmts = new ProjectBudgetAmtList();    
                    }
                    return m_budgetAmts;
                }
                set
                {
                    m_budgetAmts = value;
                }
            }
            #endregion

            public LedgerUDF UserDefinedFlds
            {
                get
                {
                    if (m_userDefinedFlds == null)
                    {
                        m_userDefinedFlds = new ProjectUDF();
                    }
                    return m_userDefinedFlds;
                }
            }

            #region SimplyEntity implemented abstract methods

            public override SimplyEntity CreateInstance()
            {
                return new ProjectLedRec();
            }

            public override object Clone()
            {
                // Budget list and user-defined fields are cloned on their own when present, so the
                // copy does not share them with the source.
                ProjectLedRec rec = base.Clone() as ProjectLedRec;

                if (m_budgetAmts != null)
                {
                    rec.BudgetAmounts = (ProjectBudgetAmtList)m_budgetAmts.Clone();
                }
                if (m_userDefinedFlds != null)
                {
                    rec.m_userDefinedFlds = (ProjectUDF)m_userDefinedFlds.Clone();
                }
                return rec;
            }
            #endregion

            public override bool Equals(object o)
            {
                if (o == null)
                {
                    return false;
                }
                // Exact runtime types must match, so a plain Project never equals a ProjectLedRec
                // even with the same base fields.
                if ( this.GetType() != o.GetType() )
                {
                    return false;
                }
                if ( !base.Equals(o) )
                {
                    return false;
                }
                ProjectLedRec rec = (ProjectLedRec)o;

                // Two null budget lists count as equal; a null and a non-null list do not.
                if (m_budgetAmts == null)
                {
                    if (rec.m_budgetAmts != null)
                    {
                        return false;
                    }
                }
                else if (!m_budgetAmts.Equals(rec.m_budgetAmts))
                {
                    return false;
                }

                if (m_userDefinedFlds == null)
                {
                    if (rec.m_userDefinedFlds != null)
                    {
                        return false;
                    }
                }
                else if (!m_userDefinedFlds.Equals(rec.m_userDefinedFlds))
                {
                    return false;                    
                }
                
                return true;
            }

            public override int GetHashCode()
            {
                // Hashes only the base part; objects equal here are also base-equal, so equal
                // objects still get equal hash codes.
                return base.GetHashCode();
            }

            #region Supporting functions and methods

            /* ProjCheckName
             *  Ensure that project names are unique and not blank
             *
             *  Parameters:
             *      oldName     ->  The OldName of the project, for comparison
             */
            public bool ProjCheckName(string oldName)
            {
                // Starts false so that a blank name falls through to the "must enter" message and
                // returns false.
                bool success = false;

                // First check to ensure it isn't blank
                if (Name.TrimEnd().Length > 0)
                {
                    //if using this function to insert a new rec, oldName = null;
                    //if using this function to update an existing rec, oldName will be the name already exists in DB.
                    if (oldName == null || String.Compare(Name, oldName, true) != 0)
                    {
                        // A case-insensitive search runs only for a new name or a real rename;
                        // renaming "Alpha" to "ALPHA" skips it and passes.
                        int index = 0;
                        ProjectDataService q = new ProjectDataService();
                        // Success is true when no record with this name exists in the current
                        // language's name column.
                        success = !q.FindNameNoCase(Name, 
                            SimplyLanguage.Instance.UseEnglish(),
                            ref index);
                    }
                    else
                    {
                        //oldName == Name, therefore no SQL performed.
                        success = true;
                    }

                    if (!success)
                    // record found so not unique, exception!
                    {
                        string strDefaultName = SimplyLanguage.Instance.GetString("Misc",
                                "DEFPROJNAME");
                        string strProduct = SimplyLanguage.Instance.GetString("Alert", "ALRTNAME");
                        string strMsg;

                        // The message wording depends on whether the company still uses the
                        // default project term, compared without case.
                        if (String.Compare(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName, strDefaultName,
                                true) == 0)
                        {
                            strMsg = SimplyLanguage.Instance.GetString("Alert", "ALRTUSEDID");
                        }
                        else
                        {
                            strMsg = SimplyLanguage.Instance.GetString("Alert", "ALRTUSEDIDNOS");
                        }
                        strMsg = string.Format(strMsg, CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName, strProduct);
                        SimplySystem.Instance.AlertInstance.StopAlert(
                                new SimplyMessage(SimplyMessageId.AlertWarning, strMsg, new SimplyTitleString("TITLE_SAMEENTRY")));
                        return false;
                    }
                }
                else
                {
                    // A blank or all-space name shows the "must enter" message, and the method
                    // returns false.
                    LedgerModel.LedgerNoEnterMessage(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName,
                        SimplyLanguage.Instance.GetString("Alert", "ALRTNAME"));
                }

                return success;
            }

            public Money GetBgtTotalRev()
            {
                Money bgtTotalRev = new Money(0);
                // Totals are zero unless Budget is set. Otherwise each period's revenue is summed,
                // e.g. 100 and 250 give 350.
                if (this.Budget == true)
                {
                    foreach(ProjectBudgetAmt bgtAmt in BudgetAmounts)
                    {
                        bgtTotalRev += bgtAmt.BudgetRevenue;
                    }
                }
                return bgtTotalRev;
            }
            public Money GetBgtTotalExp()
            {
                Money bgtTotalExp = new Money(0);
                // Same pattern for expenses: zero without a budget, otherwise the sum over all
                // periods.
                if (this.Budget == true)
                {
                    foreach (ProjectBudgetAmt bgtAmt in BudgetAmounts)
                    {
                        bgtTotalExp += bgtAmt.BudgetExpense;
                    }
                }
                return bgtTotalExp;
            }
            public bool ValidPeriod(int period)
            {
                // With 12 budget periods, indexes 0 to 11 are valid, and -1 and 12 are rejected.
                if (period < 0 || period >= CompOther.Instance.ProjectBudgetPeriod)
                {
                    return false;
                }
                return true;
            }
            public void EmptyBudgetForNewRec()
            {
                // Dropping the list first makes InitBgtAmts start from a fresh list rather than
                // appending to old entries.
                m_budgetAmts = null;
                InitBgtAmts();
            }
            /// <summary>
            /// This method is used for saving the budget data for new projects.
            /// It will set the correct project id for every budget amount and then save.
            /// </summary>
            /// <returns>true if success.</returns>
            public bool CreateBudget()
            {
                // Each entry gets this record's ID before the save, so rows made while the ID was
                // unset are tied to the project.
                foreach (ProjectBudgetAmt aBudget in BudgetAmounts)
                {
                    aBudget.ProjectId = ID;
                }

                BudgetAmounts.Save();
                return true;
            }
            /// <summary>
            /// This method is used when the project does not do budget any more,
            /// it's based on the bdaData before the change, and delete the corresponding budget info. 
            /// </summary>
            /// <returns></returns>
            public bool RemoveBudget()
            {
                // Every entry in the list is marked deleted and the list is saved in one call.
                BudgetAmounts.MarkAsDeleted();
                BudgetAmounts.Save();
                return true;
            }
            /// <summary>
            /// This method is for project's budget amounts updates.
            /// </summary>
            /// <returns></returns>
            public bool UpdateBudget()
            {
                //after successful save, the list will update the entity's flag to UNCHANGED
                //so, here we need to check if there's any change.

                int actualChanges = 0;
                // Each entry is saved and counted, so the result is true whenever the list has at
                // least one entry.
                foreach (ProjectBudgetAmt aBudget in BudgetAmounts)
                {
                    aBudget.Save();
                    actualChanges++;
                }
                return (actualChanges > 0);
            }
            //memory operations
            protected virtual void InitMembers()
            {
                InitBgtAmts();
            }

            protected virtual void InitBgtAmts()
            {
                // Entries are numbered from 1 (i + 1) with zero amounts, while callers index them
                // from 0; with 12 periods, index 0 holds period 1.
                for (int i = 0; i < CompOther.Instance.ProjectBudgetPeriod; i++)
                {
                    BudgetAmounts.Add(new ProjectBudgetAmt(ID, (short)(i + 1), 0));
                }
            }
            #endregion

        }
        #endregion
    }
}
