namespace Sage.Simply.DataAccess 
{
    #region Usings

    using System;
    using System.Diagnostics;
    using Sage.Simply.DataTypes;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    #endregion

    /// <summary>
    /// Data Holder object data member of Data Access layer (DAL)
    /// </summary>
    [Serializable()]
    public class UserPreferenceDHO : CompanySettingDHO 
    {
        #region Declarations
        #region Private
        private bool        m_accOptCEN;
        private bool        m_accOptGEN;
        private bool        m_accOptINV;
        private bool        m_accOptJEN;
        private bool        m_accOptMEN;
        private bool        m_accOptTAX;
        private bool        m_accOptTRD;
        private bool        m_accOptVEN;
        private bool        m_acctTerms;
        private bool        m_actType;
        private bool        m_alwysSave;
        private bool        m_aPYJLUD;
        /// <summary>
        /// The sort-type shorts for the journal lists pair with the descending flags next to them,
        /// for example APYJLUS with APYJLUD. Both halves of a pair are needed to restore one list's
        /// ordering.
        /// </summary>
        private short       m_aPYJLUS;
        private bool        m_autoRfLst;
        private bool        m_bldFromIA;
        private bool        m_brkByAct;
        /// <summary>
        /// The six shortcut ids are stored and compared as separate fields, not as an array, so the
        /// slot number is fixed by the property name.
        /// </summary>
        private short       m_shCtId1;
        private short       m_shCtId2;
        private short       m_shCtId3;
        private short       m_shCtId4;
        private short       m_shCtId5;
        private short       m_shCtId6;
        private bool        m_cBLUD;
        private short       m_cBLUS;
        private short       m_chqBkgrd;
        private short       m_compBack;
        private bool        m_dblClkHW;
        private bool        m_dSlip;
        private bool        m_enterDep;
        private bool        m_enterPrep;
        private bool        m_gJLUD;
        private short       m_gJLUS;
        private short       m_gridUnit;
        private bool        m_hideCEN;
        private bool        m_hideGEN;
        private bool        m_hideINV;
        private bool        m_hideJEN;
        private bool        m_hideMEN;
        private bool        m_hideMYBUS;
        private bool        m_hideTIM;
        private bool        m_hideVEN;
        private short       m_homeBkgrd;
        private short       m_hWBkType;
        private short       m_hWTheme;
        private bool        m_invAdj;
        private short       m_jourAppr;
        private short       m_lastGSTCd;
        /// <summary>
        /// Both tax-code strings start empty rather than null. The setters accept null, though, so
        /// callers cannot assume a non-null value after assignment.
        /// </summary>
        private string      m_lastQSTCd = string.Empty;
        private string      m_lastTaxCd = string.Empty;
        private short       m_ledgAppr;
        private short       m_lwinBkgrd;
        private bool        m_menAuto;
        private bool        m_myRptName;
        private bool        m_noIconCEN;
        private bool        m_noIconGEN;
        private bool        m_noIconINV;
        private bool        m_noIconJEN;
        private bool        m_noIconMEN;
        private bool        m_noIconVEN;
        private bool        m_noTrigAdv;
        private short       m_pInvBkgrd;
        private short       m_pOrdBkgrd;
        private short       m_pQteBkgrd;
        private bool        m_pRLLUD;
        private short       m_pRLLUS;
        private bool        m_pUJLUD;
        private short       m_pUJLUS;
        private bool        m_pUJPOQD;
        /// <summary>
        /// The F and S shorts hold the filter and sort type for the purchase orders and quotes
        /// list, and the D flag holds its direction. The same layout is repeated for the sales
        /// orders and quotes list.
        /// </summary>
        private short       m_pUJPOQF;
        private short       m_pUJPOQS;
        private bool        m_pYJLUD;
        private short       m_pYJLUS;
        private bool        m_rCDscnd;
        private short       m_rcptBkgrd;
        /// <summary>
        /// Until it is set, this holds the RC_SORT_METHOD member whose value is zero.
        /// </summary>
        private RC_SORT_METHOD    m_rCSrtBy;
        private bool        m_rJLUD;
        private short       m_rJLUS;
        private bool        m_rMTLUD;
        private short       m_rMTLUS;
        private bool        m_servType;
        private bool        m_showAct;
        private bool        m_showBus;
        private bool        m_showCoNm;
        private bool        m_showGrid;
        private bool        m_showInv;
        private bool        m_showServ;
        private bool        m_showSug;
        private bool        m_showTodo;
        private bool        m_shwFltPrt;
        private bool        m_shwInvLst;
        private bool        m_shwLstB;
        private bool        m_shwPrntOn;
        private bool        m_shwSrtPrt;
        private bool        m_shwSTotIn;
        private short       m_sInvBkgrd;
        private bool        m_sJLUD;
        private short       m_sJLUS;
        private bool        m_sJSOQD;
        private short       m_sJSOQF;
        private short       m_sJSOQS;
        private bool        m_skipSch;
        private bool        m_skpSchCen;
        private bool        m_skpSchEmp;
        private bool        m_skpSchInv;
        private bool        m_skpSchPrj;
        private bool        m_skpSchVen;
        private bool        m_snapGrid;
        private short       m_sOrdBkgrd;
        private short       m_sQteBkgrd;
        private bool        m_taskAtStr;
        private bool        m_taskAtUdt;
        private bool        m_todoAtUDt;
        private bool        m_todoMemo;
        private bool        m_todoPDue;
        private bool        m_todoPOrd;
        private bool        m_todoRand;
        private bool        m_todoRecu;
        private bool        m_todoSDue;
        private bool        m_todoSJ;
        private bool        m_todoSOrd;
        private bool        m_tranToAll;
        private short       m_tSActSort;
        private short       m_tSlpBkgrd;
        private bool        m_tSLUD;
        private short       m_tSLUS;
        /// <summary>
        /// UserId is the only value used to build the Key of this object.
        /// </summary>
        private int         m_userId;
        private short       m_xLLang;
        #endregion
        #endregion
        #region Constructor/Destructor
        /// <summary>
        /// UserPreferenceDHO Constructor
        /// </summary>
        public UserPreferenceDHO()
        {
        }

