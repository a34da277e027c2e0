/*
 * Writes log entries through the Enterprise Library Logging block. The public LogError, LogInfo
 * and LogDebug overloads map to Error, Information and Verbose severity. They pass either a plain
 * message or an exception to the two private LogWriter methods. Those methods build a LogEntry
 * with a fresh activity id, the category name and a local timestamp. Each entry then goes to
 * Write, which asks the lazily created shared LogWriter whether configuration accepts the entry
 * before writing it.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System;
using System.Diagnostics;

namespace MediII.Common
{
    /// <summary>
    /// 日志帮助类（详见：log.config 文件）
    /// </summary>
    public class LogHelper
    {
        /// <summary>
        /// 日志写入方法
        /// </summary>
        private static LogWriter writer;

        /// <summary>
        /// Guards lazy creation of writer so that concurrent first calls create a single LogWriter.
        /// </summary>
        private static readonly object writerLock = new object();

        /// <summary>
        /// 获取日志写入实体
        /// </summary>
        ///<remarks>一次应用程序执行周期内，该变量不会被清空或new，所以多次记录日志不会改变该值，而是累加日志条目</remarks>
        private static LogWriter Writer
        {
            get
            {
                // The lock is taken on every access, not only the first; once writer exists it
                // just returns the cached instance.
                lock (writerLock)
                {
                    // LogWriterFactory builds the writer from the logging configuration, so a
                    // configuration error surfaces on the first log call.
                    if (writer == null)
                        writer = new LogWriterFactory().Create();
                    return writer;
                }
            }
        }


        #region 【普通日志】

        /// <summary>
        /// 记录错误日志:Error
        /// <para>会引起系统的崩溃或运行遇到故障,或部分功能无法实现，
        /// 导致应用程序无法正常工作或用户无法进行下去．遇到该类错误，
        /// 用户应该在没有挽回余地的情况下终止系统，
        /// 对应activities中需要catch的exception</para>
        /// </summary>
        public static void LogError(string logContent, LogCatagories catagories = LogCatagories.General)
        {
            // Plain-message entries get an empty title; only exception entries set one.
            LogWriter("", logContent, TraceEventType.Error, catagories);
        }

        /// <summary>
        /// 记录信息日志:info
        /// <para>用来记录一般性信息，这些信息是系统运行期间产生的，但对系统来说是正常的，说明系统在进行正常的工作。
        /// 记录info类型的信息可以帮助用户了解系统工作的过程。对应activities中需要catch的exception</para>
        /// </summary>
        public static void LogInfo(string logContent, LogCatagories catagories = LogCatagories.General)
        {
            LogWriter("", logContent, TraceEventType.Information, catagories);
        }

        /// <summary>
        /// 记录调试日志:debug
        /// <para>用来记录和系统运行时具体动作有关的信息，可以帮助系统维护测试工作者测试系统是如何运行的</para>
        /// </summary>
        public static void LogDebug(string logContent, LogCatagories catagories = LogCatagories.General)
        {
            LogWriter("", logContent, TraceEventType.Verbose, catagories);
        }
        #endregion

        #region 【带异常信息的日志】
        /// <summary>
        /// 记录错误日志:Error
        /// <para>会引起系统的崩溃或运行遇到故障,或部分功能无法实现，
        /// 导致应用程序无法正常工作或用户无法进行下去．遇到该类错误，
        /// 用户应该在没有挽回余地的情况下终止系统，
        /// 对应activities中需要catch的exception</para>
        /// </summary>
        public static void LogError(Exception ex, LogCatagories catagories = LogCatagories.General)
        {
            LogWriter(ex, TraceEventType.Error, catagories);
        }

        /// <summary>
        /// 记录信息日志:info
        /// <para>用来记录一般性信息，这些信息是系统运行期间产生的，但对系统来说是正常的，说明系统在进行正常的工作。
        /// 记录info类型的信息可以帮助用户了解系统工作的过程。对应activities中需要catch的exception</para>
        /// </summary>
        public static void LogInfo(Exception ex, LogCatagories catagories = LogCatagories.General)
        {
            LogWriter(ex, TraceEventType.Information, catagories);
        }

        /// <summary>
        /// 记录调试日志:debug
        /// <para>用来记录和系统运行时具体动作有关的信息，可以帮助系统维护测试工作者测试系统是如何运行的</para>
        /// </summary>
        public static void LogDebug(Exception ex, LogCatagories catagories = LogCatagories.General)
        {
            LogWriter(ex, TraceEventType.Verbose, catagories);
        }
        #endregion

        #region 【日志堆栈】
        /// <summary>
        /// 记录普通日志
        /// <para>（会过滤掉指定日志级别的日志内容）</para>        
        /// </summary>
        /// <param name="logContent">日志内容</param>
        /// <param name="type">日志级别</param>
        /// <param name="catagories">日志类型(主要用于 分类store)</param>
        private static void LogWriter(string logTitle, string logContent,
                                        TraceEventType type = TraceEventType.Information, LogCatagories catagories = LogCatagories.General)
        {
            LogEntry entry = new LogEntry();

            entry.ActivityId = Guid.NewGuid();//活动ID（用于设置和请求操作关联的标识）
            // The category is the enum member's name, e.g. LogCatagories.General becomes
            // "General". It must match a category in the configuration for ShouldLog to accept the
            // entry.
            entry.Categories.Add(catagories.ToString());
            entry.Severity = type;//严重级别
            entry.Message = logContent;//日志内容
            entry.TimeStamp = DateTime.Now;
            entry.Title = logTitle;//日志标题            
            Write(entry);
        }

        /// <summary>
        /// 记录异常日志
        /// <para>（会过滤掉指定日志级别的日志内容）</para>
        /// </summary>              
        /// <param name="ex">异常抛出时，传入实参Exception</param>
        /// <param name="type">日志级别枚举L</param>
        /// <param name="catagories">日志类型(主要用于 分类store)</param>
        private static void LogWriter(Exception ex, TraceEventType type = TraceEventType.Information, LogCatagories catagories = LogCatagories.General)
        {
            // A null exception logs nothing.
            if (ex == null)
                return;
            Exception rootEx = ex;

            LogEntry entry = new LogEntry();
            entry.ActivityId = Guid.NewGuid();//活动ID（用于设置和请求操作关联的标识）
            entry.Categories.Add(catagories.ToString());
            // ex.ToString() already contains inner exceptions and stack traces; the extended
            // properties below add the same data split per nesting level.
            entry.Message = ex.ToString();//日志内容
            entry.TimeStamp = DateTime.Now;
            entry.Title = ex.Source; //日志标题（取异常的错误源来源来作为日志标题）
            entry.Severity = type;//严重级别
            // i is the depth in the InnerException chain: 0 for ex, 1 for its inner exception, and
            // so on. Keys therefore read "0:" or "1:" plus the ExceptionFommater name, which keeps
            // them distinct across levels for ExtendedProperties.Add.
            int i = 0;
            while (rootEx != null)
            {
                // Null or empty fields are skipped, so a level can add fewer than five properties.
                if (!string.IsNullOrEmpty(rootEx.Message))
                    entry.ExtendedProperties.Add(i + ":" + ExceptionFommater.Message, rootEx.Message);
                if (!string.IsNullOrEmpty(rootEx.Source))
                    entry.ExtendedProperties.Add(i + ":" + ExceptionFommater.Source, rootEx.Source);
                if (!string.IsNullOrEmpty(rootEx.StackTrace))
                    entry.ExtendedProperties.Add(i + ":" + ExceptionFommater.StackTrace, rootEx.StackTrace);
                if (!string.IsNullOrEmpty(rootEx.HelpLink))
                    entry.ExtendedProperties.Add(i + ":" + ExceptionFommater.HelpLink, rootEx.HelpLink);
                // TargetSite is the method that threw; only its name is stored.
                if (rootEx.TargetSite != null)
                    entry.ExtendedProperties.Add(i + ":" + ExceptionFommater.TargetSite, rootEx.TargetSite.Name);

                i++;
                rootEx = rootEx.InnerException;
            }
            Write(entry);
        }

        /// <summary>
        /// 日志写入-判断配置文件中是否有相关的分类记录
        /// </summary>
        /// <param name="entry"></param>
        private static void Write(LogEntry entry)
        {
            // ShouldLog applies the configured filters, such as category and severity, so entries
            // that are filtered out are never written.
            if (Writer.ShouldLog(entry))
            {
                Writer.Write(entry);
            }
        }
        #endregion
    }
}
