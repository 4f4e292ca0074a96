/*
 * Builds the row layout of the account reconciliation detail report by overriding three hooks the
 * base viewer calls: CreateDetailRowInfo for each record, AddGroupHeaderRowInfo when a group opens
 * and AddSummaryRowInfo when a group closes. Each hook first lets the base add its rows, then
 * edits the tail of GeneratedRowInfos in place, removing automatic total rows, swapping in balance
 * rows, and setting underlines and total formulas. SectionStart is shared between the hooks: a
 * section header sets it, and the later totals use it as the first row of their formula range.
 * This works only if a section's header is built before its summaries.
 */
using System;
using System.Collections.Generic;

using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
	#region Version 16.0
	public class AcctRecDetailReportViewer :  AcctRecReportViewerBase
	{
		public AcctRecDetailReportViewer(Sage.Simply.DataViewerFramework.Data.RawData rawData,
			Sage.Simply.DataViewerFramework.Domain.DataViewers.DataViewerDescriptor descriptor, AcctRecOptionsModel options)
			: base(rawData, descriptor, options)
		{
		}

		/// <summary>
		/// Builds a group balance row that takes the export id start and indent of the row it
		/// replaces, so it lines up in export and on screen; GroupExportIdStart is set to the
		/// grouping index.
		/// </summary>
		protected DtlRptGroupBalanceRowInfo CreateDtlRptGroupBalanceRowInfo(Sage.Simply.DataViewerFramework.Domain.DataViewers.TableRowInfo prevrowInfo, int origRowIdx, int grpIdx, short colIdx,
			Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportViewer viewer, double balance, bool oldGL) 
		{
			DtlRptGroupBalanceRowInfo groupBalanceRowInfo = new DtlRptGroupBalanceRowInfo(origRowIdx, grpIdx, colIdx, viewer, balance, oldGL);
			groupBalanceRowInfo.ExportIdStart = prevrowInfo.ExportIdStart;
			groupBalanceRowInfo.GroupExportIdStart = grpIdx;
			groupBalanceRowInfo.Indent = prevrowInfo.Indent;
			return groupBalanceRowInfo;
		}

		protected override Sage.Simply.DataViewerFramework.Domain.DataViewers.TableRowInfo CreateDetailRowInfo(int rawDataIdx)
		{
			Sage.Simply.DataViewerFramework.Domain.DataViewers.TableRowInfo rowInfo = base.CreateDetailRowInfo(rawDataIdx);

			// Every raw data item must be an AcctRecDetailReportRecord; the as-cast gives null for
			// any other type.
			AcctRecDetailReportRecord rec = RawData.GetData(rawDataIdx) as AcctRecDetailReportRecord;
			// Deposit rows keep the Amount column with a single underline; all other detail rows
			// drop the Amount column.
			if (rec.EntryType == (int)BR_EntryType.DEPOSIT)
			{
				List<int> cols = new List<int>();
				cols.Add((short)Columns.Amount);
				rowInfo.ColsToUnderline = cols;
				rowInfo.SingleUnderline = true;
			}
			else
			{
				rowInfo.ColumnsToInclude.Remove((int)Columns.Amount);
			}
			// BlankZeroCol is dropped from every detail row whatever its entry type, so it appears
			// only on grouped rows.
			rowInfo.ColumnsToInclude.Remove((int)Columns.BlankZeroCol);
			
			return rowInfo;
		}

		protected override void AddGroupHeaderRowInfo(int rawDataIdx, int groupIdx)
		{
			// The base call must run first, because each branch below removes or replaces rows
			// that the base has just appended.
			base.AddGroupHeaderRowInfo(rawDataIdx, groupIdx);

			Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportGrouping group = Descriptor.Groupings[groupIdx] as Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportGrouping;
			AcctRecDetailReportRecord rec = RawData.GetData(rawDataIdx) as AcctRecDetailReportRecord;

			if (group.Property == "SortedBrId")
			{
				// The bank reconciliation grouping gets a heading built from the record's
				// statement period, posting date, comment and posted flag.
				AddBankRecHeading(rec.StatStart, rec.StatEnd, rec.DatePosted, rec.BrSummComment, rec.Posted);
			}
			else if (group.Property == "SectionType")
			{
				//Section Type.
				//We need to change some stuff of the added BalFwd row here
				if (GeneratedRowInfos.Count > 0)
				{
					//Remove Balance forward row if Amounts are also inline here
					Sage.Simply.DataViewerFramework.Domain.DataViewers.GroupTableRowInfo totalRowInfo = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as Sage.Simply.DataViewerFramework.Domain.DataViewers.GroupTableRowInfo;
					// The last row the base appended for a section is replaced by a balance row
					// carrying BalFwd; the old-GL flag is set only for Y2K_OLD_GL sections.
					DtlRptGroupBalanceRowInfo grpRow = CreateDtlRptGroupBalanceRowInfo(totalRowInfo, rawDataIdx, groupIdx,
						(short)groupIdx, this, rec.BalFwd.Amount, rec.SectionType == (int)BR_SectionType.Y2K_OLD_GL);
					// One row is removed and one added at the same position, so this index is
					// where the balance row ends up; the section's total formula starts there.
					SectionStart = GeneratedRowInfos.Count - 1;
					GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
					AddGeneratedRowInfo(grpRow);

					//But not for Old GL which has no blank entries except balance fwd so we better add it back in.
					//This way its properties like formula are left intact.
					if (rec.SectionType != (int)BR_SectionType.Y2K_OLD_GL)
					{
						// For sections other than old GL, the original row is put back after the
						// balance row so its formula and other settings stay unchanged.
						AddGeneratedRowInfo(totalRowInfo);
					}
				}
			}
			else if (group.Property == "EntryType")
			{
				// In entry-type headers, checkbook payments, adjustments and header-only deposits
				// lose the total row the base appended.
				if ((rec.EntryType == (int)BR_EntryType.CHKBK_PMT
					|| rec.EntryType == (int)BR_EntryType.ADJMENT
					|| (rec.EntryType == (int)BR_EntryType.DEPOSIT && rec.IsGroupHeaderOnly))
					&& GeneratedRowInfos.Count > 0)
				{
					// Remove extra Total Row added automatically
					GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
				}
			}
			else if (group.Property == "AmtType")
			{
				// Remove extra row added automatically (only 1 of the two below will be true)
				// Remove extra Total Row added automatically
				// Additionally, remove another totals row because we are flat and it adds both
				// a total by entry type and a subtotal below it (but we're not using the subs here)
				if ((rec.EntryType == (int)BR_EntryType.DEPOSIT || rec.EntryType == (int)BR_EntryType.ADJMENT || rec.IsGroupHeaderOnly)
					&& GeneratedRowInfos.Count > 0)
				{
					// For EXPENSE a second row is removed as well; for example, with 10 generated
					// rows, income leaves 9 and expense leaves 8.
					GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
					if (rec.AmtType == (int)BR_AmtType.EXPENSE)
					{
						GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
					}
				}
			}
		}

		protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
		{
			base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);

			// Only real groupings, with an index of 0 or more, are adjusted here.
			if (groupIdx >= 0)
			{
				Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportGrouping group = TabularDescriptor.Groupings[groupIdx] as Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportGrouping;
				// The group's last record decides the case; for example, a group starting at item
				// 5 with a count of 3 is judged by item 7.
				AcctRecDetailReportRecord rec = RawData.GetData(startDataId + count - 1) as AcctRecDetailReportRecord;

				if (group.Property == "AmtType")
				{
					// Remove extra row added automatically
					if ((rec.EntryType == (int)BR_EntryType.DEPOSIT || rec.EntryType == (int)BR_EntryType.ADJMENT || rec.SectionType == (int)BR_SectionType.Y2K_OLD_GL)
						&& GeneratedRowInfos.Count > 0)
					{
						GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
					}
				}
				else if (group.Property == "EntryType")
				{
					// Remove extra Total Row added automatically
					if (rec.EntryType == (int)BR_EntryType.DEPOSIT && rec.IsGroupHeaderOnly == false
						|| rec.SectionType == (int)BR_SectionType.Y2K_OLD_GL)
					{
						if (GeneratedRowInfos.Count > 0)
						{
							GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
						}
					}
					else if (rec.EntryType == (int)BR_EntryType.ADJMENT && rec.AcctType == (int)Account_Type.LIABILITY)
					{
						if (GeneratedRowInfos.Count > 0)
						{
							// For liability adjustments, the row before the last is removed, and
							// the last row is then replaced by a balance row carrying RunningBal.
							GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 2);

							DtlRptGroupBalanceRowInfo grpRow = CreateDtlRptGroupBalanceRowInfo(GeneratedRowInfos[GeneratedRowInfos.Count - 1] as Sage.Simply.DataViewerFramework.Domain.DataViewers.TotalTableRowInfo, startDataId + count - 1, groupIdx,
								(short)groupIdx, this, rec.RunningBal.Amount, false);
							// The formula is built before the next removal, so Count - 2 still
							// points at the row before the current total; for example, with 12
							// rows it sums from SectionStart to row 10, and the balance row then
							// takes row 11, which becomes the new SectionStart.
							grpRow.FormulaLookup = CreateFormulaForTotalColumn(SectionStart, GeneratedRowInfos.Count - 2, (int)Columns.Amount);
							GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
							AddGeneratedRowInfo(grpRow);
							SectionStart = GeneratedRowInfos.Count - 1;
						}
					}
					else if (rec.EntryType == (int)BR_EntryType.CHKBK_PMT && rec.AcctType == (int)Account_Type.LIABILITY)
					{
						if (GeneratedRowInfos.Count > 0)
						{
							// For liability checkbook payments, the last total row gets a single
							// underline under Amount.
							Sage.Simply.DataViewerFramework.Domain.DataViewers.TotalTableRowInfo rowInfo = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as Sage.Simply.DataViewerFramework.Domain.DataViewers.TotalTableRowInfo;
							rowInfo.ColsToUnderline.Add((int)Columns.Amount);
							rowInfo.SingleUnderline = true;
						}
					}
				}
				else if (group.Property == "SectionType")
				{
					// Counts as posted after the statement end only when the report runs by
					// reconciliation date.
					bool postedAfterEndDate = Opts.ReportByReconDate && rec.Posted &&
						rec.DatePosted > rec.StatEnd;

					// Covers the outstanding-after-statement section, unposted-late
					// outstanding-before sections on asset accounts, and unposted-late recorded
					// sections on liability accounts.
					bool freeStandingDeposit = rec.SectionType == (int)BR_SectionType.OSTD_AFTER_END_OF_STMT ||
						(rec.SectionType == (int)BR_SectionType.OSTD_BEFORE_END_OF_STMT && rec.AcctType ==
						(int)Account_Type.ASSET && postedAfterEndDate == false) ||
						(rec.SectionType == (int)BR_SectionType.RECORDED && rec.AcctType == (int)Account_Type.LIABILITY
						&& postedAfterEndDate == false);

					// Records with a Version below 11000 always take the grouped path, whatever
					// their section.
					bool groupByEntryType = rec.Version < 11000 ||
						freeStandingDeposit;

					// Old GL sections lose their total row, and they get no formula below.
					if (rec.SectionType == (int)BR_SectionType.Y2K_OLD_GL)
					{
						if (GeneratedRowInfos.Count > 0)
						{
							GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
						}
					}
					else if (groupByEntryType)
					{
						if (GeneratedRowInfos.Count > 0)
						{
							Sage.Simply.DataViewerFramework.Domain.DataViewers.TotalTableRowInfo rowInfo = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as Sage.Simply.DataViewerFramework.Domain.DataViewers.TotalTableRowInfo;
							rowInfo.ColsToUnderline.Add((int)Columns.Amount);
							// The section total gets a double underline under Amount.
							rowInfo.DoubleUnderline = true;
						}
					}
					// But we do want a formula for everyone
					if (rec.SectionType != (int)BR_SectionType.Y2K_OLD_GL && GeneratedRowInfos.Count > 0)
					{
						Sage.Simply.DataViewerFramework.Domain.DataViewers.TotalTableRowInfo rowInfo =
							GeneratedRowInfos[GeneratedRowInfos.Count - 1] as Sage.Simply.DataViewerFramework.Domain.DataViewers.TotalTableRowInfo;
						// Every other section total sums the Amount column from SectionStart to
						// the row just before the total.
						rowInfo.FormulaLookup = CreateFormulaForTotalColumn(SectionStart, GeneratedRowInfos.Count - 2, (int)Columns.Amount);
					}
				}
			}
		}
	}
	#endregion
}
