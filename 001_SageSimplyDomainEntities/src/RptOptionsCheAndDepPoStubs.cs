using Sage.Simply.Common;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities {
}
