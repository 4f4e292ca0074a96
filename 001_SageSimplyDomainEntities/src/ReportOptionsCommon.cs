using System.Xml.Serialization;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Domain.Entities.TransientObjects.Reports;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities {
}
