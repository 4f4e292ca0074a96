using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Settings;

namespace Sage.Simply.Domain.Entities {
}
