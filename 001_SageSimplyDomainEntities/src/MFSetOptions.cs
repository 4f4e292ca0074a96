using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.Domain.Entities {
}
