// Does the host's part, as the client application would: chooses the logging backend,
// loads the plug-in through MEF and logs with it.
using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Bentley.Select.Shareable.Logging.V1;
using Common.Logging;
using Common.Logging.Simple;

class Program
{
    static void Main(string[] args)
    {
        var adapter = new CapturingLoggerFactoryAdapter();
        // The capturing adapter is installed before the plug-in logs, so every call lands in its
        // in-memory event list and is printed at the end.
        LogManager.Adapter = adapter;

        // Scans the application's base directory for the plug-in file; GetExportedValue throws
        // unless exactly one ILoggerFactory export is found.
        var catalog = new DirectoryCatalog(AppContext.BaseDirectory, "ClientCommonLogger.dll");
        var logger = new CompositionContainer(catalog).GetExportedValue<ILoggerFactory>().CreateLogger(args[0]);
        // Needs at least two arguments, the logger name and the message, or indexing throws.
        var message = args[1];
        var formatArgs = args.Skip(2).ToArray<object>();
        var exception = new InvalidOperationException("Example failure");

        // With no extra arguments the plain overloads are used, so braces in the message are kept
        // as text; with arguments "a {0}" "x" the format overloads render "a x".
        if (formatArgs.Length > 0)
        {
            logger.Trace(message, formatArgs);
            logger.Debug(message, formatArgs);
            logger.Info(message, formatArgs);
            logger.Warn(message, formatArgs);
            logger.Error(message, formatArgs);
            logger.Fatal(message, formatArgs);
            logger.Error(message, exception, formatArgs);
            logger.Fatal(message, exception, formatArgs);
        }
        else
        {
            logger.Trace(message);
            logger.Debug(message);
            logger.Info(message);
            logger.Warn(message);
            logger.Error(message);
            logger.Fatal(message);
            logger.Error(message, exception);
            logger.Fatal(message, exception);
        }

        // Events come out in logging order, eight per run.
        foreach (var e in adapter.LoggerEvents)
        {
            Console.WriteLine("{0} [{1}] {2}", e.Source.Name, e.Level, e.RenderedMessage);
        }
    }
}
