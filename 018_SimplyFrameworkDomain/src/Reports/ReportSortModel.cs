/*
 * Backs the sort pane of the report options dialog with four sort slots. Each slot is a field
 * dropdown plus a descending flag, and all four are stored in one shared ReportSort entity reached
 * through the options model. The model passes UserDefined changes on to the slots so they
 * re-evaluate whether they are enabled. On a template change it refreshes each slot's field list
 * and keeps the entity's modified state as it was before. Each slot reads and writes its own pair
 * of entity properties through abstract accessors that the nested subclasses supply.
 */
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;

namespace Simply.Framework.Domain.Reports
{
	/// <summary>
	/// ReportSortModel provides the business logic for the sort pane of the options
	/// dialog.
	/// </summary>
	/// 
	public class ReportSortModel : ValidatingComponentNonData
	{
		public ReportSortModel( ReportOptionsModel model )
		{
			m_model = model;
			// This subscription ties the slots to template switches; the handler below rebuilds
			// their field lists.
			m_model.TemplateChanged += new EventHandler( TemplateChanged_EventHandler );
			m_sorts = new BasicList<OneReportSort>();
			// Slots are added in display order, so Sorts[0] is the first dropdown.
			m_sorts.Add( new FirstReportSort( this ) );
			m_sorts.Add( new SecondReportSort( this ) );
			m_sorts.Add( new ThirdReportSort( this ) );
			m_sorts.Add( new FourthReportSort( this ) );
		}


		#region Sort List
		public BasicList<OneReportSort> Sorts
		{
			get
			{
				return m_sorts;
			}
		}

		public bool HasSortFields
		{
			get
			{
				return AvailableFields.Count > 0;
			}
		}

		public IBasicList AvailableFields
		{
			get
			{
				return m_model.ReportSortFilter.AvailableFields;
			}
		}
		#endregion


		public bool IsDirty
		{
			get
			{
				// Dirtiness is the entity's modified flag rather than state kept here, so an edit
				// made through any slot counts.
				return ReportSort.IsModified;
			}
		}


		public bool UserDefined
		{
			get
			{
				return ReportSort.UserDefined;
			}

			set
			{
				// Assigning the current value does nothing, so no notifications are raised.
				if ( UserDefined != value )
				{
					PrePropertySet( "UserDefined", UserDefined, value );
					ReportSort.UserDefined = value;
					// Every slot re-announces SortAvailable, because each slot's availability
					// depends on UserDefined.
					foreach ( OneReportSort sort in Sorts )
					{
								sort.SortAvailableChanged();
					}
					PostPropertySet( "UserDefined", value );
				}
			}
		}

		public ReportOptionsModel OptionsModel
		{
			get
			{
				return m_model;
			}
		}

		protected ReportSort ReportSort
		{
			get
			{
				return m_model.ReportSortFilter.ReportSort;
			}
		}

		public bool ValidateSettings()
		{
			// Always succeeds; no sort combination is rejected.
			return true;
		}

		private void TemplateChanged_EventHandler( object sender, EventArgs e )
		{
			// Captured before the refresh so that modifications caused only by reloading the slots
			// can be undone below.
			bool dirty = IsDirty;

			PostPropertySet( "", null );

			foreach ( OneReportSort sort in m_sorts )
			{
				sort.TemplateChanged();
			}
			// The entity is reset as unchanged only if it was clean before and the refresh made it
			// modified. A template switch on its own therefore leaves it clean, while edits the
			// user made earlier stay marked.
			if ( !dirty && IsDirty )
			{
				ReportSort.ResetAsUnchanged();
			}
		}



		public class FirstReportSort : OneReportSort
		{
			public FirstReportSort( ReportSortModel model ) : base( model ) { }

			protected override short SortInEntity
			{
				get
				{
					return SortData.Sort1;
				}
				set
				{
					SortData.Sort1 = value;
				}
			}


			protected override bool DescendingInEntity
			{
				get
				{
					return SortData.Descend1;
				}

				set
				{
					SortData.Descend1 = value;
				}
			}
		}



		public class SecondReportSort : OneReportSort
		{
			public SecondReportSort( ReportSortModel model ) : base( model ) { }

			public override bool SortAvailable
			{
				get
				{
					// Needs user-defined sorting and more than two fields. For example, with three
					// available fields the second slot is enabled, but the third slot, which needs
					// more than three, is not.
					if ( !base.SortAvailable )
						return false;
					return AvailableFieldsList.Count > 2;
				}
			}

