/*
 * Turns a numeric report ID into a list entry that carries a report file section and a display
 * name. The constructor stores the ID and then runs MapReportNameInfo. Every branch of its switch
 * sets ReportNameFile to "RptCenter", and many branches also fill DisplayString, either from a
 * SimplyLanguage string lookup or from a TerminologyBridge property. ToString returns
 * DisplayString, so a list that shows items through ToString shows that name. Callers such as
 * BankingReportDataModel pass only an ID, and everything else is derived inside the constructor.
 */
using Sage.Simply.Common;
using SimplyDomainUtility=Simply.Domain.Utility;
using DomainEntities=Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports
{
    /// <summary>
    /// One report entry in a list; ID and DisplayString are inherited, and this class adds the
    /// report file section and a string identifier.
    /// </summary>
    public class ReportItem : ListItemBase
    {
        #region Data Members

        /// <summary>
        /// Backing store for ReportNameFile; after construction it holds "RptCenter" for any ID,
        /// because every switch branch, default included, assigns that value.
        /// </summary>
        private string m_fileName;
        /// <summary>
        /// Backing store for ReportNameId; MapReportNameInfo does not touch it.
        /// </summary>
        private string m_strId;

        #endregion

        #region Constructors

        /// <summary>
        /// No range check is made on rptId. Every value from 221 to 447 has its own case, and
        /// anything else falls to the default branch. Example: new ReportItem(412) ends with ID
        /// 412, ReportNameFile "RptCenter" and DisplayString from GetString("RptCenter",
        /// "RPTCENTERNAME_BANKTRANS").
        /// </summary>
        public ReportItem(int rptId)
        {
            // This assignment must come before the mapping call, because MapReportNameInfo
            // switches on this.ID; in the other order the switch would not see rptId.
            this.ID = rptId;
            
            // The mapping runs only here, once per item, so a later change to ID or ReportNameFile
            // does not recompute DisplayString.
            MapReportNameInfo();            
        }

        #endregion

        #region Properties

        /// <summary>
        /// Most branches pass this value as the section argument of SimplyLanguage.GetString.
        /// Setting it after construction changes only the stored value, not the name already looked
        /// up.
        /// </summary>
        public string ReportNameFile
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }

        /// <summary>
        /// Plain stored string; the ID-to-name mapping neither reads nor writes it.
        /// </summary>
        public string ReportNameId
        {
            get { return m_strId; }
            set { m_strId = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns the mapped name, so list controls that render items with ToString show it. For
        /// IDs whose branch assigns no DisplayString, the result is whatever the base class holds.
        /// </summary>
        public override string ToString()
        {
            return this.DisplayString;
        }

        /// <summary>
        /// A single switch from ID to names, with three sources feeding DisplayString. The first is
        /// GetString with ReportNameFile as the section plus an RPTCENTERNAME key. The second is
        /// GetString with a fixed other section such as "NET_ReportType", "Trial" or "Income". The
        /// third is a property of the object TerminologyBridge.Create returns. C# rejects two case
        /// labels with the same value, so each ID maps in exactly one place, and adding a label
        /// that already exists will not compile.
        /// </summary>
        private void MapReportNameInfo()
        {
            // Each branch assigns ReportNameFile before using it as the GetString section. If the
            // two lines were swapped, the lookup would receive the field's earlier value, which on
            // a new item has not yet been set by this method.
            switch (this.ID)
            {
                //RPTCENTER.INI

                //DISPATCH
                case 223:
                    // IDs 223 and 356 read DISP_CEN and GROUP_CEN from the same section;
                    // BankingReportDataModel adds neither.
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_DISP_CEN");
                    break;
                case 356:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_GROUP_CEN");
                    break;

                //CUSTOMER
                case 252:
                    // For 252 the steps run in order: ReportNameFile becomes "RptCenter", then
                    // GetString("RptCenter", "RPTCENTERNAME_CUST") sets DisplayString; 323 below
                    // does the same with the _CUSTDET key.
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CUST");
                    break;

                case 323:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CUSTDET");
                    break;

                // No language key is used here; the name is the Shortcuts_CustomerAOverSumText
                // property of the object TerminologyBridge.Create returns, and 325 reads the
                // matching Det property.
                case 253:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = DomainEntities.TerminologyBridge.Create().Shortcuts_CustomerAOverSumText;
                    break;

                case 325:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = DomainEntities.TerminologyBridge.Create().Shortcuts_CustomerAOverDetText;
                    break;

                // IDs are not in key order (326 is CUSTSALESUM, 254 is CUSTSALE), so find an ID by
                // its case label, not by its position in the switch.
                case 326:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CUSTSALESUM");
                    break;

                case 254:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CUSTSALE");
                    break;

                // Report titles for 232 and 233 come from the ReportTitleSLJText and
                // ReportTitleRCJText properties; TerminologyBridge.Create is called again for
                // every item built with one of these IDs.
                case 232:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = DomainEntities.TerminologyBridge.Create().ReportTitleSLJText;
                    break;

                case 233:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = DomainEntities.TerminologyBridge.Create().ReportTitleRCJText;
                    break;

                // Pairs 402/403 and 398/399 each join a key with its DET variant. A switch on an
                // int jumps straight to the matching label, so moving a case within the list does
                // not change which branch runs.
                case 402:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_SALJOBCATSUM");
                    break;

                case 403:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_SALJOBCATDET");
                    break;

                case 398:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_SALESPERSONSUM_SALITM");
                    break;

                case 399:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_SALESPERSONDET_SALITM");
                    break;

                case 255:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CUSTOE");
                    break;

                case 343:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CUSTOE_DET");
                    break;

                case 368:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_INVENTSAL");
                    break;

                case 369:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_INVENTSAL_DET");
                    break;

                //VENDOR
                case 222:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_DISP_VEN");
                    break;
                // DISP and GROUP keys come in pairs offset by 133: 222/355 here, then 223/356,
                // 224/357, 225/358 and 226/359 (222 + 133 = 355).
                case 355:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_GROUP_VEN");
                    break;

                case 248:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_VEND");
                    break;

                case 322:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_VENDDET");
                    break;

                // The vendor pair 249/324 takes its names from TerminologyBridge, like the
                // customer pair 253/325 above.
                case 249:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = DomainEntities.TerminologyBridge.Create().Shortcuts_VendorAOverSumText;
                    break;

                case 324:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = DomainEntities.TerminologyBridge.Create().Shortcuts_VendorAOverDetText;
                    break;

                case 327:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_VENDPURCHSUM");
                    break;

                case 250:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_VENDPURCH");
                    break;

                // Both 230 and 231 take titles from TerminologyBridge properties
                // (ReportTitlePUJText, ReportTitlePYJText) rather than from the language lookup.
                case 230:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = DomainEntities.TerminologyBridge.Create().ReportTitlePUJText;
                    break;

                case 231:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = DomainEntities.TerminologyBridge.Create().ReportTitlePYJText;
                    break;

                case 251:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_VENDPO");
                    break;

                case 342:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_VENDPO_DET");
                    break;

                case 366:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_INVENTPUR");
                    break;

                case 367:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_INVENTPUR_DET");
                    break;

                //INVENTORY
                case 225:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_DISP_INV");
                    break;

                case 358:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_GROUP_INV");
                    break;

                // From here several branches ignore ReportNameFile as the section and read the
                // fixed "NET_ReportType" section. ReportNameFile is still set to "RptCenter", so
                // the item carries the same file value as every other ID.
                case 267:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("NET_ReportType", "REPORT_INVENT");
                    break;

                case 440:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("NET_ReportType", "REPORT_INVFIFOCOST");
                    break;

                case 354:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("NET_ReportType", "REPORT_INVENTQTY");
                    break;

                case 268:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("NET_ReportType", "REPORT_INVSTAT");
                    break;

                case 269:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("NET_ReportType", "REPORT_INVSALE_DET");
                    break;

                case 329:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("NET_ReportType", "REPORT_INVSALE_SUM");
                    break;

                case 270:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("NET_ReportType", "REPORT_INVACT_DET");
                    break;

                case 328:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("NET_ReportType", "REPORT_INVACT_SUM");
                    break;

                // 348 and 441 return to using ReportNameFile as the section, with keys
                // RPTCENTERNAME_PRICELISTS and RPTCENTERNAME_INVSNUM.
                case 348:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_PRICELISTS");
                    break;

                case 441:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_INVSNUM");
                    break;

                // The name for 235 depends on
                // VersionFactoryDomain.Instance.BOMandItemAssemblyVisible. When it is true,
                // DisplayString is ReportListBOMText; otherwise it is ReportTitleITMASSEMText. The
                // flag is read only at construction, so an item built before the flag changes
                // keeps its old name.
                case 235:
                    this.ReportNameFile = "RptCenter";
                    if (VersionFactoryDomain.Instance.BOMandItemAssemblyVisible)
                    {
                        this.DisplayString = DomainEntities.TerminologyBridge.Create().ReportListBOMText;
                    }
                    else
                    {
                        this.DisplayString = DomainEntities.TerminologyBridge.Create().ReportTitleITMASSEMText;
                    }
                    break;

                // 236 is the last inventory branch and takes its title from ReportTitleINVADJText.
                case 236:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = DomainEntities.TerminologyBridge.Create().ReportTitleINVADJText;
                    break;

                //EMPLOYEE
                case 224:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_DISP_MEN");
                    break;

                case 357:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_GROUP_MEN");
                    break;

                // Employee IDs 259/333, 375/376, 394/395 and 360/361 each pair a key with its DET
                // form; 446 stands alone.
                case 259:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CDEMPSUMM");
                    break;

                case 333:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CDEMPDET");
                    break;

                case 375:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CDDEDEXPSUM");
                    break;

                case 376:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CDDEDEXPDET");
                    break;

                case 394:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CDJOBSUMM");
                    break;

                case 395:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CDJOBDET");
                    break;

                case 360:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_REMITSUM");
                    break;

                case 361:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_REMITDET");
                    break;

                case 446:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_PIER");
                    break;

                //JOBS
                case 234:
                    // 234 is the only jobs branch that takes its name from TerminologyBridge; the
                    // other jobs IDs use RPTCENTERNAME keys.
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = DomainEntities.TerminologyBridge.Create().ReportTitlePRJText;
                    break;

                case 226:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_DISP_JEN");
                    break;

                case 359:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_GROUP_JEN");
                    break;

                case 271:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_JOBS");
                    break;

                case 330:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_JOBSDET");
                    break;

                case 272:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_JOBSALLOCATION");
                    break;

                case 331:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_JOBSALLOCATIONDET");
                    break;
                // 444 and 445 sit at the top of the labelled range; only 446 and 447 are higher.
                case 444:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_JOBSHOURSBYEMP");
                    break;

                case 445:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_JOBSHOURSBYEMP_DET");
                    break;

                case 274:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_JOBSUNALLOCATE");
                    break;

                case 273:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_JOBSBGTCOMP");
                    break;

                // The DET keys are not numbered next to their partners: 273 pairs with 422, and
                // 409 pairs with 423.
                case 422:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_JOBSBGTCOMP_DET");
                    break;

                case 409:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_JOBSBGTPRD");
                    break;

                case 423:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_JOBSBGTPRD_DET");
                    break;

                //GENERAL
                case 221:
                    // This group holds every ID that BankingReportDataModel adds: 221, 300, 228,
                    // 318, 332, 414, 245, 229, 381, 382, 407, 412, 246, 312 and 346.
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_DISP_GEN");
                    break;

                case 300:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_DISP_GEN_FLDS");
                    break;

                case 228:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = DomainEntities.TerminologyBridge.Create().ReportTitleGNJText;
                    break;

                // Trace for a banking entry: new ReportItem(318) sets ID 318, reaches this branch,
                // sets ReportNameFile to "RptCenter", then calls GetString("RptCenter",
                // "RPTCENTERNAME_ACCTREC") for DisplayString.
                case 318:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_ACCTREC");
                    break;

                case 332:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_ACCTREC_DET");
                    break;

                case 414:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_ACCTREC_SUMOUTSTAND");
                    break;

                // 245 is added under BankRecTransEnabled and uses a language key; 229, added under
                // BankRecEntriesEnabled, uses ReportTitleBRJText instead.
                case 245:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_BRD");
                    break;

                case 229:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = DomainEntities.TerminologyBridge.Create().ReportTitleBRJText;
                    break;

                // 381 and 382 are added together under DSEnabled, so they always appear side by
                // side in the banking list.
                case 381:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_DS");
                    break;

                case 382:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_DS_DET");
                    break;

                // 407 is added under DSEntriesEnabled; its title comes from ReportTitleDSLIPText.
                case 407:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = DomainEntities.TerminologyBridge.Create().ReportTitleDSLIPText;
                    break;

                case 412:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_BANKTRANS");
                    break;

                // 246 is added under ImpOnlineTransEnabled and reads RPTCENTERNAME_BSTMT from the
                // ReportNameFile section.
                case 246:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_BSTMT");
                    break;

                // 247 reads REPORT_STMTDWN from "NET_ReportType"; it has a branch here, but
                // BankingReportDataModel does not add it.
                case 247:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("NET_ReportType", "REPORT_STMTDWN");
                    break;

                // 312 and 346 are the last two entries BankingReportDataModel can add, under
                // ChqLogEnabled and DDLogEnabled.
                case 312:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CHQLOG");
                    break;

                case 346:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_ELEC_TRANSFER_LOG");
                    break;

                // Statement names use fixed sections such as "Balance", "Income", "Trial" and
                // "NET_Reports" instead of ReportNameFile; 240, for example, becomes
                // GetString("Balance", "BALSHEET").
                case 240:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("Balance", "BALSHEET");
                    break;

                case 416:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("Balance", "BALREP3");
                    break;

                case 297:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("Trial", "MPBALSHEET");
                    break;

                case 391:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("Trial", "DEPTBALSHEET");
                    break;

                case 241:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("Income", "INCOMESTMT");
                    break;

                // 417 and 439 share the "NET_Reports" section and differ only in key,
                // ISCOMP_PERIOD2 versus ISCOMP_PERIOD4.
                case 417:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("NET_Reports", "ISCOMP_PERIOD2");
                    break;

                case 439:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("NET_Reports", "ISCOMP_PERIOD4");
                    break;

                // The "Trial" section supplies names for 11 IDs here: 297, 391, 298, 392, 242,
                // 420, 299, 393, 388, 389 and 390.
                case 298:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("Trial", "MPINCOMESTMT");
                    break;

                case 392:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("Trial", "DEPTINCOMESTMT");
                    break;

                case 319:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("Income", "GMINCOMESTMT");
                    break;

                case 418:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("NET_Reports", "ISGM_COMP");
                    break;

                case 242:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("Trial", "TRIALBAL");
                    break;

                case 420:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("Trial", "COMPTRIALBAL");
                    break;

                case 299:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("Trial", "MPTRIALBAL");
                    break;

                case 393:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("Trial", "DEPTTRIALBAL");
                    break;

                // 421 is the only branch that reads the "Net_Shortcuts" section; GetString
                // receives that string exactly as written.
                case 421:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("Net_Shortcuts", "RPTCENTERNAME_TB_HIST");
                    break;

                case 289:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_SCF");
                    break;

                case 383:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_BUDGET");
                    break;

                // 227 and 244 take names from TerminologyBridge (ReportTitleALLText and
                // SC_GeneralLedgerName).
                case 227:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = DomainEntities.TerminologyBridge.Create().ReportTitleALLText;
                    break;

                case 244:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = DomainEntities.TerminologyBridge.Create().SC_GeneralLedgerName;
                    break;

                // 243 and 415 pair RPTCENTERNAME_CF with its _DET key, although the two IDs are
                // far apart in number.
                case 243:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CF");
                    break;

                case 415:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CF_DET");
                    break;

                case 290:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_REGL");
                    break;

                case 291:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_UREGL");
                    break;

                // 388, 389 and 390 form a run of three CMPSUB keys in the "Trial" section.
                case 388:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("Trial", "CMPSUB_BALSHEET");
                    break;

                case 389:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("Trial", "CMPSUB_INCOMESTMT");
                    break;

                case 390:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString("Trial", "CMPSUB_TRIALBAL");
                    break;

                case 379:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_FORECAST");
                    break;

                case 438:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_FORECAST_DET");
                    break;

                // The four analysis IDs 362–365 are consecutive, and each DET key uses the odd ID
                // of its pair.
                case 364:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_ANALYSIS_CUSTOMER");
                    break;

                case 365:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_ANALYSIS_CUSTOMER_DET");
                    break;

                case 362:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_ANALYSIS_PRODUCT");
                    break;

                case 363:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_ANALYSIS_PRODUCT_DET");
                    break;
                case 380:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CUST_SALESSYN");
                    break;
                case 447:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CUST_SALESRCPT");
                    break;
                // 257 and 344 are the last branches that set a name; everything below sets
                // ReportNameFile only.
                case 257:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CDTAX");
                    break;
                case 344:
                    this.ReportNameFile = "RptCenter";
                    this.DisplayString = SimplyDomainUtility.SimplyLanguage.Instance.GetString(this.ReportNameFile, "RPTCENTERNAME_CDTAX_DET");
                    break;

                //CUSTOMER
                case 237:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 238:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 239:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 256:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 258:
                    this.ReportNameFile = "RptCenter";
                    break;
                case 260:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 261:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 262:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 263:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 264:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 265:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 266:
                    this.ReportNameFile = "RptCenter";
                    break;


                //INVENTORY
                case 275:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 276:
                    this.ReportNameFile = "RptCenter";
                    break;
                case 277:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 278:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 279:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 280:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 281:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 282:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 283:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 284:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 285:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 286:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 287:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 288:
                    this.ReportNameFile = "RptCenter";
                    break;

                //EMPLOYEE
                case 292:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 293:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 294:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 295:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 296:
                    this.ReportNameFile = "RptCenter";
                    break;

                //GENERAL
                case 301:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 302:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 303:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 304:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 305:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 306:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 307:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 308:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 309:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 310:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 311:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 313:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 314:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 315:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 316:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 317:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 320:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 321:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 334:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 335:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 336:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 337:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 338:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 339:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 340:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 341:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 345:
                    this.ReportNameFile = "RptCenter";
                    break;

                //JOBS
                case 347:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 349:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 350:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 351:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 352:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 353:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 370:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 371:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 372:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 373:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 374:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 377:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 378:
                    this.ReportNameFile = "RptCenter";
                    break;

                // 384–387 sit between 383 (RPTCENTERNAME_BUDGET) and the named 388–390 branches.
                case 384:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 385:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 386:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 387:
                    this.ReportNameFile = "RptCenter";
                    break;

                // 396/397 and 400/401 alternate with the named pairs 398/399 and 402/403.
                case 396:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 397:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 400:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 401:
                    this.ReportNameFile = "RptCenter";
                    break;

                // Name-less IDs 404–406, 408, 410, 411 and 413 interleave with the named 407, 409,
                // 412 and 414.
                case 404:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 405:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 406:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 408:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 410:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 411:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 413:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 419:
                    this.ReportNameFile = "RptCenter";
                    break;

                // 424 through 437 run without a gap, and all of them follow the name-less pattern.
                case 424:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 425:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 426:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 427:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 428:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 429:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 430:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 431:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 432:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 433:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 434:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 435:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 436:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 437:
                    this.ReportNameFile = "RptCenter";
                    break;

                // 442 and 443 lie between the named 441 and 444, which leaves 447 as the highest
                // labelled ID.
                case 442:
                    this.ReportNameFile = "RptCenter";
                    break;

                case 443:
                    this.ReportNameFile = "RptCenter";
                    break;

                // Every value from 221 to 447 has its own label, so only IDs outside that range
                // reach here, e.g. 0, -1, 220 or 448. Such items still get ReportNameFile
                // "RptCenter", and this method leaves DisplayString unset.
                default:
                    {
                        this.ReportNameFile = "RptCenter";
                    }
                    break;
            }
        }
        #endregion
    }
}
