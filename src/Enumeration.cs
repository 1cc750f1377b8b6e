/*
 * Declares two enumerations whose first member, None, is their zero default.
 */
using System;
using DevExpress.Utils.Extensions;

namespace Quest.Tuning.Oracle.UIA
{
    public enum BitmapProbabilityType { None, Auto, User, NoBitmap }
    public enum BreadCrumbItemSourceType { None, Index, SQL, OtherRecommandedIndex }
}
