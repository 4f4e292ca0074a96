using Sage.DALRONO.RALNONO.Framework.Common.TypeConverters;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports {
}
