/*
 * Cloneable report options exposing two read-only flags: one shows the NonInventTrans footer and
 * one shows a checkbox message inside that footer.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;

namespace Simply.Framework.Domain.Reports
{
    public interface INonInventTransFooterOptions : ICloneable
    {
        bool ShowNonInventTransFooter { get; }
        bool ShowCheckBoxMsgInFooter { get; }
    }
}
