using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
	
namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// Summary description for JourEntPrjRptData.
    /// </summary>
    public class JourEntPrjRptData : TransientEntity
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public JourEntPrjRptData() 
        {
            // Builds its own empty holder so every property below has a backing row.
            JourEntPrjRptDataDHO dho = new JourEntPrjRptDataDHO();
            TransientDHO = dho;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dho"></param>
        public JourEntPrjRptData(JourEntPrjRptDataDHO dho) : base(dho) 
        {    
        }

        /// <summary>
        /// JEntId property
        /// </summary>
        public int JEntId
        {
            get { return MyTransientDHO.lJEntId; }
            set { MyTransientDHO.lJEntId = value; }
        }

        /// <summary>
        /// LineNumAc property
        /// </summary>
        public Int16 LineNumAc
        {
            // LineNumAc and LineNumPj are separate numbers; the first names the account line, the
            // second the project line within it.
            get { return MyTransientDHO.nLineNumAc; }
            set { MyTransientDHO.nLineNumAc = value; }
        }

        /// <summary>
        /// LineNumPj property
        /// </summary>
        public Int16 LineNumPj
        {
            get { return MyTransientDHO.nLineNumPj; }
            set { MyTransientDHO.nLineNumPj = value; }
        }

        /// <summary>
        /// PrjId property
        /// </summary>
        public int PrjId
        {
            get { return MyTransientDHO.lPrjId; }
            set { MyTransientDHO.lPrjId = value; }
        }

        /// <summary>
        /// Amount property
        /// </summary>
        public double Amount
        {
            // Amounts are plain doubles with no currency attached.
            get { return MyTransientDHO.dAmount; }
            set { MyTransientDHO.dAmount = value; }
        }

        /// <summary>
        /// AmountFor property
        /// </summary>
        public double AmountFor
        {
            get { return MyTransientDHO.dAmountFor; }
            set { MyTransientDHO.dAmountFor = value; }
        }

        /// <summary>
        /// CompId property
        /// </summary>
        public int CompId
        {
            get { return MyTransientDHO.lCompId; }
            set { MyTransientDHO.lCompId = value; }
        }

        /// <summary>
        /// Handy utility which returns the TransientDHO as type JourEntPrjRptDataDHO.
        /// </summary>
        public JourEntPrjRptDataDHO MyTransientDHO
        {
            get { return this.TransientDHO as JourEntPrjRptDataDHO; }
        }
    }


    /// <summary>
    /// Summary description for JourEntPrjRptDataList.
    /// </summary>
    public class JourEntPrjRptDataList : TransientEntityList<JourEntPrjRptData>
    {
        /// <summary>
        /// Picks the project lines for one account line of one journal entry in one company;
        /// yearIndex is passed on as given.
        /// </summary>
        public void SelectJourEntPrjByJourNumCompIdAccLine(int yearIndex, int jourNum, int lineNumAcct, int compId)
        {
            TransformDHOList(new JourEntPrjRptDataDLO().SelectJourEntPrjByJourNumCompIdAccLine(
                ConnectionManager.Instance.GlobalOperation, yearIndex, jourNum, lineNumAcct, compId));
        }


        /// <summary>
        /// Clone a JourEntPrjRptDataList
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            JourEntPrjRptDataList clone = new JourEntPrjRptDataList();
            CopyTo(clone);
            return clone;
        }

        /// <summary>
        /// Transform a dho into entity
        /// </summary>
        /// <param name="dho"></param>
        /// <returns></returns>
        protected override JourEntPrjRptData TransformDHO(TransientDHO dho)
        {
            // A direct cast is used, so a holder of another type throws InvalidCastException at
            // once.
            JourEntPrjRptDataDHO dhoJourEntPrjRptData = (JourEntPrjRptDataDHO)dho;
            return new JourEntPrjRptData(dhoJourEntPrjRptData);
        }
    }

}
