/*
 * Exposes tax report rows as domain entities whose properties each read or write one field of a
 * TaxReportDataDHO held in TransientDHO. The list has two loaders. Each creates a TaxReportDataDLO
 * and forwards GlobalOperation with the summary, vendor, customer, tax-code, date, tax-id, sort
 * and filter options, and LoadOtherTaxDetails also passes three show flags. Both wrap the returned
 * holders through TransformDHO into TaxReportData rows.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;


namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Class TaxReportData
	/// </summary>
	public class TaxReportData : TransientEntity
	{
		#region TaxReportData constructor
		/// <summary>
		/// Gives a new row an empty holder so its properties can be read and set.
		/// </summary>
		public TaxReportData()
			: base()
		{
			// Setup the DHO.
			TaxReportDataDHO taxReportDataDho = new TaxReportDataDHO();
			this.TransientDHO = taxReportDataDho;
		}
		/// <summary>
		/// Shares the passed holder, so setters write into that holder.
		/// </summary>
		public TaxReportData(TaxReportDataDHO dho)
			: base(dho)
		{
		}
		#endregion

		#region Properties

		public Int32 Id
		{
			get
			{
				return MyTransientDHO.lId;
			}
			set
			{
				MyTransientDHO.lId = value;
			}
		}
		public Int32 TaxAuth
		{
			get
			{
				return MyTransientDHO.lTaxAuth;
			}
			set
			{
				MyTransientDHO.lTaxAuth = value;
			}
		}
		public String Comment
		{
			get
			{
				return MyTransientDHO.sComment;
			}
			set
			{
				MyTransientDHO.sComment = value;
			}
		}
		public Int32 RecId
		{
			get
			{
				return MyTransientDHO.lRecId;
			}
			set
			{
				MyTransientDHO.lRecId = value;
			}
		}
		
		public Int16 Module  //SourceCode
		{
			get
			{
				return MyTransientDHO.nModule;
			}
			set
			{
				MyTransientDHO.nModule = value;
			}
		}
		public String Source  // Invoice Num
		{
			get
			{
				return MyTransientDHO.sSource;
			}
			set
			{
				MyTransientDHO.sSource = value;
			}
		}
		/// <summary>
		/// Mod Date
		/// </summary>
		public DateTime? Date
		{
			get
			{
				return MyTransientDHO.dtDate;
			}
			set
			{
				MyTransientDHO.dtDate = value;
			}
		}
		/// <summary>
		/// TaxableAmtExclTax, Taxes, TaxableAmtIncTax, TaxesOther and TotalAmtIncTax are stored
		/// values. The entity does not check that they add up.
		/// </summary>
		public Double TaxableAmtExclTax  //SumOfTaxable
		{
			get
			{
				return MyTransientDHO.taxableAmtExclTax;
			}
			set
			{
				MyTransientDHO.taxableAmtExclTax =  value;
			}
		}
		public Double Taxes  //SumOfTax
		{
			get
			{
				return MyTransientDHO.taxes; 
			}
			set
			{
				MyTransientDHO.taxes = value;   
			}
		}
		public Double TaxableAmtIncTax  //SumOfIncludingTax
		{
			get
			{
				return MyTransientDHO.taxableAmtIncTax;   
			}
			set
			{
				MyTransientDHO.taxableAmtIncTax = value;   
			}
		}
		public Double TaxesOther  //SumOfTaxOther
		{
			get
			{
				return MyTransientDHO.taxesOther;
			}
			set
			{
				MyTransientDHO.taxesOther = value;   
			}
		}
		public Double TotalAmtIncTax  //SumOfTotal
		{
			get
			{
				return MyTransientDHO.totalAmtIncTax;   
			}
			set
			{
				MyTransientDHO.totalAmtIncTax = value;   
			}
		}
		/// <summary>
		/// Returned as stored; no tax is computed from it in this class.
		/// </summary>
		public Double Rate
		{
			get
			{
				return MyTransientDHO.dRate;
			}
			set
			{
				MyTransientDHO.dRate = value;
			}
		}
		public Int32 JourId
		{
			get
			{
				return MyTransientDHO.lJourId;
			}
			set
			{
				MyTransientDHO.lJourId = value;
			}
		}
		public Int32 Version
		{
			get
			{
				return MyTransientDHO.lVersion;
			}
			set
			{
				MyTransientDHO.lVersion = value;
			}
		}
		public Int16 Report
		{
			get
			{
				return MyTransientDHO.nReport;
			}
			set
			{
				MyTransientDHO.nReport = value;
			}
		}
		public Int16 Status
		{
			get
			{
				return MyTransientDHO.nStatus;
			}
			set
			{
				MyTransientDHO.nStatus = value;
			}
		}
		public Int32 TaxCode
		{
			get
			{
				return MyTransientDHO.lTaxCode;
			}
			set
			{
				MyTransientDHO.lTaxCode = value;
			}
		}
		public Int32 TaxRev
		{
			get
			{
				return MyTransientDHO.lTaxRev;
			}
			set
			{
				MyTransientDHO.lTaxRev = value;
			}
		}
   		/// <summary>
   		/// Direct pass-through of the holder's bRefundable flag.
   		/// </summary>
   		public Boolean Refundable
		{
			get
			{
				return MyTransientDHO.bRefundable;
			}
			set
			{
				MyTransientDHO.bRefundable = value;
			}
		}
   		#endregion

		#region Custom Methods

		/// <summary>
		/// Casts TransientDHO on every access. The holder must be a TaxReportDataDHO, otherwise the
		/// cast throws InvalidCastException.
		/// </summary>
		public TaxReportDataDHO MyTransientDHO
		{
			get
			{
				return (TaxReportDataDHO)this.TransientDHO;
			}
		}

		#endregion
	}


	/// <summary>
	/// Class TaxReportDataList
	/// </summary>
	public class TaxReportDataList : TransientEntityList<TaxReportData>
	{
		/// <summary>
		/// Load Taxable Tax Details. This replaces the old RepSales report's TaxQuery
		/// </summary>
		public void LoadTaxableTaxDetails(bool summary, bool loadVen, bool loadCen, bool byTaxCode, DateTime? startDate, DateTime? endDate, IBasicList taxIdList, IBasicList sortCriteria, IBasicList filterCriteria)
		{
			// All nine options go unchanged to the DLO over the shared GlobalOperation. This
			// method does no filtering of its own.
			TaxReportDataDLO taxReportDataDLO = new TaxReportDataDLO();
			base.TransformDHOList(taxReportDataDLO.LoadTaxableTaxDetails(ConnectionManager.Instance.GlobalOperation, summary, loadVen, loadCen, byTaxCode, startDate, endDate, taxIdList, sortCriteria, filterCriteria));
		}

		/// <summary>
		/// Load Other Tax Details. This replaces the old RepSales report's TaxableQuery
		/// </summary>
		public void LoadOtherTaxDetails(bool summary, bool loadVen, bool loadCen, bool byTaxCode, bool showTaxable, bool showNonTaxable, bool showExempt, DateTime? startDate, DateTime? endDate, IBasicList taxIdList, IBasicList sortCriteria, IBasicList filterCriteria)
		{
			// Compared with LoadTaxableTaxDetails, this also forwards showTaxable, showNonTaxable
			// and showExempt, so the DLO decides which of those groups come back.
			TaxReportDataDLO taxReportDataDLO = new TaxReportDataDLO();
			base.TransformDHOList(taxReportDataDLO.LoadOtherTaxDetails(ConnectionManager.Instance.GlobalOperation, summary, loadVen, loadCen, byTaxCode, showTaxable, showNonTaxable, showExempt, startDate, endDate, taxIdList, sortCriteria, filterCriteria));
		}

		/// <summary>
		/// Called for each loaded holder; a holder of another type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		protected override TaxReportData TransformDHO(TransientDHO dho)
		{
			TaxReportDataDHO taxReportDataDho = (TaxReportDataDHO)dho;
			return new TaxReportData(taxReportDataDho);
		}
	}
}
