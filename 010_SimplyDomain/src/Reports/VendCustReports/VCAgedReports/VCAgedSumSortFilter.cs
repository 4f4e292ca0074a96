namespace Simply.Domain.Reports.VendCustReports.VCAgedReports
{
    using Sage.Simply.Common.Interfaces;
    using Sage.Simply.Domain.Entities;
    using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
    using Simply.Domain.Utility;
    using Simply.Framework.Domain.Reports;

    /// <summary>
    /// There's not much here, but it makes that split btw Domain and GUI nice.
    /// </summary>
	public partial class VCAgedSumSortFilter : ReportSortFilter
	{
		#region Private Members
		
        /// <summary>
        /// Used only for age bucket labels in InitDefault, and it must be non-null before that
        /// runs.
        /// </summary>
        private VCAgedOverdueReportDiff m_VCDiff;

		#endregion

		#region Constructors
		
        /// <summary>
        /// Initializes a new instance of the <see cref="VCAgedSumSortFilter"/> class.
        /// </summary>
        /// <param name="VCDiff">The VC diff.</param>
        public VCAgedSumSortFilter(VCAgedOverdueReportDiff VCDiff) : base()
		{
            this.m_VCDiff = VCDiff;
		}
		
		#endregion
		
		#region Overrides

		/// <summary>
		/// Registers each filterable field with its matching summary column ID, so filters on age
		/// buckets line up with the columns the builder creates.
		/// </summary>
		public override SortCriteria InitDefault()
		{
            // Add default filter fields
            this.AddField((short)Sort.NAME, "RPTOPTN_VENCENAGE_NAME",
                "SBL_RPTFLTR_VCAGE_NAME", new ReportFilterStringType(),
                VCAgedSumColumns.Name);
            // The balance owing filter maps to the Total column.
            this.AddField((short)Sort.BALOWE, "RPTOPTN_VENCENAGE_BALOWE",
                "SBL_RPTFLTR_VCAGE_BALOWE", new ReportFilterNumericType(),
                VCAgedSumColumns.Total);
            this.AddField((short)Sort.CURRENT, "RPTOPTN_VENCENAGE_CURRENT",
                "SBL_RPTFLTR_VCAGE_CURRENT", new ReportFilterNumericType(),
                VCAgedSumColumns.Current);

            // 30 days
            string str = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_VENCENAGE_PERIOD1");
            // The bucket starts one past the previous boundary, so periods 30, 60 and 90 give 31
            // and 60 here, matching the Age1 column title.
            str = string.Format(str, this.m_VCDiff.AgePeriod1 + 1, this.m_VCDiff.AgePeriod2);
            // The filter text is a SQL string key, because filtering on these fields runs in the
            // database query.
            ISimplyString txt = new SimplySQLString("sbl_filter", "SBL_RPTFLTR_VCAGE_PERIOD1");
            this.AddField(
                (short)Sort.AGE1,
                str,
                txt,
                new ReportFilterNumericType(),
                VCAgedSumColumns.Age1);

            // 60 days
            str = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_VENCENAGE_PERIOD2");
            // With periods 30, 60 and 90 this gives 61 and 90, matching the Age2 column.
            str = string.Format(str, this.m_VCDiff.AgePeriod2 + 1, this.m_VCDiff.AgePeriod3);
            txt = new SimplySQLString("sbl_filter", "SBL_RPTFLTR_VCAGE_PERIOD2");
            this.AddField(
                (short)Sort.AGE2,
                str,
                txt,
                new ReportFilterNumericType(),
                VCAgedSumColumns.Age2);

            // 90 days
            str = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_VENCENAGE_PERIOD3");
            // The open-ended last bucket needs only its lower bound, e.g. 91.
            str = string.Format(str, this.m_VCDiff.AgePeriod3 + 1);
            txt = new SimplySQLString("sbl_filter", "SBL_RPTFLTR_VCAGE_PERIOD3");
            this.AddField(
                (short)Sort.AGE3,
                str,
                txt,
                new ReportFilterNumericType(),
                VCAgedSumColumns.Age3);


            // Sort does not matter here as report will use Datasort.
			return new SortCriteria(
					(short)Sort.DEFAULT, 
					"sbl_filter", 
					"SBL_RPTSORTDEF_VCAGE",
					false, // sort does not matter
					0);
		}

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            // The copy keeps the same diff reference so it compares equal to its source.
            VCAgedSumSortFilter newSortFilter = new VCAgedSumSortFilter(this.m_VCDiff);
			this.CopyTo(newSortFilter);
			return newSortFilter;
        }

        /// <summary>
        /// Determines whether the specified 
        /// <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="o">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        public override bool Equals(object o)
        {
            // As in the columns class, the diff is compared by reference, and the hash code comes
            // from the base alone.
            if (o == null)
                return false;
            
            //must be of same base type
            if (this.GetType() != o.GetType())
                return false;
            
            //we know it is now at least an object of this type
            VCAgedSumSortFilter sortFilter = (VCAgedSumSortFilter) o;
            
            //now check base equality
            if (!base.Equals(o))
                return false;

            // now check our diff
            if (this.m_VCDiff != sortFilter.m_VCDiff) 
                return false;

            return true;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// <see cref="M:System.Object.GetHashCode"/> is suitable for use in hashing 
        /// algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode() { return base.GetHashCode(); }
		
		#endregion
	}
}
