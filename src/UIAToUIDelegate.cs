/*
 * Declares delegate types that pass a Set or a list of Sets; one returns bool and another returns
 * a Set, while delegate_ReportRegChange has the sender-plus-EventArgs shape.
 */
using System;
using System.Collections.Generic;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.UIA
{
    public delegate void delegate_GeneralProcSendSet(Set aSet);
    public delegate bool delegate_GeneralProcSendSet_RtnBool(List<Set> aSets);
    public delegate void delegate_ReportRegChange(object sender, EventArgs e);
    public delegate Set delegate_GetSQLDetails(Set aSet);
    

}
