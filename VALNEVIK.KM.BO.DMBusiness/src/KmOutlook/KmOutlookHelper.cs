/*
 * Runs the external KMOutlookHelper.exe from the application's base directory and exchanges data
 * with it through temporary JSON files. Run first writes the command, with a fresh output-file
 * path set on it, to a temp file, starts the helper with that file as its argument and waits for
 * it to exit, then reads the output file back into a KmOutlookHelperResult. Both temp files are
 * deleted afterwards, and failures during the run come back as errors inside the returned result.
 */
using VALNEVIK.KM.Lib.Core;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;

namespace VALNEVIK.KM.BO.DMBusiness.KmOutlook
{
    public class KmOutlookHelper
    {
        private const string KmOutlookHelperApp = "KMOutlookHelper.exe";

        public static KmOutlookHelperResult Run(KmOutlookHelperCommand command)
        {
            var kmOutlookHelperResult = new KmOutlookHelperResult();
            var kmOutlookHelperPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, KmOutlookHelperApp);
            // Called outside the try, so a failure while writing the command file leaves Run as an
            // exception rather than as an error in the result.
            var kmOutlookHelperCommandFile = CreateKmCommandInputFile(command);

            try
            {
                var argument = $"firstcall \"{kmOutlookHelperCommandFile}\"";
                System.Diagnostics.Process kmOutlookHelper = System.Diagnostics.Process.Start(kmOutlookHelperPath, argument);
                // Waits with no time limit, so Run blocks until the helper process ends.
                kmOutlookHelper.WaitForExit();
                // A missing output file is not treated as an error: the empty result created above
                // is returned.
                if (File.Exists(command.OutputFile))
                {
                    kmOutlookHelperResult = ConvertJsonToKmOutlookHelperResult(command.OutputFile);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from starting the helper and from ConvertJsonToKmOutlookHelperResult,
                // which rethrows, end here as errors in the result instead of leaving Run.
                kmOutlookHelperResult.AddError(ex.Message);
                ValnevikLog.Error($"KmOutlookHelper.Run Error : {ex.Message}");
            }
            finally
            {
                // Both files are removed even after an error; DeleteFileIfPossible only logs a
                // warning when a deletion fails.
                DeleteFileIfPossible(kmOutlookHelperCommandFile);
                DeleteFileIfPossible(command.OutputFile);
            }

            return kmOutlookHelperResult;
        }

        private static void DeleteFileIfPossible(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            catch (Exception ex)
            {
                ValnevikLog.Warn($"KmOutlookHelper.DeleteFileIfPossible - Fail to delete file: {fileName} Reason: {ex.Message}");
            }
        }

        /// <summary>
        /// Changes the command passed in: OutputFile is set before serialising, so the JSON tells
        /// the helper where to write, and Run later reads and deletes that same path. Both files
        /// get random names in the user's temp directory.
        /// </summary>
        private static string CreateKmCommandInputFile(KmOutlookHelperCommand command)
        {
            var tempDirectory = Path.GetTempPath();

            // set OutputFile
            command.OutputFile = Path.Combine(tempDirectory, Path.GetRandomFileName() + ".txt");

            // convert json
            string bodyInJson = JsonConvert.SerializeObject(command);

            // store json string into a file to overcome the 32766 characters limitation
            string kmOutlookHelperCommandFile = Path.Combine(tempDirectory, Path.GetRandomFileName() + ".txt");

            File.WriteAllText(kmOutlookHelperCommandFile, bodyInJson);

            return kmOutlookHelperCommandFile;
        }

        public static KmOutlookHelperResult ConvertJsonToKmOutlookHelperResult(string outputJsonFile)
        {
            var result = new KmOutlookHelperResult();

            try
            {
                KmOutlookHelperResult resultFromJson = null;
                var jsonString = File.ReadAllText(outputJsonFile);
                // An empty file, or JSON that deserialises to null such as the literal null,
                // yields a new empty result rather than null.
                if (!string.IsNullOrEmpty(jsonString))
                {
                    resultFromJson = JsonConvert.DeserializeObject<KmOutlookHelperResult>(jsonString);
                }

                if (resultFromJson == null)
                {
                    resultFromJson = new KmOutlookHelperResult();
                }

                result = resultFromJson;
            }
            catch (Exception ex)
            {
                ValnevikLog.Error($"KmOutlookHelper.ConvertJsonToKmOutlookHelperResult Error : {ex.Message}");
                throw ex;
            }

            return result;
        }
    }
}
