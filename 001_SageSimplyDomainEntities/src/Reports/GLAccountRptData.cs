using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.Domain.Entities;
	
namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// Summary description for GLAccountRptData.
    /// </summary>
    public class GLAccountRptData : TransientEntity
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GLAccountRptData() 
        {
            // Builds its own empty holder so every property below has a backing row.
            GLAccountRptDataDHO dho = new GLAccountRptDataDHO();
            TransientDHO = dho;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dho"></param>
        public GLAccountRptData(GLAccountRptDataDHO dho) : base(dho) 
        {    
        }

        /// <summary>
        /// AcctNum property
        /// </summary>
        public IAcctNum AcctNum
        {
            // The getter builds a plain AcctNum from the stored id only; no department is kept,
            // unlike the journal row.
            get{ return new AcctNum( MyTransientDHO.lId); }
            set { MyTransientDHO.lId = value.AcctNumAsID; }
        }

        /// <summary>
        /// IntrnalId property
        /// </summary>
        public int IntrnalId
        {
            get { return MyTransientDHO.lIntrnalId; }
            set { MyTransientDHO.lIntrnalId = value; }
        }

        /// <summary>
        /// Name property
        /// </summary>
        public string Name
        {
            get { return MyTransientDHO.sName; }
            set { MyTransientDHO.sName = value; }
        }

        /// <summary>
        /// AccountType property
        /// </summary>
        public AccountType AccountType
        {
            // The account type is stored as its string form and parsed again on each read.
            get { return AccountType.CreateAccounType(MyTransientDHO.cFunc); }
            set { MyTransientDHO.cFunc = value.CovertBackToString(); }
        }

        /// <summary>
        /// AcctClass property
        /// </summary>
        public Int16 AcctClass
        {
            get { return MyTransientDHO.nAcctClass; }
            set { MyTransientDHO.nAcctClass = value; }
        }

        /// <summary>
        /// GifiCode property
        /// </summary>
        public string GifiCode
        {
            get { return MyTransientDHO.sGifiCode; }
            set { MyTransientDHO.sGifiCode = value; }
        }

        /// <summary>
        /// StartBalance property
        /// </summary>
        public Money StartBalance
        {
            get { return new Money(MyTransientDHO.dYts); }
            set { MyTransientDHO.dYts = value.Amount; }
        }

        /// <summary>
        /// CurrentBalance property
        /// </summary>
        public Money CurrentBalance
        {
            get { return new Money(MyTransientDHO.dYtc); }
            set { MyTransientDHO.dYtc = value.Amount; }
        }

        /// <summary>
        /// ForeignStartBalance property
        /// </summary>
        public Money ForeignStartBalance
        {
            // The foreign balances are tagged with the row's CurrencyID, but the setters keep only
            // the amount, so a Money in another currency loses that currency when stored.
            get { return new Money(MyTransientDHO.dForYts, CurrencyID); }
            set { MyTransientDHO.dForYts = value.Amount; }
        }

        /// <summary>
        /// ForeignCurrentBalance property
        /// </summary>
        public Money ForeignCurrentBalance
        {
            get { return new Money(MyTransientDHO.dForYtc, CurrencyID); }
            set { MyTransientDHO.dForYtc = value.Amount; }
        }
        
        /// <summary>
        /// StartBalanceLY property
        /// </summary>
        public Money StartBalanceLY
        {
            // The LY balances are kept in fields of their own beside the current-year ones.
            get { return new Money(MyTransientDHO.dYtsLY); }
            set { MyTransientDHO.dYtsLY = value.Amount; }
        }

        /// <summary>
        /// CurrentBalanceLY property
        /// </summary>
        public Money CurrentBalanceLY
        {
            get { return new Money(MyTransientDHO.dYtcLY); }
            set { MyTransientDHO.dYtcLY = value.Amount; }
        }

        /// <summary>
        /// ForeignStartBalanceLY property
        /// </summary>
        public Money ForeignStartBalanceLY
        {
            get { return new Money(MyTransientDHO.dForYtsLY, CurrencyID); }
            set { MyTransientDHO.dForYtsLY = value.Amount; }
        }

        /// <summary>
        /// ForeignCurrentBalanceLY property
        /// </summary>
        public Money ForeignCurrentBalanceLY
        {
            get { return new Money(MyTransientDHO.dForYtcLY, CurrencyID); }
            set { MyTransientDHO.dForYtcLY = value.Amount; }
        }

        /// <summary>
        /// CurrencyID property
        /// </summary>
        public int CurrencyID
        {
            get { return MyTransientDHO.lCurrncyId; }
            set { MyTransientDHO.lCurrncyId = value; }
        }

        /// <summary>
        /// Currency property.
        /// </summary>
        public CurrencyInfo Currency
        {
            // There is no setter; the currency is looked up from CurrencyID in the shared table on
            // each read.
            get { return Currencies.Instance.GetCurrency(this.CurrencyID); }
        }

        /// <summary>
        /// Suppress property
        /// </summary>
        public Boolean Suppress
        {
            get { return MyTransientDHO.bSuppress; }
            set { MyTransientDHO.bSuppress = value; }
        }

        /// <summary>
        /// DoBudget property
        /// </summary>
        public Boolean DoBudget
        {
            get { return MyTransientDHO.bDoBudget; }
            set { MyTransientDHO.bDoBudget = value; }
        }

        /// <summary>
        /// NameAlt property
        /// </summary>
        public string NameAlt
        {
            get { return MyTransientDHO.sNameAlt; }
            set { MyTransientDHO.sNameAlt = value; }
        }

        /// <summary>
        /// DispNotes property
        /// </summary>
        public Boolean DispNotes
        {
            get { return MyTransientDHO.bDispNotes; }
            set { MyTransientDHO.bDispNotes = value; }
        }

        /// <summary>
        /// AcctNotes property
        /// </summary>
        public string AcctNotes
        {
            get { return MyTransientDHO.sAcctNotes; }
            set { MyTransientDHO.sAcctNotes = value; }
        }

        /// <summary>
        /// Handy utility which returns the TransientDHO as type GLAccountRptDataDHO.
        /// </summary>
        public GLAccountRptDataDHO MyTransientDHO
        {
            get { return this.TransientDHO as GLAccountRptDataDHO; }
        }
    }


    /// <summary>
    /// Summary description for GLAccountRptDataList.
    /// </summary>
    public class GLAccountRptDataList : TransientEntityList<GLAccountRptData>
    {
        /// <summary>
        /// Loads data according to a start and an end.
        /// </summary>
        /// <param name="start">starting range.</param>
        /// <param name="end">ending range.</param>
        public void Load(int start, int end)
        {
            // The single-range overload wraps its bounds in one-element arrays, so both overloads
            // run the same array load.
            Load(new int[] { start }, new int[] { end });
        }

        /// <summary>
        /// Loads data according to a start and an end.
        /// </summary>
        /// <param name="start">starting range.</param>
        /// <param name="end">ending range.</param>
        public void Load(int[] start, int[] end)
        {
            // start and end are handed on as given; pairing them up and checking their lengths is
            // left to the DLO.
            TransformDHOList(new GLAccountRptDataDLO().Load(ConnectionManager.Instance.GlobalOperation,
                start, end));
        }

        /// <summary>
        /// Loads Hist data according to a start and an end and a hist set.
        /// </summary>
        /// <param name="start">starting range.</param>
        /// <param name="end">ending range.</param>
        /// <param name="histSet">the hist set.</param>
        public void LoadHist(int start, int end, int histSet)
        {
            LoadHist(new int[] { start }, new int[] { end }, histSet);
        }

        /// <summary>
        /// Loads Hist data according to a start and an end and a hist set.
        /// </summary>
        /// <param name="start">starting range.</param>
        /// <param name="end">ending range.</param>
        /// <param name="histSet">the hist set.</param>
        public void LoadHist(int[] start, int[] end, int histSet)
        {
            // History rows come from their own DLO, picked by histSet, but still fill this same
            // row type.
            TransformDHOList(new GLAccountRptDataHistDLO().Load(ConnectionManager.Instance.GlobalOperation,
                start, end, histSet));
        }

        /// <summary>
        /// Loads Forecast data according to a start and an end.
        /// </summary>
        /// <param name="start">starting range.</param>
        /// <param name="end">ending range.</param>
        public void LoadForecast(int start, int end)
        {
            LoadForecast(new int[] { start }, new int[] { end });
        }

        /// <summary>
        /// Loads Forecast data according to a start and an end.
        /// </summary>
        /// <param name="start">starting range.</param>
        /// <param name="end">ending range.</param>
        public void LoadForecast(int[] start, int[] end)
        {
            // Forecast rows come from their own DLO, but are still read as GLAccountRptData rows.
            TransformDHOList(new ForecastRptDataDLO().Load(ConnectionManager.Instance.GlobalOperation,
                start, end));
        }

        /// <summary>
        /// Clone a GLAccountRptDataList
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            GLAccountRptDataList clone = new GLAccountRptDataList();
            CopyTo(clone);
            return clone;
        }

        /// <summary>
        /// Transform a dho into entity
        /// </summary>
        /// <param name="dho"></param>
        /// <returns></returns>
        protected override GLAccountRptData TransformDHO(TransientDHO dho)
        {
            // A direct cast is used, so a holder of another type throws InvalidCastException at
            // once.
            GLAccountRptDataDHO dhoGLAccountRptData = (GLAccountRptDataDHO)dho;
            return new GLAccountRptData(dhoGLAccountRptData);
        }
    }
}
