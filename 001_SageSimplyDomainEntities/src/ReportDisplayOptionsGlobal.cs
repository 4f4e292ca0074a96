using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using SimplyDLO = Sage.Simply.DataAccess.SimplyDLO;
using SimplyDHO = Sage.Simply.DataAccess.SimplyDHO;
using SimplyEntity = Sage.Simply.Domain.Entities.SimplyEntity;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{	
	/// <summary>
	/// Exposes the print settings of the preprinted POSTD form for the logged-in user, stored as
	/// tokens of one UserForm's comma-separated FormOpt text.
	/// </summary>
	public class ReportDisplayOptionsGlobal : ReportDisplayOptions
	{

		#region Constructors

		/// <summary>
		/// Required to define a constructor that creates a
		/// new object& instantiates the parent member.
		/// </summary>
		public ReportDisplayOptionsGlobal(int compId, int reportOptionsID, int reportID)
			: base(compId, reportOptionsID, reportID)
		{
		}


		#endregion Methods

		/// <summary>
		/// Gets or sets the Printer value based on the key vars
		/// </summary>
		public string PrinterName
		{
			get
			{
				// Looked up again on every access, so a row added through a setter is seen by the
				// next get.
				UserForm userForm = GetGlobalReportFormOption();

				if (userForm != null)
					return Convert.ToString(userForm.GetFormOptionToken(0));

				// With no stored row for this user, an empty printer name is reported instead of
				// null.
				return "";
			}
			set
			{
				UserForm userForm = GetGlobalReportFormOption();

				// The first write creates the row and adds it to the shared list, so reads before
				// any write never add one.
				if (userForm == null)
					userForm = GetNewGlobalReportFormOption();

				// Token 0 holds the printer name; a comma inside the name would split into extra
				// tokens and shift the margins.
				userForm.SetFormOptionToken(value.ToString(), 0);

			}
		}

		/// <summary>
		/// Gets or sets the TopMargin based on the key vars
		/// </summary>
		public override int TopMargin
		{
			get
			{
				UserForm userForm = GetGlobalReportFormOption();

				if (userForm != null)
					return Convert.ToInt32(userForm.GetFormOptionToken(4));

				// With no stored row, the margin defaults to 0.
				return 0;
			}
			set
			{
				UserForm userForm = GetGlobalReportFormOption();

				if (userForm == null)
					userForm = GetNewGlobalReportFormOption();

				userForm.SetFormOptionToken(value.ToString(), 4);

			}
		}
		/// <summary>
		/// Gets or sets the LeftMargin based on the key vars
		/// </summary>
		public override int LeftMargin
		{
			get
			{
				UserForm userForm = GetGlobalReportFormOption();

				if (userForm != null)
					return Convert.ToInt32(userForm.GetFormOptionToken(5));

				return 0;
			}
			set
			{
				UserForm userForm = GetGlobalReportFormOption();

				if (userForm == null)
					userForm = GetNewGlobalReportFormOption();

				userForm.SetFormOptionToken(value.ToString(), 5);

			}
		}



		private UserForm GetGlobalReportFormOption()
		{
			// Always the first POSTD preprinted row of the current user's list; the ActIntId of
			// the row is not matched.
			return Sage.Simply.Domain.Entities.ReportFormOptions.Instance.GetOnePrintOption(RptFormID.POSTD, PrintOptionType.PRINTOPT_PREPRINTED);
		}

		private UserForm GetNewGlobalReportFormOption()
		{
			return Sage.Simply.Domain.Entities.ReportFormOptions.Instance.GetNewPrintOption(RptFormID.POSTD, PrintOptionType.PRINTOPT_PREPRINTED);
		}

		#region Methods

		/// <summary>
		/// Craetes a deep clone of this Setting.
		/// </summary>
		/// <returns>A deep clone of this Setting</returns>
		/// <made_for_version>16.0</made_for_version>
		public override object Clone()
		{
			// Cloning is treated as a broken rule: the assertion fires and callers get null.
			Sage.Simply.Common.SimplyAssert.IsTrue(false, "We should never clone this class");
			return null;
		}
		#endregion Clone (C#)

	} //class
} //namespace