        /// <summary>
        /// UserPreferenceDHO Constructor
        /// </summary>
        public UserPreferenceDHO(int userId)
        {
            this.m_userId = userId;
        }
        #endregion
        #region Attributes     
        /// <summary>
        /// CEN Account Option (T/F)
        /// </summary>
        public bool AccOptCEN
        {
            // Getters and setters are marked to step through, so the debugger does not stop inside
            // these plain field accessors.
            [DebuggerStepThrough()]
            get
            {
                return this.m_accOptCEN;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_accOptCEN = value;
            }
        }


        /// <summary>
        /// GEN Account Option (T/F)
        /// </summary>
        public bool AccOptGEN
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_accOptGEN;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_accOptGEN = value;
            }
        }


        /// <summary>
        /// INV Account Option (T/F)
        /// </summary>
        public bool AccOptINV
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_accOptINV;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_accOptINV = value;
            }
        }


        /// <summary>
        /// JEN Account Option(T/F)
        /// </summary>
        public bool AccOptJEN
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_accOptJEN;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_accOptJEN = value;
            }
        }


        /// <summary>
        /// MEN Account Option (T/F)
        /// </summary>
        public bool AccOptMEN
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_accOptMEN;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_accOptMEN = value;
            }
        }


        /// <summary>
        /// TAX Account Option (T/F)
        /// </summary>
        public bool AccOptTAX
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_accOptTAX;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_accOptTAX = value;
            }
        }


        /// <summary>
        /// TRD Account Option (T/F)
        /// </summary>
        public bool AccOptTRD
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_accOptTRD;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_accOptTRD = value;
            }
        }


        /// <summary>
        /// VEN Account Option (T/F)
        /// </summary>
        public bool AccOptVEN
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_accOptVEN;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_accOptVEN = value;
            }
        }


        /// <summary>
        /// Record option filled with Items account tems from vendors (T/F)
        /// </summary>
        public bool AcctTerms
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_acctTerms;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_acctTerms = value;
            }
        }

        /// <summary>
        /// Track sales by item type (T)/ service type (F)
        /// </summary>
        public bool ActType
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_actType;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_actType = value;
            }
        }


        /// <summary>
        /// Save without prompting (Auto Save) 'A'
        ///     True=save without asking
        ///     False=ask each time 'N'
        /// </summary>
        public bool AlwaysSave
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_alwysSave;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_alwysSave = value;
            }
        }


        /// <summary>
        /// Record option descending for purchase receipt journal entry list
        /// </summary>
        public bool APYJLUD
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_aPYJLUD;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_aPYJLUD = value;
            }
        }


        /// <summary>
        /// Record option sort type for purchase receipt journal entry list
        /// </summary>
        public short APYJLUS
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_aPYJLUS;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_aPYJLUS = value;
            }
        }


        /// <summary>
        /// Whether to refresh list automatically after adding/changing/d... 'A'
        /// </summary>
        public bool AutoRefreshList
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_autoRfLst;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_autoRfLst = value;
            }
        }

        /// <summary>
        /// true if default bank account when batch journal is selected 'B';
        /// false if missing target account 'I'
        /// </summary>
        public bool BldFromIA
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_bldFromIA;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_bldFromIA = value;
            }
        }


        /// <summary>
        /// When printing account card items sort by account
        /// </summary>
        public bool PageBreakByAccount
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_brkByAct;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_brkByAct = value;
            }
        }


        /// <summary>
        /// Left-clicking back and forward buttons to other classes' programs
        /// </summary>
        public short ShortcutId1
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_shCtId1;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_shCtId1 = value;
            }
        }


        /// <summary>
        /// Left-clicking back and forward buttons to other classes' programs
        /// </summary>
        public short ShortcutId2
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_shCtId2;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_shCtId2 = value;
            }
        }


        /// <summary>
        /// Left-clicking back and forward buttons to other classes' programs
        /// </summary>
        public short ShortcutId3
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_shCtId3;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_shCtId3 = value;
            }
        }


        /// <summary>
        /// Left-clicking back and forward buttons to other classes' programs
        /// </summary>
        public short ShortcutId4
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_shCtId4;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_shCtId4 = value;
            }
        }


        /// <summary>
        /// Left-clicking back and forward buttons to other classes' programs
        /// </summary>
        public short ShortcutId5
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_shCtId5;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_shCtId5 = value;
            }
        }


        /// <summary>
        /// Left-clicking back and forward buttons to other classes' programs
        /// </summary>
        public short ShortcutId6
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_shCtId6;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_shCtId6 = value;
            }
        }


        /// <summary>
        /// Record option descending for View & Modify Bank Account Register journal entry list
        /// </summary>
        public bool CBLUD
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_cBLUD;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_cBLUD = value;
            }
        }


        /// <summary>
        /// Record option sort type for View & Modify Bank Account Register journal entry list
        /// </summary>
        public short CBLUS
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_cBLUS;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_cBLUS = value;
            }
        }


        /// <summary>
        /// background color of the Cheque windows
        /// </summary>
        public short ChqBkgrd
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_chqBkgrd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_chqBkgrd = value;
            }
        }


        /// <summary>
        /// background color of the Home form and Simply windows
        /// </summary>
        public short CompBack
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_compBack;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_compBack = value;
            }
        }


        /// <summary>
        /// is double-click HomeWindow? 'B'
        /// </summary>
        public bool DblClkHW
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_dblClkHW;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_dblClkHW = value;
            }
        }


        /// <summary>
        /// Print deposit slip sorted by payment method option :
        ///     true=by payment method 'Y'
        ///     false=as is on form 'N'
        /// </summary>
        public bool DSlip
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_dSlip;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_dSlip = value;
            }
        }


        /// <summary>
        /// Automatically enter Memos/Deposits option :
        ///     true=yes 'Y'
        ///     false=no 'N'
        /// </summary>
        public bool EnterDep
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_enterDep;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_enterDep = value;
            }
        }


        /// <summary>
        /// EnterPrep is stored and compared like the other flags. Its meaning is not described
        /// here.
        /// </summary>
        public bool EnterPrep
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_enterPrep;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_enterPrep = value;
            }
        }

        /// <summary>
        /// Sort descending in the General Journal entry list?
        /// </summary>
        public bool GJLookupDescending
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_gJLUD;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_gJLUD = value;
            }
        }


        /// <summary>
        /// Sort type in the General Journal entry List
        /// </summary>
        public short GJLookupSortType
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_gJLUS;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_gJLUS = value;
            }
        }


        /// <summary>
        /// The minimum unit in Windows screens
        /// </summary>
        public short GridUnit
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_gridUnit;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_gridUnit = value;
            }
        }


        /// <summary>
        /// Hide Customer option :
        ///     True=Customer Level 'Y'
        ///     False=no Customer Level 'N'
        /// </summary>
        public bool HideCEN
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_hideCEN;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_hideCEN = value;
            }
        }


        /// <summary>
        /// Hide Employee option :
        ///     True=employee Level 'Y'
        ///     False=no employee Level 'N'
        /// </summary>
        public bool HideGEN
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_hideGEN;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_hideGEN = value;
            }
        }


        /// <summary>
        /// Hide Inventory option :
        ///     True=inventory Level 'Y'
        ///     False=no inventory Level 'N'
        /// </summary>
        public bool HideINV
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_hideINV;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_hideINV = value;
            }
        }


        /// <summary>
        /// Hide Project option :
        ///     True=project Level 'Y'
        ///     False=no project Level 'N'
        /// </summary>
        public bool HideJEN
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_hideJEN;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_hideJEN = value;
            }
        }


        /// <summary>
        /// Hide Memos option :
        ///     True=memo Level 'Y'
        ///     False=no memo Level 'N'
        /// </summary>
        public bool HideMEN
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_hideMEN;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_hideMEN = value;
            }
        }


        /// <summary>
        /// Hide My Business option :
        ///     True=mybus Level 'Y'
        ///     False=no mybus Level 'N'
        /// </summary>
        public bool HideMYBUS
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_hideMYBUS;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_hideMYBUS = value;
            }
        }


        /// <summary>
        /// Hide time and costing option :
        ///     True=time Level 'Y'
        ///     False=no time Level 'N'
        /// </summary>
        public bool HideTIM
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_hideTIM;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_hideTIM = value;
            }
        }


        /// <summary>
        /// Hide Vendor option :
        ///     True=vendor Level 'Y'
        ///     False=no vendor Level 'N'
        /// </summary>
        public bool HideVEN
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_hideVEN;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_hideVEN = value;
            }
        }

        /// <summary>
        /// background color of the main window
        /// </summary>
        public short HomeBkgrd
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_homeBkgrd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_homeBkgrd = value;
            }
        }


        /// <summary>
        /// Home Window Background display type
        /// </summary>
        public short HWBkType
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_hWBkType;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_hWBkType = value;
            }
        }


        /// <summary>
        /// Different types of background colors
        /// </summary>
        public short HWTheme
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_hWTheme;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_hWTheme = value;
            }
        }

        /// <summary>
        ///  whether to display panel boundaries
        /// </summary>
        public bool InvAdj
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_invAdj;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_invAdj = value;
            }
        }


        /// <summary>
        /// Journal appearance for Journal Entry form :
        ///     0=Simply Classic
        ///     1=Journal Paper
        /// </summary>
        public short JourAppr
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_jourAppr;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_jourAppr = value;
            }
        }

        /// <summary>
        /// The recovery rate category code for GST
        ///     0 = NONE
        ///     1 = ECSALES
        ///     2 = ZERORATE
        ///     3 = COMMON
        /// </summary>
        public short LastGSTCd
        {
            // Unlike the QST and tax codes, the GST code is held as a short, so its default is
            // zero rather than empty.
            [DebuggerStepThrough()]
            get
            {
                return this.m_lastGSTCd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_lastGSTCd = value;
            }
        }


        /// <summary>
        /// The recovery rate category code for QST
        /// </summary>
        public string LastQSTCd
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_lastQSTCd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_lastQSTCd = value;
            }
        }


        /// <summary>
        /// The recovery rate category code for TAX
        /// </summary>
        public string LastTaxCd
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_lastTaxCd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_lastTaxCd = value;
            }
        }


        /// <summary>
        /// Ledger appearance for Jouranl Entry form
        ///     0=Simply Classic
        ///     1=Journal Paper
        /// </summary>
        public short LedgAppr
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_ledgAppr;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_ledgAppr = value;
            }
        }

        /// <summary>
        /// background color of the left window
        /// </summary>
        public short LwinBkgrd
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_lwinBkgrd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_lwinBkgrd = value;
            }
        }

        /// <summary>
        /// Automatically expand the memo paper: true or false
        /// </summary>
        public bool MenAuto
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_menAuto;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_menAuto = value;
            }
        }


        /// <summary>
        /// Show report name for the Report Entry dialog
        /// </summary>
        public bool MyRptName
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_myRptName;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_myRptName = value;
            }
        }

        /// <summary>
        /// Hide the icon(in an Outlook-style of buttons) on the left side for Customer windows
        /// ture  = hide Icon
        /// false = show Icon
        /// </summary>
        public bool NoIconCEN
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_noIconCEN;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_noIconCEN = value;
            }
        }


        /// <summary>
        /// Hide the icon(in an Outlook-style of buttons) on the left side for Employee windows
        /// ture  = hide Icon
        /// false = show Icon
        /// </summary>
        public bool NoIconGEN
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_noIconGEN;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_noIconGEN = value;
            }
        }


        /// <summary>
        /// Hide the icon(in an Outlook-style of buttons) on the left side for Inventory windows
        /// ture  = hide Icon
        /// false = show Icon
        /// </summary>
        public bool NoIconINV
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_noIconINV;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_noIconINV = value;
            }
        }


        /// <summary>
        /// Hide the icon(in an Outlook-style of buttons) on the left side for Project windows
        /// ture  = hide Icon
        /// false = show Icon
        /// </summary>
        public bool NoIconJEN
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_noIconJEN;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_noIconJEN = value;
            }
        }


        /// <summary>
        /// Hide the icon(in an Outlook-style of buttons) on the left side for Memo windows
        /// ture  = hide Icon
        /// false = show Icon
        /// </summary>
        public bool NoIconMEN
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_noIconMEN;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_noIconMEN = value;
            }
        }
      

        /// <summary>
        /// Hide the icon(in an Outlook-style of buttons) on the left side for Vendor windows
        /// ture  = hide Icon
        /// false = show Icon
        /// </summary>
        public bool NoIconVEN
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_noIconVEN;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_noIconVEN = value;
            }
        }

        /// <summary>
        /// Hide Triggers Advice option :
        ///     True=memo Level 'Y'
        ///     False=no memo Level 'N'
        /// </summary>
        public bool NoTriggerAdvice
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_noTrigAdv;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_noTrigAdv = value;
            }
        }
    
        /// <summary>
        /// Purchase Invoice COM Window background color
        /// </summary>
        public short PInvBkgrd
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_pInvBkgrd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_pInvBkgrd = value;
            }
        }
    

        /// <summary>
        /// Purchase Order COM Window background color
        /// </summary>
        public short POrdBkgrd
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_pOrdBkgrd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_pOrdBkgrd = value;
            }
        }


        /// <summary>
        /// Purchase Quote COM Window background color
        /// </summary>
        public short PQteBkgrd
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_pQteBkgrd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_pQteBkgrd = value;
            }
        }


        /// <summary>
        /// Record option descending for purchase returns journal entry list
        /// </summary>
        public bool PRLLUD
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_pRLLUD;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_pRLLUD = value;
            }
        }


        /// <summary>
        /// Record option sort type for purchase returns journal entry list
        /// </summary>
        public short PRLLUS
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_pRLLUS;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_pRLLUS = value;
            }
        }


        /// <summary>
        /// Record option descending for purchase adjustment journal entry list
        /// </summary>
        public bool PUJLUD
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_pUJLUD;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_pUJLUD = value;
            }
        }


        /// <summary>
        /// Record option sort type for purchase adjustment journal entry list
        /// </summary>
        public short PUJLUS
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_pUJLUS;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_pUJLUS = value;
            }
        }


        /// <summary>
        /// Record option descending for purchase orders & quotes journal entry list
        /// </summary>
        public bool PUJPOQD
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_pUJPOQD;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_pUJPOQD = value;
            }
        }


        /// <summary>
        /// Record option filter for purchase orders & quotes journal entry list
        /// </summary>
        public short PUJPOQF
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_pUJPOQF;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_pUJPOQF = value;
            }
        }


        /// <summary>
        /// Record option sort type for purchase orders & quotes journal entry list
        /// </summary>
        public short PUJPOQS
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_pUJPOQS;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_pUJPOQS = value;
            }
        }


        /// <summary>
        /// Record option descending for purchase invoice journal History 'PYJLUD'
        /// </summary>
        public bool PYJLUD
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_pYJLUD;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_pYJLUD = value;
            }
        }


        /// <summary>
        /// Record option sort type for purchase invoice journal History 'PYJLUS'
        /// </summary>
        public short PYJLUS
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_pYJLUS;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_pYJLUS = value;
            }
        }


        /// <summary>
        /// Receipt entry form sort descending :
        ///     true=descending order desc 'D'
        ///     false=ascending order asc 'A'
        /// </summary>
        public bool RcEntryDescending
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_rCDscnd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_rCDscnd = value;
            }
        }


        /// <summary>
        /// background color of the Receipt windows
        /// </summary>
        public short RcptBkgrd
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_rcptBkgrd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_rcptBkgrd = value;
            }
        }


        /// <summary>
        /// Receipt entry form sort method (RC_SORT_METHOD enum) 'By'
        /// </summary>
        public RC_SORT_METHOD RcEntrySortMethod
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_rCSrtBy;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_rCSrtBy = value;
            }
        }


        /// <summary>
        /// Record option descending for refund journal entry list
        /// </summary>
        public bool RJLUD
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_rJLUD;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_rJLUD = value;
            }
        }


        /// <summary>
        /// Record option sort type for refund journal entry list
        /// </summary>
        public short RJLUS
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_rJLUS;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_rJLUS = value;
            }
        }


        /// <summary>
        /// Record option descending for refund memo and deposit journal entry list
        /// </summary>
        public bool RMTLUD
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_rMTLUD;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_rMTLUD = value;
            }
        }


        /// <summary>
        /// Record option sort type for refund memo and deposit journal entry list
        /// </summary>
        public short RMTLUS
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_rMTLUS;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_rMTLUS = value;
            }
        }

        /// <summary>
        /// Track vendor items by type (T) or service (F)
        /// </summary>
        public bool ServType
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_servType;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_servType = value;
            }
        }


        /// <summary>
        /// show posting account in journal
        /// </summary>
        public bool ShowAct
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_showAct;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_showAct = value;
            }
        }


        /// <summary>
        /// show contact for business in journal
        /// </summary>
        public bool ShowBus
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_showBus;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_showBus = value;
            }
        }


        /// <summary>
        /// show contact company in journal
        /// </summary>
        public bool ShowCoNm
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_showCoNm;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_showCoNm = value;
            }
        }


        /// <summary>
        /// Show grid of the Windows screen
        /// </summary>
        public bool ShowGrid
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_showGrid;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_showGrid = value;
            }
        }


        /// <summary>
        /// show reference in journal
        /// </summary>
        public bool ShowInv
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_showInv;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_showInv = value;
            }
        }


        /// <summary>
        /// show project in journal
        /// </summary>
        public bool ShowServ
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_showServ;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_showServ = value;
            }
        }


        /// <summary>
        /// Show the suggestion tip of Windows Window
        /// </summary>
        public bool ShowSug
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_showSug;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_showSug = value;
            }
        }

        /// <summary>
        /// show what I need to do t now
        /// </summary>
        public bool ShowTodo
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_showTodo;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_showTodo = value;
            }
        }

        /// <summary>
        /// print the form with filter
        /// </summary>
        public bool ShwFltPrt
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_shwFltPrt;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_shwFltPrt = value;
            }
        }


        /// <summary>
        /// Show in all inventory lookups:
        ///     true=Full Name i.e. Parent.Child 'Y'
        ///     false=As is on form 'N'
        /// </summary>
        public bool ShwInvLst
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_shwInvLst;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_shwInvLst = value;
            }
        }


        /// <summary>
        /// Form option :
        ///     true=ask Purchase Return
        ///     false=Cheque Entry
        /// </summary>
        public bool ShwLstB
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_shwLstB;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_shwLstB = value;
            }
        }

        /// <summary>
        /// print the form with footer
        /// </summary>
        public bool ShwPrntOn
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_shwPrntOn;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_shwPrntOn = value;
            }
        }


        /// <summary>
        /// print the sort in the form
        /// </summary>
        public bool ShwSrtPrt
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_shwSrtPrt;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_shwSrtPrt = value;
            }
        }


        /// <summary>
        /// Calc subtotal including the item:
        ///     True='Y'
        ///     False='N'
        /// </summary>
        public bool ShwSTotIn
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_shwSTotIn;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_shwSTotIn = value;
            }
        }
             
        /// <summary>
        /// Sales Invoice COM Window background color
        /// </summary>
        public short SInvBkgrd
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_sInvBkgrd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_sInvBkgrd = value;
            }
        }


        /// <summary>
        /// Record option descending for sales journal entry list
        /// </summary>
        public bool SJLUD
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_sJLUD;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_sJLUD = value;
            }
        }


        /// <summary>
        /// Record option sort type for sales journal entry list
        /// </summary>
        public short SJLUS
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_sJLUS;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_sJLUS = value;
            }
        }


        /// <summary>
        /// Record option descending for sales orders & quotes journal entry list
        /// </summary>
        public bool SJSOQD
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_sJSOQD;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_sJSOQD = value;
            }
        }


        /// <summary>
        /// Record option filter for sales orders & quotes journal entry list
        /// </summary>
        public short SJSOQF
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_sJSOQF;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_sJSOQF = value;
            }
        }


        /// <summary>
        /// Record option sort type for sales orders & quotes journal entry list
        /// </summary>
        public short SJSOQS
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_sJSOQS;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_sJSOQS = value;
            }
        }

        /// <summary>
        /// Bypass the second Search and go to account's list: 
        ///     True=bypass Search screen
        ///     False=don't bypass Search screen
        /// </summary>
        public bool BypassSearchAccount
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_skipSch;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_skipSch = value;
            }
        }


        /// <summary>
        /// Bypass the second Search and go to Customer's list: 
        ///     True=bypass Search screen
        ///     False=don't bypass Search screen
        /// </summary>
        public bool BypassSearchCustomer
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_skpSchCen;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_skpSchCen = value;
            }
        }


        /// <summary>
        /// Bypass the second Search and go to Employee's list: 
        ///     True=bypass Search screen
        ///     False=don't bypass Search screen
        /// </summary>
        public bool BypassSearchEmployee
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_skpSchEmp;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_skpSchEmp = value;
            }
        }


        /// <summary>
        /// Bypass the second Search and go to Inventory's list: 
        ///     True=bypass Search screen
        ///     False=don't bypass Search screen
        /// </summary>
        public bool BypassSearchInventory
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_skpSchInv;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_skpSchInv = value;
            }
        }


        /// <summary>
        /// Bypass the second Search and go to Project's list: 
        ///     True=bypass Search screen
        ///     False=don't bypass Search screen
        /// </summary>
        public bool BypassSearchProject
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_skpSchPrj;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_skpSchPrj = value;
            }
        }


        /// <summary>
        /// Bypass the second Search and go to Vendor's list: 
        ///     True=bypass Search screen
        ///     False=don't bypass Search screen
        /// </summary>
        public bool BypassSearchVendor
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_skpSchVen;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_skpSchVen = value;
            }
        }

        /// <summary>
        /// Align windows to the Grid when clicking on the corner
        /// </summary>
        public bool SnapGrid
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_snapGrid;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_snapGrid = value;
            }
        }


        /// <summary>
        /// Sales Order COM Window background color
        /// </summary>
        public short SOrdBkgrd
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_sOrdBkgrd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_sOrdBkgrd = value;
            }
        }


        /// <summary>
        /// Sales Quote COM Window background color
        /// </summary>
        public short SQteBkgrd
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_sQteBkgrd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_sQteBkgrd = value;
            }
        }


        /// <summary>
        /// whether to show item description in My task
        /// </summary>
        public bool TaskAtStr
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_taskAtStr;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_taskAtStr = value;
            }
        }


        /// <summary>
        /// whether to show interval update time in My task
        /// </summary>
        public bool TaskAtUdt
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_taskAtUdt;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_taskAtUdt = value;
            }
        }


        /// <summary>
        /// whether to show interval update time in What I need to do today panel
        /// </summary>
        public bool TodoAtUDt
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_todoAtUDt;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_todoAtUDt = value;
            }
        }


        /// <summary>
        /// whether to show memos in What I need to do today panel
        /// </summary>
        public bool TodoMemo
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_todoMemo;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_todoMemo = value;
            }
        }


        /// <summary>
        /// whether to show purchase due to in What I need to do today panel
        /// </summary>
        public bool TodoPDue
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_todoPDue;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_todoPDue = value;
            }
        }


        /// <summary>
        /// whether to show purchase orders in What I need to do today panel
        /// </summary>
        public bool TodoPOrd
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_todoPOrd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_todoPOrd = value;
            }
        }


        /// <summary>
        /// whether to run randomly in What I need to do today panel
        /// </summary>
        public bool TodoRand
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_todoRand;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_todoRand = value;
            }
        }


        /// <summary>
        /// whether to show Recurring transactions to in What I need to do today panel
        /// </summary>
        public bool TodoRecu
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_todoRecu;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_todoRecu = value;
            }
        }


        /// <summary>
        /// whether to show sales due to in What I need to do today panel
        /// </summary>
        public bool TodoSDue
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_todoSDue;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_todoSDue = value;
            }
        }


        /// <summary>
        /// whether to show project alert in What I need to do today panel'
        /// </summary>
        public bool TodoSJ
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_todoSJ;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_todoSJ = value;
            }
        }


        /// <summary>
        /// whether to show sales orders in What I need to do today panel
        /// </summary>
        public bool TodoSOrd
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_todoSOrd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_todoSOrd = value;
            }
        }

        /// <summary>
        /// Whether to apply transaction default settings consistently to all companies
        /// </summary>
        public bool ApplyTranToAll
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_tranToAll;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_tranToAll = value;
            }
        }


        /// <summary>
        /// whether to sort My task actions
        /// </summary>
        public short TSActSort
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_tSActSort;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_tSActSort = value;
            }
        }


        /// <summary>
        /// Task Selector panel background color
        /// </summary>
        public short TSlpBkgrd
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_tSlpBkgrd;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_tSlpBkgrd = value;
            }
        }


        /// <summary>
        /// Record option descending for time slip journal entry list
        /// </summary>
        public bool TSLUD
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_tSLUD;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_tSLUD = value;
            }
        }


        /// <summary>
        /// Record option sort type for time slip journal entry list
        /// </summary>
        public short TSLUS
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_tSLUS;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_tSLUS = value;
            }
        }


        /// <summary>
        /// The user id
        /// </summary>
        public int UserId
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_userId;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_userId = value;
            }
        }

        /// <summary>
        /// The preferred language for the user 
        /// </summary>
        public short XLLang
        {
            [DebuggerStepThrough()]
            get
            {
                return this.m_xLLang;
            }

            [DebuggerStepThrough()]
            set
            {
                this.m_xLLang = value;
            }
        }


        /// <summary>
        /// Indicates the key
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                // A new key object is built on every read from the current UserId. Changing UserId
                // therefore changes the key, and a zero UserId gives a key of zero.
                return new KeyInfo<int>(this.UserId);
            }
        }
        #endregion        
        #region IDataHolderObject Members



        /// <summary>
        /// Compares the base values and every preference value of this object
        /// with those of the given object.
        /// </summary>
        public override bool Equals(object o)
        {
            // Base values are compared first so that a mismatch there ends the check before any
            // preference field is read. The base result also guards the cast below: a true result
            // is taken to mean that o is a UserPreferenceDHO.
            bool thisEquals = base.Equals(o);

            if (!thisEquals)
            {
                return thisEquals;
            }

            // A direct cast throws InvalidCastException rather than returning null. It is reached
            // only after the base comparison has passed.
            UserPreferenceDHO keyCheck = (UserPreferenceDHO) o;
            // Each field is compared with Object.Equals, so value types are compared by value
            // after boxing. The first difference returns false, and the order of checks affects
            // only speed, not the result.
            if (!(Object.Equals(m_accOptCEN, keyCheck.m_accOptCEN)))
                 return false;
            if (!(Object.Equals(m_accOptGEN, keyCheck.m_accOptGEN)))
                 return false;
            if (!(Object.Equals(m_accOptINV, keyCheck.m_accOptINV)))
                 return false;
            if (!(Object.Equals(m_accOptJEN, keyCheck.m_accOptJEN)))
                 return false;
            if (!(Object.Equals(m_accOptMEN, keyCheck.m_accOptMEN)))
                 return false;
            if (!(Object.Equals(m_accOptTAX, keyCheck.m_accOptTAX)))
                 return false;
            if (!(Object.Equals(m_accOptTRD, keyCheck.m_accOptTRD)))
                 return false;
            if (!(Object.Equals(m_accOptVEN, keyCheck.m_accOptVEN)))
                 return false;
            if (!(Object.Equals(m_acctTerms, keyCheck.m_acctTerms)))
                 return false;
            if (!(Object.Equals(m_actType, keyCheck.m_actType)))
                 return false;
            if (!(Object.Equals(m_alwysSave, keyCheck.m_alwysSave)))
                 return false;
            if (!(Object.Equals(m_aPYJLUD, keyCheck.m_aPYJLUD)))
                 return false;
            if (!(Object.Equals(m_aPYJLUS, keyCheck.m_aPYJLUS)))
                 return false;
            if (!(Object.Equals(m_autoRfLst, keyCheck.m_autoRfLst)))
                 return false;
            if (!(Object.Equals(m_bldFromIA, keyCheck.m_bldFromIA)))
                 return false;
            if (!(Object.Equals(m_brkByAct, keyCheck.m_brkByAct)))
                 return false;
            if (!(Object.Equals(m_shCtId1, keyCheck.m_shCtId1)))
                 return false;
            if (!(Object.Equals(m_shCtId2, keyCheck.m_shCtId2)))
                 return false;
            if (!(Object.Equals(m_shCtId3, keyCheck.m_shCtId3)))
                 return false;
            if (!(Object.Equals(m_shCtId4, keyCheck.m_shCtId4)))
                 return false;
            if (!(Object.Equals(m_shCtId5, keyCheck.m_shCtId5)))
                 return false;
            if (!(Object.Equals(m_shCtId6, keyCheck.m_shCtId6)))
                 return false;
            if (!(Object.Equals(m_cBLUD, keyCheck.m_cBLUD)))
                 return false;
            if (!(Object.Equals(m_cBLUS, keyCheck.m_cBLUS)))
                 return false;
            if (!(Object.Equals(m_chqBkgrd, keyCheck.m_chqBkgrd)))
                 return false;
            if (!(Object.Equals(m_compBack, keyCheck.m_compBack)))
                 return false;
            if (!(Object.Equals(m_dblClkHW, keyCheck.m_dblClkHW)))
                 return false;
            if (!(Object.Equals(m_dSlip, keyCheck.m_dSlip)))
                 return false;
            if (!(Object.Equals(m_enterDep, keyCheck.m_enterDep)))
                 return false;
            if (!(Object.Equals(m_enterPrep, keyCheck.m_enterPrep)))
                 return false;
            if (!(Object.Equals(m_gJLUD, keyCheck.m_gJLUD)))
                 return false;
            if (!(Object.Equals(m_gJLUS, keyCheck.m_gJLUS)))
                 return false;
            if (!(Object.Equals(m_gridUnit, keyCheck.m_gridUnit)))
                 return false;
            if (!(Object.Equals(m_hideCEN, keyCheck.m_hideCEN)))
                 return false;
            if (!(Object.Equals(m_hideGEN, keyCheck.m_hideGEN)))
                 return false;
            if (!(Object.Equals(m_hideINV, keyCheck.m_hideINV)))
                 return false;
            if (!(Object.Equals(m_hideJEN, keyCheck.m_hideJEN)))
                 return false;
            if (!(Object.Equals(m_hideMEN, keyCheck.m_hideMEN)))
                 return false;
            if (!(Object.Equals(m_hideMYBUS, keyCheck.m_hideMYBUS)))
                 return false;
            if (!(Object.Equals(m_hideTIM, keyCheck.m_hideTIM)))
                 return false;
            if (!(Object.Equals(m_hideVEN, keyCheck.m_hideVEN)))
                 return false;
            if (!(Object.Equals(m_homeBkgrd, keyCheck.m_homeBkgrd)))
                 return false;
            if (!(Object.Equals(m_hWBkType, keyCheck.m_hWBkType)))
                 return false;
            if (!(Object.Equals(m_hWTheme, keyCheck.m_hWTheme)))
                 return false;
            if (!(Object.Equals(m_invAdj, keyCheck.m_invAdj)))
                 return false;
            if (!(Object.Equals(m_jourAppr, keyCheck.m_jourAppr)))
                 return false;
            if (!(Object.Equals(m_lastGSTCd, keyCheck.m_lastGSTCd)))
                 return false;
            // For the two string codes, Object.Equals compares by content and tolerates null. Two
            // null codes count as equal, but a null code and an empty code do not.
            if (!(Object.Equals(m_lastQSTCd, keyCheck.m_lastQSTCd)))
                 return false;
            if (!(Object.Equals(m_lastTaxCd, keyCheck.m_lastTaxCd)))
                 return false;
            if (!(Object.Equals(m_ledgAppr, keyCheck.m_ledgAppr)))
                 return false;
            if (!(Object.Equals(m_lwinBkgrd, keyCheck.m_lwinBkgrd)))
                 return false;
            if (!(Object.Equals(m_menAuto, keyCheck.m_menAuto)))
                 return false;
            if (!(Object.Equals(m_myRptName, keyCheck.m_myRptName)))
                 return false;
            if (!(Object.Equals(m_noIconCEN, keyCheck.m_noIconCEN)))
                 return false;
            if (!(Object.Equals(m_noIconGEN, keyCheck.m_noIconGEN)))
                 return false;
            if (!(Object.Equals(m_noIconINV, keyCheck.m_noIconINV)))
                 return false;
            if (!(Object.Equals(m_noIconJEN, keyCheck.m_noIconJEN)))
                 return false;
            if (!(Object.Equals(m_noIconMEN, keyCheck.m_noIconMEN)))
                 return false;
            if (!(Object.Equals(m_noIconVEN, keyCheck.m_noIconVEN)))
                 return false;
            if (!(Object.Equals(m_noTrigAdv, keyCheck.m_noTrigAdv)))
                 return false;
            if (!(Object.Equals(m_pInvBkgrd, keyCheck.m_pInvBkgrd)))
                 return false;
            if (!(Object.Equals(m_pOrdBkgrd, keyCheck.m_pOrdBkgrd)))
                 return false;
            if (!(Object.Equals(m_pQteBkgrd, keyCheck.m_pQteBkgrd)))
                 return false;
            if (!(Object.Equals(m_pRLLUD, keyCheck.m_pRLLUD)))
                 return false;
            if (!(Object.Equals(m_pRLLUS, keyCheck.m_pRLLUS)))
                 return false;
            if (!(Object.Equals(m_pUJLUD, keyCheck.m_pUJLUD)))
                 return false;
            if (!(Object.Equals(m_pUJLUS, keyCheck.m_pUJLUS)))
                 return false;
            if (!(Object.Equals(m_pUJPOQD, keyCheck.m_pUJPOQD)))
                 return false;
            if (!(Object.Equals(m_pUJPOQF, keyCheck.m_pUJPOQF)))
                 return false;
            if (!(Object.Equals(m_pUJPOQS, keyCheck.m_pUJPOQS)))
                 return false;
            if (!(Object.Equals(m_pYJLUD, keyCheck.m_pYJLUD)))
                 return false;
            if (!(Object.Equals(m_pYJLUS, keyCheck.m_pYJLUS)))
                 return false;
            if (!(Object.Equals(m_rCDscnd, keyCheck.m_rCDscnd)))
                 return false;
            if (!(Object.Equals(m_rcptBkgrd, keyCheck.m_rcptBkgrd)))
                 return false;
            // The enum is compared by its underlying value, so two instances holding the same
            // RC_SORT_METHOD member are equal.
            if (!(Object.Equals(m_rCSrtBy, keyCheck.m_rCSrtBy)))
                 return false;
            if (!(Object.Equals(m_rJLUD, keyCheck.m_rJLUD)))
                 return false;
            if (!(Object.Equals(m_rJLUS, keyCheck.m_rJLUS)))
                 return false;
            if (!(Object.Equals(m_rMTLUD, keyCheck.m_rMTLUD)))
                 return false;
            if (!(Object.Equals(m_rMTLUS, keyCheck.m_rMTLUS)))
                 return false;
            if (!(Object.Equals(m_servType, keyCheck.m_servType)))
                 return false;
            if (!(Object.Equals(m_showAct, keyCheck.m_showAct)))
                 return false;
            if (!(Object.Equals(m_showBus, keyCheck.m_showBus)))
                 return false;
            if (!(Object.Equals(m_showCoNm, keyCheck.m_showCoNm)))
                 return false;
            if (!(Object.Equals(m_showGrid, keyCheck.m_showGrid)))
                 return false;
            if (!(Object.Equals(m_showInv, keyCheck.m_showInv)))
                 return false;
            if (!(Object.Equals(m_showServ, keyCheck.m_showServ)))
                 return false;
            if (!(Object.Equals(m_showSug, keyCheck.m_showSug)))
                 return false;
            if (!(Object.Equals(m_showTodo, keyCheck.m_showTodo)))
                 return false;
            if (!(Object.Equals(m_shwFltPrt, keyCheck.m_shwFltPrt)))
                 return false;
            if (!(Object.Equals(m_shwInvLst, keyCheck.m_shwInvLst)))
                 return false;
            if (!(Object.Equals(m_shwLstB, keyCheck.m_shwLstB)))
                 return false;
            if (!(Object.Equals(m_shwPrntOn, keyCheck.m_shwPrntOn)))
                 return false;
            if (!(Object.Equals(m_shwSrtPrt, keyCheck.m_shwSrtPrt)))
                 return false;
            if (!(Object.Equals(m_shwSTotIn, keyCheck.m_shwSTotIn)))
                 return false;
            if (!(Object.Equals(m_sInvBkgrd, keyCheck.m_sInvBkgrd)))
                 return false;
            if (!(Object.Equals(m_sJLUD, keyCheck.m_sJLUD)))
                 return false;
            if (!(Object.Equals(m_sJLUS, keyCheck.m_sJLUS)))
                 return false;
            if (!(Object.Equals(m_sJSOQD, keyCheck.m_sJSOQD)))
                 return false;
            if (!(Object.Equals(m_sJSOQF, keyCheck.m_sJSOQF)))
                 return false;
            if (!(Object.Equals(m_sJSOQS, keyCheck.m_sJSOQS)))
                 return false;
            if (!(Object.Equals(m_skipSch, keyCheck.m_skipSch)))
                 return false;
            if (!(Object.Equals(m_skpSchCen, keyCheck.m_skpSchCen)))
                 return false;
            if (!(Object.Equals(m_skpSchEmp, keyCheck.m_skpSchEmp)))
                 return false;
            if (!(Object.Equals(m_skpSchInv, keyCheck.m_skpSchInv)))
                 return false;
            if (!(Object.Equals(m_skpSchPrj, keyCheck.m_skpSchPrj)))
                 return false;
            if (!(Object.Equals(m_skpSchVen, keyCheck.m_skpSchVen)))
                 return false;
            if (!(Object.Equals(m_snapGrid, keyCheck.m_snapGrid)))
                 return false;
            if (!(Object.Equals(m_sOrdBkgrd, keyCheck.m_sOrdBkgrd)))
                 return false;
            if (!(Object.Equals(m_sQteBkgrd, keyCheck.m_sQteBkgrd)))
                 return false;
            if (!(Object.Equals(m_taskAtStr, keyCheck.m_taskAtStr)))
                 return false;
            if (!(Object.Equals(m_taskAtUdt, keyCheck.m_taskAtUdt)))
                 return false;
            if (!(Object.Equals(m_todoAtUDt, keyCheck.m_todoAtUDt)))
                 return false;
            if (!(Object.Equals(m_todoMemo, keyCheck.m_todoMemo)))
                 return false;
            if (!(Object.Equals(m_todoPDue, keyCheck.m_todoPDue)))
                 return false;
            if (!(Object.Equals(m_todoPOrd, keyCheck.m_todoPOrd)))
                 return false;
            if (!(Object.Equals(m_todoRand, keyCheck.m_todoRand)))
                 return false;
            if (!(Object.Equals(m_todoRecu, keyCheck.m_todoRecu)))
                 return false;
            if (!(Object.Equals(m_todoSDue, keyCheck.m_todoSDue)))
                 return false;
            if (!(Object.Equals(m_todoSJ, keyCheck.m_todoSJ)))
                 return false;
            if (!(Object.Equals(m_todoSOrd, keyCheck.m_todoSOrd)))
                 return false;
            if (!(Object.Equals(m_tranToAll, keyCheck.m_tranToAll)))
                 return false;
            if (!(Object.Equals(m_tSActSort, keyCheck.m_tSActSort)))
                 return false;
            if (!(Object.Equals(m_tSlpBkgrd, keyCheck.m_tSlpBkgrd)))
                 return false;
            if (!(Object.Equals(m_tSLUD, keyCheck.m_tSLUD)))
                 return false;
            if (!(Object.Equals(m_tSLUS, keyCheck.m_tSLUS)))
                 return false;
            // UserId is compared here even though it also forms the Key. A new field added to the
            // class must get its own check in this list, or two objects differing only in that
            // field will compare equal.
            if (!(Object.Equals(m_userId, keyCheck.m_userId)))
                 return false;
            if (!(Object.Equals(m_xLLang, keyCheck.m_xLLang)))
                 return false;
          
            return true;
        }

        /// <summary>
        /// Returns the hash code of the base object.
        /// </summary>
        public override int GetHashCode()
        {
            // Only the base hash is used. Equals requires the base values to match before anything
            // else, so objects that are equal here always share a hash code. Preference fields can
            // therefore change without moving an object in a hashed collection.
            return base.GetHashCode();
        }

        /// <summary>
        ///Makes a deep copy of the object that called it.
        /// </summary>
        public override object Clone()
        {
            // The copy comes entirely from the base Clone. Every field here is a bool, short, int,
            // enum or string, so a member-wise copy leaves no mutable state shared between the
            // original and the copy.
            UserPreferenceDHO returnObject = (UserPreferenceDHO) base.Clone();
  
            return returnObject;
        }

        #endregion
    } 
}
