using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess.EntityFilters;
using System.Data;
using System.ComponentModel;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Simply.Framework.Domain;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.Support
{
	/// <summary>
	/// Select Category
	/// </summary>
	public abstract class SelectCategory : ValidatingComponentNonData, IMultiSelect
	{
		private ReportOptionsModel m_optionsModel;
		private int	 m_includeInactiveChkID;

		/// <summary>
		/// Report Option id type that related to this select category
		/// </summary>
		public abstract ReportOptionsIDType ReportOptionsIDType { get; }

		#region Constructors
		/// <summary>
		/// This defaults to true, so the "select xxx" string shows unless it is turned off.
		/// </summary>
		private bool m_showSelectString = true;
				
		/// <summary>
		/// Payroll Report Category, there is no showing information about include inactive use this constructor
		/// </summary>
		/// <param name="model"></param>
		public SelectCategory(ReportOptionsModel model) 
		{
			// The include-inactive check box id stays 0 here. ShowIncludeInactive then depends on
			// ChkIndex.None.
			m_optionsModel = model;
				}

		/// <summary>
		/// Payroll Report Category
		/// </summary>
		/// <param name="model"></param>
		/// <param name="includeInactiveChkID"></param>
		public SelectCategory(ReportOptionsModel model, int includeInactiveChkID) : this(model) 
		{
			m_includeInactiveChkID = includeInactiveChkID;
		}
		#endregion

		/// <summary>
		/// to display name such as employee..
		/// </summary>
		public virtual string DisplayName
		{
			get { return ""; }
			// derived classes must override for now.
		}

		/// <summary>
		/// Include Inactive
		/// </summary>
		public virtual bool IncludeInactive
		{
			get { return m_optionsModel.ReportOptions.GetCheckBoxOption(m_includeInactiveChkID); }
			set 
			{
				if (this.IncludeInactive != value)
				{
                    m_optionsModel.ReportOptions.SetCheckBoxOption(m_includeInactiveChkID, value);
                    // Changing the inactive filter clears the selection, because the list of items
                    // that can be chosen changes.
                    this.SelectedItemIdList.Clear();
				}
			}
		}

		/// <summary>
		/// if the Inactive is defined for this type
		/// </summary>
		/// <returns>bool</returns>
		public bool ShowIncludeInactive
		{
			get { return (m_includeInactiveChkID != (int)ChkIndex.None); }
		}

		/// <summary>
		/// should the "select xxx" string be shown...
		/// </summary>
		public virtual bool ShowSelectString
		{
			get	{	return m_showSelectString; }
			set	{	m_showSelectString = value;	}
		}

		/// <summary>
		/// current display
		/// </summary>
		public virtual string DisplayMember
		{
			// derived classes are expected to override this if at all different.
			get { return "DisplayString";	}
		}

		/// <summary>
		/// The options model this select category exists on.
		/// </summary>
		public ReportOptionsModel OptionsModel
		{
			get { return m_optionsModel; }
		}

		#region Protected Property Accessors
		/// <summary>
		/// include inactive check box ID for payroll 
		/// </summary>
		protected int IncludeInactiveChkID
		{	
			get	{	return m_includeInactiveChkID;	}
			set	{	m_includeInactiveChkID = value;	}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Determines whether the specified id is selected.
		/// </summary>
		/// <param name="ID">The ID.</param>
		/// <returns>
		/// 	<c>true</c> if the specified id is selected; otherwise, <c>false</c>.
		/// </returns>
		public bool IsIDSelected(int ID) {
			if (SelectedItemIdList == null) {
				return false;
			}
			foreach (int localId in SelectedItemIdList) {
				// if all items are selected (-1)
				if (localId == -1) {
					// A -1 entry means every item is selected, so any ID matches.
					return true;
				}
				if (localId == ID) {
					return true;
				}
			}
			return false;
		}


		/// <summary>
		/// Copy over the selected IDs.
		/// </summary>
		public void CopyOverSelectedIDs(IBasicList ids)
		{
			SelectedItemIdList.Clear();
			SelectedItemIdList.AddRange(ids);
		}

		/// <summary>
		/// Clears and adds selected is.
		/// </summary>
		public void ClearAndAddSelectedID(int id) 
        {
		    SelectedItemIdList.Clear();
		    SelectedItemIdList.Add( id );
		}

		/// <summary>
		/// Initializes this instance.
		/// </summary>
		public virtual void Initialize()
		{
			// The inactive flag is reset before SelectAll, so "all" covers only the active items
			// that CreateList returns.
			IncludeInactive = false;
			SelectAll();
		}

		
		/// <see cref="IMultiSelect"/>
		public virtual void SelectAll() 
        {
			SelectedItemIdList.Clear();
			foreach (IListItem listItem in this.CreateList().ListCollection) 
            {
                SelectedItemIdList.Add(listItem.ID);
			}
		}
		#endregion

		#region Public Property Accessors
		/// <summary>
		/// Gets the inactive string.
		/// </summary>
		public virtual string InactiveString
		{
			get 
			{
				if (DisplayName == "")
					return "";
				
				string inactiveString = "&" + SimplyLanguage.Instance.GetString("TimeRep", "TBR_ITEM_INACTPRJS");
				return String.Format( inactiveString, DisplayName.ToLower() );
			}
		}

		/// <summary>
		/// Gets the select string.
		/// </summary>
		public virtual string SelectString
		{
			get
			{
				if (DisplayName == "")
					return "";

				string selectString = SimplyLanguage.Instance.GetString("Projrep", "PRJRSELECTNOS");
				return String.Format( selectString, DisplayName );
			}
		}

        /// <summary>
        /// Creates the list of items that can be selected.
        /// </summary>
        public abstract ListItemCollection CreateList();

        /// <summary>
        /// The IDs of the selected items.
        /// </summary>
        public IBasicList SelectedItemIdList 
        {
            get 
            {
                // The list is the model's shared ID list for this category's ReportOptionsIDType,
                // so changes made here change the model itself.
                IBasicList retHolder= (IBasicList)m_optionsModel.IDLists[(short)this.ReportOptionsIDType];

                // A single -1 entry stands for "all items". It is expanded here into the real IDs,
                // and the list is backed up so the saved state matches.
                if (retHolder.Count == 1 && (int)retHolder[0] == - 1) 
                {
                	retHolder.Clear();
                	foreach (IListItem listItem in CreateList().ListCollection) 
                    {
                        retHolder.Add(listItem.ID);
                	}
                	m_optionsModel.BackUpIDLists((short)this.ReportOptionsIDType);
                }                
                return retHolder;
            }
        }

		/// <summary>
		/// Toggles between selecting all items and selecting none.
		/// </summary>
		public virtual void OnSelectAllClicked(object sender, EventArgs e) 
        {
			// When fewer items are selected than are listed, this selects all. When all are
			// already selected, it clears the selection.
			if (SelectedItemIdList.Count < CreateList().ListCollection.Count) 
            {
				SelectAll();
				return;
			}
            SelectedItemIdList.Clear();
		}
		#endregion
	}
}
