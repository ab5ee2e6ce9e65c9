/*
 * Checks DM configuration keys in dm_configuration. It adds, sets and reads one key through
 * DMConfiguration, and it checks how DocumentManager.GetCurrentSubPath chooses the file store sub
 * folder from the latest folder, file count and maximum keys. The sub path test saves those three
 * keys first and writes them back in finally, so other tests see their earlier values. Config and
 * SetConfig read and update the rows with SQL.
 */
using System;
using System.Text.RegularExpressions;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.DM.Tests.Support;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.Business
{
    [Collection(DmCollection.Name)]
    public class ConfigurationTests
    {
        [Fact]
        public void Configuration_key_is_added_set_and_read_back()
        {
            string key = "TEST_" + Db.Unique();

            Assert.True(DMConfiguration.AddConfigurationKey(key, "first", "Test key", false));
            Assert.True(DMConfiguration.SetConfigurationValue(key, "second"));

            Assert.Equal("second", DMConfiguration.GetConfigurationValue(key));
            Assert.Equal("second", Db.Scalar("select keyvalue from dm_configuration where keyname = @p0", key));
            // A key with no row reads back as an empty string, not null.
            Assert.Equal(string.Empty, DMConfiguration.GetConfigurationValue("TEST_NO_SUCH_KEY"));
        }

        /// <summary>
        /// The sub folder of today is used until it holds the maximum number of files; a full folder,
        /// a folder of another day or no folder at all starts a new folder of today with a count of 1.
        /// </summary>
        [Theory]
        [InlineData(0, 2, false)]
        [InlineData(0, 3, true)]
        [InlineData(-1, 1, true)]
        [InlineData(null, 0, true)]
        public void Current_sub_path_rolls_to_a_new_folder_when_full_or_old(int? folderDaysAgo, int count, bool rolls)
        {
            // The maximum is 3 in every case. Today's folder holding 2 files is kept and its count
            // goes to 3; holding 3 files it rolls. Yesterday's folder rolls even with 1 file, and
            // null leaves the folder key empty and rolls.
            DateTime day = DateTime.Now.AddDays(folderDaysAgo ?? 0);
            // The folder has the shape a new one must match: the year, a backslash, then the
            // yyyyMMdd date and six zeros.
            string folder = folderDaysAgo == null ? string.Empty : day.ToString("yyyy") + "\\" + day.ToString("yyyyMMdd") + "000000";
            string[] saved = { Config("DM_LATEST_FS_FOLDER"), Config("DM_CURRENT_FILES_COUNT"), Config("DM_MAXIMUM_NUMBER_OF_FILES") };
            try
            {
                SetConfig("DM_LATEST_FS_FOLDER", folder);
                SetConfig("DM_CURRENT_FILES_COUNT", count.ToString());
                SetConfig("DM_MAXIMUM_NUMBER_OF_FILES", "3");

                string subPath = DocumentManager.GetCurrentSubPath();

                if (rolls)
                {
                    string today = DateTime.Now.ToString("yyyyMMdd");
                    // The new folder must sit in today's year folder, be today's date plus six
                    // digits, and differ from the folder that was set.
                    Assert.Matches(new Regex("^" + today.Substring(0, 4) + @"\\" + today + "[0-9]{6}$"), subPath);
                    Assert.NotEqual(folder, subPath);
                    Assert.Equal("1", Config("DM_CURRENT_FILES_COUNT"));
                }
                else
                {
                    Assert.Equal(folder, subPath);
                    Assert.Equal((count + 1).ToString(), Config("DM_CURRENT_FILES_COUNT"));
                }
                // In every case the latest folder key ends up holding the returned sub path.
                Assert.Equal(subPath, Config("DM_LATEST_FS_FOLDER"));
            }
            finally
            {
                SetConfig("DM_LATEST_FS_FOLDER", saved[0]);
                SetConfig("DM_CURRENT_FILES_COUNT", saved[1]);
                SetConfig("DM_MAXIMUM_NUMBER_OF_FILES", saved[2]);
            }
        }

        private static string Config(string key)
        {
            // The as cast gives null for a missing row or any value that is not a string.
            return Db.Scalar("select keyvalue from dm_configuration where keyname = @p0", key) as string;
        }

        private static void SetConfig(string key, string value)
        {
            // The update changes nothing when the key has no row.
            Db.Scalar("update dm_configuration set keyvalue = @p1 where keyname = @p0", key, value);
        }
    }
}
