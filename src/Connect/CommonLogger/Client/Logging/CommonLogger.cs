using System;
using Common.Logging;
using System.ComponentModel.Composition;
using Bentley.Select.Shareable;
using Bentley.Select.Shareable.Logging.V1;

namespace ClientCommonLogger
{
    public class ClientCommonLogger : Bentley.Select.Shareable.Logging.V1.ILogger
    {
        readonly ILog m_logger;
        public ClientCommonLogger(ILog logger)
        {
            // Not checked for null; a null logger fails on the first log call, not here.
            m_logger = logger;
        }

        public void Trace(string format, params object[] args)
        {
            // string.Format runs before ILog sees the level, so arguments are formatted even when
            // Trace is off. It throws if format is null or names more placeholders than args
            // holds.
            m_logger.Trace(string.Format(format, args));
        }

        public void Trace(string msg)
        {
            m_logger.Trace(msg);
        }

        //
        // 摘要:
        //     Sends a formated string to the log at Debug level
        //
        // 参数:
        //   format:
        //     Format string message.
        //
        //   args:
        //     Arguments to the format string message
        public void Debug(string format, params object[] args)
        {
            m_logger.Debug(string.Format(format, args));
        }
        //
        // 摘要:
        //     Sends a string to the log at Debug level
        //
        // 参数:
        //   msg:
        //     Message.
        public void Debug(string msg)
        {
            m_logger.Debug(msg);
        }

        //
        // 摘要:
        //     Sends a formated string to the log at Information level
        //
        // 参数:
        //   format:
        //     Format string message.
        //
        //   args:
        //     Arguments to the format string message
        public void Info(string format, params object[] args)
        {
            m_logger.Info(string.Format(format, args));
        }

        //
        // 摘要:
        //     Sends a string to the log at Information level
        //
        // 参数:
        //   msg:
        //     Message.
        public void Info(string msg)
        {
            m_logger.Info(msg);
        }

        //
        // 摘要:
        //     Sends a formated string to the log at Warning level
        //
        // 参数:
        //   format:
        //     Format string message.
        //
        //   args:
        //     Arguments to the format string message
        public void Warn(string format, params object[] args)
        {
            m_logger.Warn(string.Format(format, args));
        }
        //
        // 摘要:
        //     Sends a string to the log at Warning level
        //
        // 参数:
        //   msg:
        //     Message.
        public void Warn(string msg)
        {
            m_logger.Warn(msg);
        }

        public void Error(string msg)
        {
            m_logger.Error(msg);
        }
        public void Error(string format, params object[] args)
        {
            m_logger.Error(string.Format(format, args));
        }
        //
        // 摘要:
        //     Sends a formated string to the log at Error level
        //
        // 参数:
        //   format:
        //     Format string message.
        //
        //   exception:
        //     The exception to log too
        //
        //   args:
        //     Arguments to the format string message
        public void Error(string format, Exception exception, params object[] args)
        {
            // Formats first, then appends the exception to the text. Error("Load {0}", ex,
            // "a.dgn") logs "Load a.dgn", a newline, then ex.Format(true). The exception reaches
            // ILog only as text.
            Error(string.Format(format, args), exception);
        }
        //
        // 摘要:
        //     Sends a string to the log at Error level
        //
        // 参数:
        //   msg:
        //     Message.
        //
        //   exception:
        //     The exception to log too
        public void Error(string msg, Exception exception)
        {
            // A call with a message and only an exception binds here, not to the params overload.
            // The message is then never formatted, so braces in it stay literal.
            m_logger.Error(string.Format("{0}\n{1}", msg, exception.Format(true)));
        }

        public void Fatal(string msg)
        {
            m_logger.Fatal(msg);
        }

        public void Fatal(string format, params object[] args)
        {
            m_logger.Fatal(string.Format(format, args));
        }

        public void Fatal(string format, Exception exception, params object[] args)
        {
            Fatal(string.Format(format, args), exception);
        }

        public void Fatal(string msg, Exception exception)
        {
            m_logger.Fatal(string.Format("{0}\n{1}", msg, exception.Format(true)));
        }
    }

    /// <summary>
    /// MEF discovers this factory through the export even though the class is not public.
    /// </summary>
    [Export(typeof(ILoggerFactory))]
    class ClientCommonLoggerFactory : ILoggerFactory
    {
        public ILogger CreateLogger(string name)
        {
            // Each call wraps the ILog that Common.Logging returns for the given name.
            return new ClientCommonLogger(Common.Logging.LogManager.GetLogger(name));
        }
    }
}
