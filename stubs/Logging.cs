// STAND-IN for the host's logging library (namespace Millennium.Log): adds a log4net configuration
// file to a named log4net repository. It only hands the file to log4net (log4net 2.0.12).

using System;
using System.IO;
using System.Linq;
using log4net;
using log4net.Config;
using log4net.Repository;

namespace Millennium.Log
{
    public static class LoggerManager
    {
        /// <summary>
        /// Configures the log4net repository with that name from the file, creating the repository
        /// first when it does not exist.
        /// </summary>
        public static void AddToLogger(string repositoryName, FileInfo configFile)
        {
            ILoggerRepository repository = LogManager.GetAllRepositories().FirstOrDefault(r => r.Name == repositoryName)
                ?? LogManager.CreateRepository(repositoryName);
            XmlConfigurator.Configure(repository, configFile);
        }
    }
}
