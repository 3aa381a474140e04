/*
 * Defines a small logging contract and one implementation of it. LogFactory builds a Logger that
 * turns each event into one line: the local time, the level, the logger's fixed properties and
 * then the process-wide properties held by GlobalLogContextSerilog. The line is written to the
 * console and/or appended to a file in the logger's folder whose name carries the day. The level
 * filter and the two sinks can be changed at run time through LogLevel and SetCondition.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lcd.Logging.Abstractions;

namespace Lcd.Logging.Abstractions
{
    /// <summary>
    /// Levels from the most detailed to the most severe.
    /// </summary>
    public enum LogEventLevel
    {
        /// <summary>
        /// The order matters: Event drops a level that compares lower than LogLevel, so Verbose is
        /// the lowest and Fatal the highest.
        /// </summary>
        Verbose,
        Debug,
        Information,
        Warning,
        Error,
        Fatal
    }

    /// <summary>
    /// A driver's logger; events below LogLevel are dropped.
    /// </summary>
    public interface ILog
    {
        LogEventLevel LogLevel { get; set; }
        void Event(LogEventLevel level, string message);
        void Event<T>(LogEventLevel level, T value);
        void Exception(Exception e, string message);
        void SetCondition(SinkConditionType sink, bool enabled);
    }
}

namespace Lcd.Logging
{
    public enum SinkConditionType
    {
        Console,
        File
    }

    /// <summary>
    /// Which sinks a logger writes to.
    /// </summary>
    public class SinkCondition
    {
        public bool CrestronConsole { get; set; }
        public bool File { get; set; }
    }

    /// <summary>
    /// Properties written with every event of every logger.
    /// </summary>
    public static class GlobalLogContextSerilog
    {
        internal static readonly ConcurrentDictionary<string, object> Properties = new ConcurrentDictionary<string, object>();

        public static void PushProperty(string name, object value, bool destructure)
        {
            // Setting by key overwrites an existing name, so pushing the same name twice keeps the
            // last value.
            Properties[name] = value;
        }
    }

    public static class LogFactory
    {
        /// <summary>
        /// A logger writing to the console and/or to a daily file in the folder.
        /// </summary>
        public static ILog GetLogger(string folder, string fileName, List<(string, object)> properties, SinkCondition sinks)
        {
            // A null file name becomes "log", giving files named like log-yyyyMMdd.txt.
            return new Logger(folder, fileName ?? "log", properties, sinks);
        }

        private class Logger : ILog
        {
            private readonly string folder;
            private readonly string fileName;
            private readonly string prefix;
            private readonly object fileLock = new object();
            private bool console;
            private bool file;

            internal Logger(string folder, string fileName, List<(string, object)> properties, SinkCondition sinks)
            {
                this.folder = folder;
                this.fileName = fileName;
                // Built once per logger; each pair prints value first and then name with no
                // separator, e.g. ("Room", 5) gives "[5Room]".
                prefix = string.Concat((properties ?? new List<(string, object)>()).Select(p => $"[{p.Item2}{p.Item1}]"));
                // With no sink settings, the logger writes to the console only.
                console = sinks?.CrestronConsole ?? true;
                file = sinks?.File ?? false;
            }

            public LogEventLevel LogLevel { get; set; } = LogEventLevel.Information;

            public void Event(LogEventLevel level, string message) => Event<string>(level, message);

            public void Event<T>(LogEventLevel level, T value)
            {
                // With the default level of Information, Verbose and Debug events are dropped.
                if (level < LogLevel) return;
                // The global properties are read on every event, so a property pushed later also
                // shows in loggers created earlier; each prints as "[name:value]".
                var context = string.Concat(GlobalLogContextSerilog.Properties.Select(p => $"[{p.Key}:{p.Value}]"));
                var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level}]{prefix}{context} {value}";
                if (console) Console.WriteLine(line);
                if (!file) return;
                // The lock serializes the file writes of this logger instance.
                lock (fileLock)
                {
                    // Creating a folder that already exists does nothing, so a folder removed
                    // while running is recreated on the next write.
                    Directory.CreateDirectory(folder);
                    // The date in the file name is taken at write time, so writing moves to a new
                    // file when the local day changes.
                    File.AppendAllText(Path.Combine(folder, $"{fileName}-{DateTime.Now:yyyyMMdd}.txt"), line + Environment.NewLine);
                }
            }

            /// <summary>
            /// Logged at Error, with the exception text appended directly after the message and no
            /// separator.
            /// </summary>
            public void Exception(Exception e, string message) => Event(LogEventLevel.Error, $"{message}{e}");

            public void SetCondition(SinkConditionType sink, bool enabled)
            {
                // Every value other than Console switches the file sink.
                if (sink == SinkConditionType.Console) console = enabled;
                else file = enabled;
            }
        }
    }
}
