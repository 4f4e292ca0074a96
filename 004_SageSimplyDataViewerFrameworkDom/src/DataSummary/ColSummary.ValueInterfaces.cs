/*
 * Interfaces for reading one row object: ISummaryValue yields a number plus an ID for summing, and
 * ICountValue yields a comparable value.
 */
using System;

using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Sage.Simply.DataViewerFramework.Domain.DataSummary
{
    public interface ISummaryValue
    {
        double GetValue(object data);
        int ID { get; }
    }


    public interface ICountValue
    {

        IComparable GetCompareValue(object obj);
    }

}
