/*
 * Writes each message to standard error, prefixed by its level, as in "ERROR: ".
 */
using System;

namespace MelveDex.Core
{
    public enum LoggingLevel
    {
        ERROR
    }

    public static class PluginLogger
    {
        public static void Log(LoggingLevel level, string message)
        {
            Console.Error.WriteLine($"{level}: {message}");
        }
    }
}
