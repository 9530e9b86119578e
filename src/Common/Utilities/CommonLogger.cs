using System;
using Microsoft.Extensions.Logging;

namespace Pegasus.Common.Utilities
{
    /// <summary>
    ///     Gives each class a logger from the program's one logger factory, which writes to the console.
    /// </summary>
    public static class CommonLogger
    {
        private static readonly ILoggerFactory LoggerFactory =
            Microsoft.Extensions.Logging.LoggerFactory.Create(builder => builder.AddConsole());

        /// <summary>
        /// Each call creates a new logger named after the given type; all of them share the one
        /// static factory.
        /// </summary>
        public static ILogger GetCurrent(Type type)
        {
            return LoggerFactory.CreateLogger(type);
        }
    }
}
