using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;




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
