/*
 * Deploys the database project and then fills it with generated data once, before any test in this
 * assembly runs.
 */
using Microsoft.VisualStudio.TeamSystem.Data.UnitTesting;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace _torneVik.GameBox.UI
{
    [TestClass]
    public class DatabaseSetup
    {
        [AssemblyInitialize]
        public static void InitializeAssembly(TestContext ctx)
        {
            DatabaseTestClass.TestService.DeployDatabaseProject();
            // Data generation comes after deployment so that it writes into the newly deployed
            // database.
            DatabaseTestClass.TestService.GenerateData();
        }
    }
}
