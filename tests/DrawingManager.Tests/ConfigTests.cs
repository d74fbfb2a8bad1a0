/*
 * Writes the configuration from the test environment's DrawingManager after setting both path
 * strings. It then reads the file into a fresh instance aimed at the same Config.xml through its
 * private file-name field, and checks each value.
 */
using System.IO;
using Xunit;
using DM = DrawingManager.DrawingManager;

namespace DrawingManager.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void WriteConfigThenReadConfigBringsEveryFieldBack()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Dm.OriginalPathString = @"\\server\jobs";
                env.Dm.ReplacedPathString = "/mnt/jobs";
                env.Dm.WriteConfig();

                DM dm = new DM();
                Priv.Set(dm, "m_ConfigFileName", Path.Combine(env.Dir, "Config.xml"));
                dm.ReadConfig();

                // User, Db, ExtList and DefaultExt are the values TestEnv wrote, not ones set in
                // this test.
                Assert.Equal("tester", dm.User);
                Assert.Equal(env.Db, dm.Db);
                Assert.Equal(@"\\server\jobs", dm.OriginalPathString);
                Assert.Equal("/mnt/jobs", dm.ReplacedPathString);
                Assert.Equal("dwg,pdf", dm.ExtList);
                Assert.Equal("dwg", dm.DefaultExt);
            }
        }
    }
}
