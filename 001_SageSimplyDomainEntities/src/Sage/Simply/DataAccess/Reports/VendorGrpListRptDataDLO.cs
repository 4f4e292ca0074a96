using System.Data.SqlClient;
using System.Data.Common;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Configure;

namespace Sage.Simply.DataAccess.Reports {
}
