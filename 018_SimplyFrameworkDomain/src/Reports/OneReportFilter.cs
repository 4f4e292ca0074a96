using System;

namespace Simply.Framework.Domain.Reports
{
	/// <summary>
	/// Encapsulates the capability of one report filter.  In most cases, an
	/// instance of this class will serve as the proxy between the user
	/// interface and the actual data (in the form of the ReportFilter
	/// database entity).
	/// </summary>
	public abstract class OneReportFilter : ValidatingComponentNonData
	{
		/// <summary>
		/// Model that supplies field lookups, value formatting and the ReportFilter entity this
		/// proxy reads and writes.
		/// </summary>
		private ReportFilterModel m_model;
		private Sage.Simply.Common.ListItemCollection m_availableFields;

		/// <summary>
		/// Works on a clone of the model's field list, so TemplateChanged can clear and refill this
		/// list without emptying the model's own list.
		/// </summary>
		public OneReportFilter(ReportFilterModel model) : base()
		{
			m_model = model;
			m_availableFields = new Sage.Simply.Common.ListItemCollection(
				((ICloneable)model.AvailableFields).Clone() as Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList);
		}

		#region Real property implementations
		/// <summary>
		/// Gets the list of fields that the user may filter on, filtered
		/// to reflect the report's datastructure and template requirements.
		/// Also, fields may be "disabled," in which case the user may
		/// view them, but not filter on them.  Thus, what the user sees is a
		/// list of the names of all fields allowed by the current report
		/// template, which is a subset of all possible report fields.
		/// Some of these may be disabled to prevent certain legal (but
		/// nonsensical) combinations from producing bad reports.
		/// </summary>
		public Sage.Simply.Common.ListItemCollection AvailableFieldsList
		{
			get
			{
				return m_availableFields;
			}
		}
		/// <summary>
		/// Gets or sets the ID of the field to being filtered.  The
		/// set operation also resets the field type.
		/// </summary>
		public int Field
		{
			get
			{
				return this.FieldInEntity;
			}
			set
			{
				// Unchanged values return early, so no PrePropertySet/PostPropertySet
				// notifications fire.
				if(this.Field!=value)
				{
					PrePropertySet("Field",this.Field,value);
					
					// Convert.ToInt16 throws OverflowException for values outside the short range,
					// after PrePropertySet has already run.
					this.FieldInEntity=Convert.ToInt16(value);
					// The field type must follow the field, because Text formatting uses
					// FieldType. If FindSortFilter finds no field with this ID it returns null,
					// and this line throws after FieldInEntity has already changed.
					this.FieldType=m_model.FindSortFilter((short)value).ValueType;
				
					PostPropertySet("Field",value);
				}
			}
		}
		/// <summary>
		/// Gets or sets the matching criteria to be applied to the
		/// field, which is value of enumeration FilterMatchingCriteria.
		/// </summary>
		public int Criteria
		{
			get
			{
				return (int) this.CriteriaInEntity;
			}
			set
			{
				if(this.Criteria!=value)
				{
					PrePropertySet("Criteria",this.Criteria,value);
					
					// The cast goes through short and does not check that the value is a defined
					// FilterMatchingCriteria member.
					this.CriteriaInEntity=(Sage.Simply.DataTypes.FilterMatchingCriteria)((short)value);

					PostPropertySet("Criteria",value);
				}
			}
		}
		/// <summary>
		/// Gets or sets the filter text, which is one of the filter operands.
		/// The set operation (list is similar) first formats the value using
		/// the current filter type to ensure proper SQL operation and
		/// thus proper and valid filter results.  The value must
		/// be valid for the current field type, but not necessarily
		/// when in the locale language.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=100)]
		public string Text
		{
			get
			{
				return this.TextInEntity;
			}
			set
			{
				// The value is formatted before the comparison, so two inputs that format to the
				// same text raise no change notification. Formatting uses the current FieldType
				// and criteria, so set Field and Criteria before Text.
				string newvalue=m_model.FormatValue(this.FieldType,this.CriteriaInEntity,value);
				
				if(this.Text!=newvalue)
				{
					PrePropertySet("Text",this.Text,newvalue);

					this.TextInEntity=newvalue;

					PostPropertySet("Text",newvalue);
				}
			}
		}
		/// <summary>
		/// Gets or sets the filter option, which is the "AND" or "OR"
		/// value used in between the filters.  All filters are ANDed
		/// together unless the option is true, in which case the
		/// particular filter is ORed with the next.
		/// </summary>
		public bool AndOrOption
		{
			get
			{
				return this.OptionInEntity;
			}
			set
			{
				if(this.AndOrOption!=value)
				{
					PrePropertySet("AndOrOption",this.AndOrOption,value);

					this.OptionInEntity=value;

					PostPropertySet("AndOrOption",value);
				}
			}		
		}
		/// <summary>
		/// Indicates whether the filter type should have the option of
		/// specifying AND or OR as a second component, in which case the UI
		/// controls for the option will be drawn.
		/// </summary>
		public virtual bool HasAndOrOption
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Gets a list of matching criteria.  The contents of this list may
		/// be determined by the field value type, or may be constant
		/// for all field types.  Notice that we issue a fresh copy of the
		/// current list of matching criteria, since the list may change
		/// when the field is changed and we want to use this list to
		/// populate user interface controls.
		/// </summary>
		public Sage.Simply.Common.ListItemCollection MatchingCriteriaList
		{
			get
			{
				// Builds a new collection on every call, so UI controls filled from it do not
				// share a list that a later field change could alter.
				return new Sage.Simply.Common.ListItemCollection(((ICloneable)m_model.MatchingCriteriaList.ListCollection).Clone() as Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList);
			}
		}
		#endregion
		#region Abstract properties, must be implemented by derived classes
		/// <summary>
		/// The filter class must implement a property of this type, which
		/// sets and gets the field number in the data entity class.  This
		/// abstraction allows the unified capability to convert data
		/// from the app logic data model to the user interface
		/// data model and back.
		/// </summary>
		protected abstract short FieldInEntity {get;set;}
		/// <summary>
		/// The filter class must implement a property of this type, which
		/// sets and gets the criteria value in the data entity class.
		/// </summary>
		protected abstract Sage.Simply.DataTypes.FilterMatchingCriteria CriteriaInEntity {get;set;}
		/// <summary>
		/// The filter class must implement a property of this type, which
		/// sets and gets the filter text in the data entity class.
		/// </summary>
		protected abstract string TextInEntity {get;set;}
		/// <summary>
		/// The filter class must implement a property of this type, which
		/// sets and gets the filter AND/OR option in the data entity class.
		/// </summary>
		protected abstract bool OptionInEntity {get;set;}
		/// <summary>
		/// The filter class must implement a property of this type, and
		/// implement the set portion of the property by sending a reference
		/// to the appropriate filter type in the value property list
		/// of the ReportFilterModel reference (m_model).
		/// </summary>
		protected abstract Sage.Simply.Common.Interfaces.IReportFilterType FieldType {get;set;}
		#endregion
		/// <summary>
		/// Gets the data container for this filter, which lets
		/// derived classes modify filter data.  General users should not
		/// need access to this data entity itself, only the proxy
		/// properties.
		/// </summary>
		protected Sage.Simply.Domain.Entities.ReportFilter FilterData
		{
			get
			{
				return m_model.ReportFilter;
			}
		}
		/// <summary>
		/// Called when the report template has changed, so we can perform
		/// whatever actions are necessary.  We always refresh the list
		/// of fields and then reinstall the current field.
		/// </summary>
		public void TemplateChanged()
		{
			// The field is saved before the list is rebuilt. The Field setter does nothing when
			// the value is unchanged, so the PostPropertySet below is what makes the UI refresh.
			int savefield=Field;

			// Reset the field list to match the current report template,
			// since that affects the set of available fields.
			m_availableFields.ListCollection.Clear();
			m_availableFields.ListCollection.AddRange(((ICloneable)m_model.AvailableFields).Clone() as Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList);

			// Reinstall the old field.
			Field=savefield;
			
			// Tell the UI to refresh the entire report filter view, in
			// case the template change affected the number of fields or
			// other properties.
			PostPropertySet("",null);
		}
	}
}
