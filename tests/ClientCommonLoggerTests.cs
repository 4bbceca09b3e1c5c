/*
 * Tests route Common.Logging to a capturing adapter, load the exported ILoggerFactory through MEF,
 * log through the returned ILogger and compare every captured event, rendered as "name [Level]
 * message", with the expected lines in order. xUnit builds a new instance for each test, so each
 * constructor installs a fresh adapter before that test logs anything.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Bentley.Select.Shareable.Logging.V1;
using Common.Logging;
using Common.Logging.Simple;
using Xunit;

public class ClientCommonLoggerTests
{
    /// <summary>
    /// LogManager.Adapter is static, so replacing it per instance keeps events from earlier tests
    /// out of this one.
    /// </summary>
    readonly CapturingLoggerFactoryAdapter m_adapter = new CapturingLoggerFactoryAdapter();

    public ClientCommonLoggerTests()
    {
        LogManager.Adapter = m_adapter;
    }

    static ILogger CreateLogger(string name)
    {
        // Loads the export from the assembly containing the plug-in type, without a file lookup.
        var catalog = new AssemblyCatalog(typeof(ClientCommonLogger.ClientCommonLogger).Assembly);
        return new CompositionContainer(catalog).GetExportedValue<ILoggerFactory>().CreateLogger(name);
    }

    string[] Events()
    {
        return m_adapter.LoggerEvents.Select(e => e.Source.Name + " [" + e.Level + "] " + e.RenderedMessage).ToArray();
    }

    [Fact]
    public void ExportedFactoryLoggerWritesToTheNamedCommonLoggingLogger()
    {
        CreateLogger("Connect.Client").Info("signed in");

        Assert.Equal(new[] { "Connect.Client [Info] signed in" }, Events());
    }

    [Fact]
    public void FormatOverloadsRenderArgumentsAtTheirLevelAndPlainOverloadsDoNotFormat()
    {
        var logger = CreateLogger("L");

        logger.Trace("{0}-{1}", "t", 1);
        logger.Debug("{0}-{1}", "d", 2);
        logger.Info("{0}-{1}", "i", 3);
        logger.Warn("{0}-{1}", "w", 4);
        logger.Error("{0}-{1}", "e", 5);
        logger.Fatal("{0}-{1}", "f", 6);
        // A plain overload keeps braces and percent signs unchanged.
        logger.Warn("100% {done}");

        Assert.Equal(new[] { "L [Trace] t-1", "L [Debug] d-2", "L [Info] i-3", "L [Warn] w-4", "L [Error] e-5", "L [Fatal] f-6", "L [Warn] 100% {done}" }, Events());
    }

    [Fact]
    public void ErrorAndFatalWithAnExceptionAppendItsTextOnANewLine()
    {
        var logger = CreateLogger("L");
        var exception = new InvalidOperationException("boom", new TimeoutException("late"));

        logger.Error("sync failed", exception);
        logger.Fatal("sync {0} failed", exception, 7);

        // The exception's full ToString text, with the inner TimeoutException, is expected after a
        // newline; the Fatal format overload renders 7 into the message first.
        Assert.Equal(new[] { "L [Error] sync failed\n" + exception, "L [Fatal] sync 7 failed\n" + exception }, Events());
    }
}
