// Stand-in for UnityEngine.Debug, LogType, ILogger and UnityException (Unity engine): log lines go to the console
// (stderr for warnings/errors) and to Application.logMessageReceived.
using System;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public enum StackTraceLogType { None, ScriptOnly, Full }

    public class UnityException : Exception
    {
        public UnityException() { }
        public UnityException(string message) : base(message) { }
        public UnityException(string message, Exception inner) : base(message, inner) { }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException() { }
        public MissingReferenceException(string message) : base(message) { }
    }

    public class MissingComponentException : Exception
    {
        public MissingComponentException() { }
        public MissingComponentException(string message) : base(message) { }
    }

    public interface ILogHandler
    {
        void LogFormat(LogType logType, Object context, string format, params object[] args);
        void LogException(Exception exception, Object context);
    }

    public interface ILogger : ILogHandler
    {
        bool logEnabled { get; set; }
        LogType filterLogType { get; set; }
        void Log(LogType logType, object message);
        void Log(object message);
        void LogWarning(string tag, object message);
        void LogError(string tag, object message);
    }

    public class Logger : ILogger
    {
        public Logger(ILogHandler logHandler) { this.logHandler = logHandler; }
        public ILogHandler logHandler { get; set; }
        public bool logEnabled { get; set; } = true;
        public LogType filterLogType { get; set; } = LogType.Log;

        bool Allowed(LogType t) { return logEnabled && (t == LogType.Exception || (int)t <= (int)filterLogType); }
        public void Log(LogType logType, object message) { if (Allowed(logType)) logHandler.LogFormat(logType, null, "{0}", Debug.Text(message)); }
        public void Log(object message) { Log(LogType.Log, message); }
        public void LogWarning(string tag, object message) { Log(LogType.Warning, tag + ": " + Debug.Text(message)); }
        public void LogError(string tag, object message) { Log(LogType.Error, tag + ": " + Debug.Text(message)); }
        public void LogFormat(LogType logType, Object context, string format, params object[] args) { if (Allowed(logType)) logHandler.LogFormat(logType, context, format, args); }
        public void LogException(Exception exception, Object context) { if (logEnabled) logHandler.LogException(exception, context); }
    }

    public static class Debug
    {
        sealed class ConsoleHandler : ILogHandler
        {
            public void LogFormat(LogType logType, Object context, string format, params object[] args)
            {
                Write(logType, args == null || args.Length == 0 ? format : string.Format(format, args), "");
            }

            public void LogException(Exception exception, Object context)
            {
                EngineLoop.ExceptionCount++;
                Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.ToString());
            }
        }

        static readonly ILogger s_logger = new Logger(new ConsoleHandler());

        /// <summary>Lowest level written to the console (messages still reach Application.logMessageReceived).</summary>
        public static LogType consoleLevel { get; set; } = LogType.Log;

        public static ILogger unityLogger { get { return s_logger; } }
        public static ILogger logger { get { return s_logger; } }
        /// <summary>
        /// Always true here, whereas Unity gives true only in the editor and in development builds.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }
        public static bool developerConsoleVisible { get; set; }

        internal static string Text(object message) { return message == null ? "Null" : message.ToString(); }

        static void Write(LogType type, string message, string stackTrace)
        {
            if (type == LogType.Exception || (int)type <= (int)consoleLevel)
            {
                var line = (type == LogType.Log ? "" : "[" + type + "] ") + message;
                if (type == LogType.Log) Console.Out.WriteLine(line);
                else Console.Error.WriteLine(type == LogType.Exception ? stackTrace : line);
            }
            Application.RaiseLog(message, stackTrace, type);
        }

        public static void Log(object message) { s_logger.Log(LogType.Log, message); }
        /// <summary>
        /// The context is dropped here, as in the LogWarning and LogError overloads that take one.
        /// Unity passes it on to the log handler.
        /// </summary>
        public static void Log(object message, Object context) { s_logger.Log(LogType.Log, message); }
        public static void LogFormat(string format, params object[] args) { s_logger.LogFormat(LogType.Log, null, format, args); }
        public static void LogFormat(Object context, string format, params object[] args) { s_logger.LogFormat(LogType.Log, context, format, args); }
        public static void LogWarning(object message) { s_logger.Log(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { s_logger.Log(LogType.Warning, message); }
        public static void LogWarningFormat(string format, params object[] args) { s_logger.LogFormat(LogType.Warning, null, format, args); }
        public static void LogWarningFormat(Object context, string format, params object[] args) { s_logger.LogFormat(LogType.Warning, context, format, args); }
        public static void LogError(object message) { s_logger.Log(LogType.Error, message); }
        public static void LogError(object message, Object context) { s_logger.Log(LogType.Error, message); }
        public static void LogErrorFormat(string format, params object[] args) { s_logger.LogFormat(LogType.Error, null, format, args); }
        public static void LogErrorFormat(Object context, string format, params object[] args) { s_logger.LogFormat(LogType.Error, context, format, args); }
        public static void LogException(Exception exception) { s_logger.LogException(exception, null); }
        public static void LogException(Exception exception, Object context) { s_logger.LogException(exception, context); }
        public static void LogAssertion(object message) { s_logger.Log(LogType.Assert, message); }

        /// <summary>
        /// Runs in every build here. Unity marks its Assert methods conditional on
        /// UNITY_ASSERTIONS, so their calls vanish from builds without that symbol.
        /// </summary>
        public static void Assert(bool condition) { if (!condition) s_logger.Log(LogType.Assert, "Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) s_logger.Log(LogType.Assert, message); }
        public static void Assert(bool condition, string message) { if (!condition) s_logger.Log(LogType.Assert, message); }
        public static void AssertFormat(bool condition, string format, params object[] args) { if (!condition) s_logger.LogFormat(LogType.Assert, null, format, args); }

        /// <summary>
        /// Break and the DrawLine and DrawRay overloads do nothing here. Unity pauses the editor or
        /// draws the lines in the Scene view.
        /// </summary>
        public static void Break() { }
        public static void ClearDeveloperConsole() { }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
    }
}