			protected override short SortInEntity
			{
				get
				{
					return SortData.Sort2;
				}
				set
				{
					SortData.Sort2 = value;
				}
			}


			protected override bool DescendingInEntity
			{
				get
				{
					return SortData.Descend2;
				}

				set
				{
					SortData.Descend2 = value;
				}
			}
		}



		public class ThirdReportSort : OneReportSort
		{
			public ThirdReportSort( ReportSortModel model )
				: base( model )
			{
			}

			public override bool SortAvailable
			{
				get
				{
					if ( !base.SortAvailable )
						return false;
					return AvailableFieldsList.Count > 3;
				}
			}

			protected override short SortInEntity
			{
				get
				{
					return SortData.Sort4;
				}
				set
				{
					SortData.Sort4 = value;
				}
			}


			protected override bool DescendingInEntity
			{
				get
				{
					return SortData.Descend3;
				}

				set
				{
					SortData.Descend3 = value;
				}
			}
		}



		public class FourthReportSort : OneReportSort
		{
			public FourthReportSort( ReportSortModel model )
				: base( model )
			{
			}

			public override bool SortAvailable
			{
				get
				{
					if ( !base.SortAvailable )
						return false;
					// The fourth slot needs at least five available fields.
					return AvailableFieldsList.Count > 4;
				}
			}

			protected override short SortInEntity
			{
				get
				{
					return SortData.Sort3;
				}
				set
				{
					SortData.Sort3 = value;
				}
			}


			protected override bool DescendingInEntity
			{
				get
				{
					return SortData.Descend4;
				}

				set
				{
					SortData.Descend4 = value;
				}
			}
		}


		ReportOptionsModel m_model;

		BasicList<OneReportSort> m_sorts;
	}




	/// <summary>
	/// OneReportSort represents one dropdown sort list, and the bool yes/no for
	/// it's descending check box.  IsAvailable controls whether or not a
	/// specific dropdown and descending checkbox are enabled.
	/// </summary>
	/// 
	public abstract class OneReportSort : ValidatingComponentNonData
	{
		public OneReportSort( ReportSortModel model )
		{
			m_model = model;
			// Each slot builds its list from Clone() of the model's available fields, and
			// TemplateChanged rebuilds it the same way.
			m_availableFields = new ListItemCollection(
				model.AvailableFields.Clone() as IBasicList );
		}

		public ListItemCollection AvailableFieldsList
		{
			get
			{
				return m_availableFields;
			}
		}


		public int Sort
		{
			get
			{
				return SortInEntity;
			}
			set
			{
				// An unchanged value skips all notifications. A value outside the short range
				// makes Convert.ToInt16 throw OverflowException before the entity is written,
				// after PrePropertySet has already run.
				if ( Sort != value )
				{
					PrePropertySet( "Sort", Sort, value );
					SortInEntity = Convert.ToInt16( value );
					PostPropertySet( "Sort", value );
				}
			}
		}

		protected abstract short SortInEntity { get; set; }

		public bool Descending
		{
			get
			{
				return DescendingInEntity;
			}
			set
			{
				if ( Descending != value )
				{
					PrePropertySet( "Descending", Descending, value );
					DescendingInEntity = value;
					PostPropertySet( "Descending", value );
				}
			}
		}

		protected abstract bool DescendingInEntity { get; set; }

		/// <summary>
		/// Base rule for every slot: it is enabled only while sorting is user-defined. Later slots
		/// add a minimum field count on top of this.
		/// </summary>
		public virtual bool SortAvailable
		{
			get
			{
				return m_model.UserDefined;
			}
		}

		protected ReportSort SortData
		{
			get
			{
				return m_model.OptionsModel.ReportSortFilter.ReportSort;
			}
		}

		public void SortAvailableChanged()
		{
			PostPropertySet( "SortAvailable", SortAvailable );
		}

		public void TemplateChanged()
		{
			// The selection is saved before the list is cleared and reassigned once the list is
			// rebuilt. Because Sort reads the entity, reassigning an unchanged value raises no
			// Sort notification, so the empty-named PostPropertySet that follows is the only
			// notification in that case.
			int tempSort = Sort;
			m_availableFields.ListCollection.Clear();
			m_availableFields.ListCollection.AddRange( m_model.AvailableFields.Clone() as IBasicList );
			Sort = tempSort;
			PostPropertySet( "", null );
		}

		ReportSortModel m_model;
		ListItemCollection m_availableFields;
	}
}
