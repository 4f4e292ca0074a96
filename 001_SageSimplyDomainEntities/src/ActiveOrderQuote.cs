/*
 * Order and quote rows exposed as entities over an ActiveOrderQuoteDHO, plus lists that fill
 * themselves from ActiveOrderQuoteDLO. Every ActiveOrderQuote property reads and writes straight
 * through to the DHO, so the DHO holds the only copy of each value. ActiveOrderQuoteList defines
 * how one DHO becomes an entity. Its two subclasses differ only in whether Load asks the DLO for
 * purchase or sales order quotes, and both run over ConnectionManager.Instance.GlobalOperation.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using System;

namespace Sage.Simply.Domain.Entities
{ 
    public class ActiveOrderQuote : TransientEntity
    {
        #region "Constructors"
        /// <summary>
        /// Gives a new entity its own new DHO, so the property setters have somewhere to write.
        /// </summary>
        public ActiveOrderQuote() 
		{
            TransientDHO = new ActiveOrderQuoteDHO();
        }

        public ActiveOrderQuote(ActiveOrderQuoteDHO dho)
            : base(dho)
        {
        }
        #endregion

        #region "Attributes"

        public int OrderId
        {
            get { return MyTransientDHO.OrderId; }
            set { MyTransientDHO.OrderId = value; }
        }

        public int LedgerId
        {
            get { return MyTransientDHO.LedgerId; }
            set { MyTransientDHO.LedgerId = value; }
        }

        public string OrderNumber
        {
            get { return MyTransientDHO.OrderNum; }
            set { MyTransientDHO.OrderNum = value; }
        }

        public bool IsQuote
        {
            get { return MyTransientDHO.IsQuote; }
            set { MyTransientDHO.IsQuote = value; }
        }

        public DateTime? OrderDate
        {
            get { return MyTransientDHO.OrderDate; }
            set { MyTransientDHO.OrderDate = value; }
        }

        public DateTime? ShipDate
        {
            get { return MyTransientDHO.ShipDate; }
            set { MyTransientDHO.ShipDate = value; }
        }

        public double Total
        {
            get { return MyTransientDHO.Total; }
            set { MyTransientDHO.Total = value; }
        }
        
        public DateTime? ASDate
        {
            get { return MyTransientDHO.ASDate; }
            set { MyTransientDHO.ASDate = value; }
        }

        public DateTime? ASTime
        {
            get { return MyTransientDHO.ASTime; }
            set { MyTransientDHO.ASTime = value; }
        }

        public string ASUserId
        {
            get { return MyTransientDHO.ASUserId; }
            set { MyTransientDHO.ASUserId = value; }
        }

        public string ASOrgId
        {
            get { return MyTransientDHO.ASOrgId; }
            set { MyTransientDHO.ASOrgId = value; }
        }

        /// <summary>
        /// Uses as, so this is null when TransientDHO is unset or of another type. In that case
        /// every property above throws NullReferenceException.
        /// </summary>
        public ActiveOrderQuoteDHO MyTransientDHO
        {
            get { return TransientDHO as ActiveOrderQuoteDHO; }
        }
        #endregion
    }
    
    /// <summary>
    /// Load is abstract so that each subclass chooses which DLO query fills the list.
    /// </summary>
    public abstract class ActiveOrderQuoteList : TransientEntityList<ActiveOrderQuote>, IListRectList
    {
        public abstract void Load();

        /// <summary>
        /// Casts and wraps one DHO. Any DHO that is not an ActiveOrderQuoteDHO makes the cast throw
        /// InvalidCastException.
        /// </summary>
        protected override ActiveOrderQuote TransformDHO(TransientDHO dho)
        {
            ActiveOrderQuoteDHO myDHO = (ActiveOrderQuoteDHO)dho;
            return new ActiveOrderQuote(myDHO);
        }
    }    

    public class ActivePurchaseOrderQuoteList : ActiveOrderQuoteList
    {
        public override void Load()
        {
            ActiveOrderQuoteDLO theDLO = new ActiveOrderQuoteDLO();
            // Hands the DHOs from the purchase query to TransformDHOList.
            // ActiveSalesOrderQuoteList below does the same with LoadSalesOrderQuotes.
            TransformDHOList(theDLO.LoadPurchaseOrderQuotes(ConnectionManager.Instance.GlobalOperation));
        }
    }
    
    public class ActiveSalesOrderQuoteList : ActiveOrderQuoteList
    {
        public override void Load()
        {
            ActiveOrderQuoteDLO theDLO = new ActiveOrderQuoteDLO();
            TransformDHOList(theDLO.LoadSalesOrderQuotes(ConnectionManager.Instance.GlobalOperation));
        }
    }
}
