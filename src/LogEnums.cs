/*
 * Two enums: ExceptionFommater names five Exception properties, and LogCatagories names seven
 * categories, one of which the log test writes under.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Diagnostics;




namespace MediII.Common
{
    public enum ExceptionFommater
    {
        Message,
        Source,
        StackTrace,
        HelpLink,
        TargetSite
    }


    public enum LogCatagories
    {
        General,
        WebUIApp,
        AdapterBiz,
        BizBehavior,
        AdapterScan,
        MQAccess,
        Sock
    }

}
