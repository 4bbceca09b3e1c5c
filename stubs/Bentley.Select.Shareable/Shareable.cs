// Stand-in for the client application's Bentley.Select.Shareable library, which is not
// published: only the logging contracts and the extension that CommonLogger.cs uses.
using System;

namespace Bentley.Select.Shareable
{
    public static class ExceptionExtensions
    {
        // The exception's text: in full (type, message, stack trace, inner exceptions) or its message only.
        public static string Format(this Exception exception, bool full)
        {
            return full ? exception.ToString() : exception.Message;
        }
    }
}

namespace Bentley.Select.Shareable.Logging.V1
{
    public interface ILogger
    {
        void Trace(string format, params object[] args);
        void Trace(string msg);
        void Debug(string format, params object[] args);
        void Debug(string msg);
        void Info(string format, params object[] args);
        void Info(string msg);
        void Warn(string format, params object[] args);
        void Warn(string msg);
        void Error(string msg);
        void Error(string format, params object[] args);
        void Error(string format, Exception exception, params object[] args);
        void Error(string msg, Exception exception);
        void Fatal(string msg);
        void Fatal(string format, params object[] args);
        void Fatal(string format, Exception exception, params object[] args);
        void Fatal(string msg, Exception exception);
    }

    public interface ILoggerFactory
    {
        ILogger CreateLogger(string name);
    }
}
