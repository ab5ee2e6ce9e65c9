// Starts the business layer once for all database tests, as the program does: BoInit.Init with the
// connection string of dm.settings and a log file in a temp folder.
using System;
using System.IO;
using System.Linq;
using VALNEVIK.KM.BO.DMBusiness;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.Support
{
    public class DmFixture
    {
        public static string ConnectionString { get; private set; }

        public DmFixture()
        {
            string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dm.settings");
            ConnectionString = File.ReadAllLines(settings)
                .Where(line => line.StartsWith("ConnectionString="))
                .Select(line => line.Substring("ConnectionString=".Length).Trim())
                .Single();

            string logFile = Path.Combine(Path.GetTempPath(), "dm-tests", "dm-tests.log");
            if (!BoInit.Init(ConnectionString, logFile))
            {
                throw new InvalidOperationException("BoInit.Init failed for " + ConnectionString);
            }
        }
    }

    /// <summary>The database tests share one database and its configuration, so they run one at a time.</summary>
    [CollectionDefinition(Name)]
    public class DmCollection : ICollectionFixture<DmFixture>
    {
        public const string Name = "dm database";
    }
}
