using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;


namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// The DHO interface for the chart of account list rep record.
    /// </summary>
    public interface IAccountListRecDHO
    {
        /// <summary>
        /// Property for accessing/setting the Account Id
        /// </summary>
        int lId { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account number
        /// </summary>
        string sName { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account Type
        /// </summary>
        int lIntrnalId { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account Inactive
        /// </summary>
        bool bInactive { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account Function
        /// </summary>
        string cFunc { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account YTS
        /// </summary>
        double dYts { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account YTC
        /// </summary>
        double dYtc { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account Foreign YTS
        /// </summary>
        double dForYts { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account Foreign YTC
        /// </summary>
        double dForYtc { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account Used
        /// </summary>
        bool bUsed { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account Used LY
        /// </summary>
        bool bUsedLY { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account Credit
        /// </summary>
        bool bCredit { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account Inventory
        /// </summary>
        bool bInvent { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account Allocate
        /// </summary>
        bool bAllocate { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account DoBRec
        /// </summary>
        bool bDoBRec { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account ReadyBR
        /// </summary>
        bool bReadyBR { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account UseOLB
        /// </summary>
        bool bUseOLB { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account Class
        /// </summary>
        short nAcctClass { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account Currncy
        /// </summary>
        int lCurrncyId { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account Suppress
        /// </summary>
        bool bSuppress { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account InvBld
        /// </summary>
        bool bInvBld { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account NameAlt
        /// </summary>
        string sNameAlt { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account BRSetOStd
        /// </summary>
        bool bBRSetOStd { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account DispNotes
        /// </summary>
        bool bDispNotes { get; set;  }
        /// <summary>
        /// Property for accessing/setting the Account YTCAsAt
        /// </summary>
        double dYtcAsAt { get; set;  }
    }
}
