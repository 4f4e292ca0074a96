/*
 * Cloneable report options holding a start and an end SimplyDate for the UI, plus methods
 * returning the candidate start and end dates as lists of nullable DateTime values.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Support;

using Simply.Domain.Utility;

namespace Simply.Framework.Domain.Reports
{
	public interface IStartEndDateOptions : ICloneable
	{
		SimplyDate StartDateUI 
		{ 
			get; 
			set;
		}
		SimplyDate EndDateUI 
		{ 
			get; 
			set;
		}
		BasicList<DateTime?> GetStartDatesList();
		BasicList<DateTime?> GetEndDatesList();
	}
}
