/*
 * Parses a command word and its arguments. It then uses one configuration bag to read a setting,
 * write a setting or read a connection string, and logs the outcome through the logger resolved
 * from the provider. Each handled branch logs once, and only an unrecognised command line gives a
 * non-zero exit code.
 */
using Solranor.Infrastructure.Configuration;
using Solranor.Infrastructure.Implementations.Configuration;
using Solranor.Infrastructure.IoC;
using Solranor.Infrastructure.Logging;

namespace Example
{
    /// <summary>
    /// The library's one short example: reads or writes a setting, or reads a connection string,
    /// and logs the result to every trace listener (the console and the event log).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var logger = IoCProvider.Current.Resolve<ILogger>();
            IConfigurationBag configuration = new AppSettingsBag();

            // A branch matches only when the command word and the argument count both agree, so
            // "get A B" falls through to the usage message.
            if (args.Length == 2 && args[0] == "get")
            {
                var value = configuration.GetPropertyValue(args[1]);
                // A null result counts as unset and is logged as a warning with no exception.
                if (value == null)
                    logger.WriteWarning(BaseCategory.Application, $"{args[1]} is not set", null);
                else
                    logger.WriteInfo(BaseCategory.Application, $"{args[1]} = {value}");
            }
            else if (args.Length == 3 && args[0] == "set")
            {
                configuration.SetPropertyValue(args[1], args[2]);
                logger.WriteInfo(BaseCategory.Application, $"{args[1]} set to {args[2]}");
            }
            else if (args.Length == 2 && args[0] == "connection")
            {
                var connectionString = configuration.GetConnectionString(args[1]);
                if (connectionString == null)
                    logger.WriteWarning(BaseCategory.Application, $"No connection string named {args[1]}", null);
                else
                    logger.WriteInfo(BaseCategory.Application, $"{args[1]} = {connectionString}");
            }
            else
            {
                logger.WriteError(BaseCategory.Application, "Usage: Example.exe get KEY | set KEY VALUE | connection NAME", null);
                // Exit code 1 marks bad usage; each handled command reaches the return of 0.
                return 1;
            }
            return 0;
        }
    }
}
