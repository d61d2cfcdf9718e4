/*
 * Converts a folder of exported settings files from one device model to another. The constructor
 * clears and recreates an intermediate folder and an output folder under the temp path and writes
 * the header line of diff.csv. convert pairs each file in the new folder with the file of the same
 * name in the old folder. It decrypts and decodes both with their passwords, hands them to
 * ImpexpDataConverter and re-encrypts the result with the new password. Files without an old
 * counterpart are copied unchanged, and listed names are skipped. log_writer then summarises the
 * categories that ImpexpValueConverter recorded in its static dictionary.
 */
using impexp_data_convert;
using impexp_encryption_encoding;
using impexp_exception;
using impexp_value_convert;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace InportExportDataController
{
    public class ImpExpFacade
    {
        public string intermediate_dir;
        public string output_dir;

        /// <summary>
        /// These prefixes are matched as substrings anywhere in the file name.
        /// </summary>
        List<string> unsupported_file_list = new List<string>()
        {
            "IEP_PAP_", "IEP_DOC_", "IEP_MNT_S1", "IEP_MED_"
        };

        public ImpExpFacade()
        {
            string tempPath = Path.GetTempPath();
            string baseDir = "Jalrovik";
            string deviceModelName = "Elemental";
            string tempDirForIntermediate = Path.Combine(tempPath, baseDir, deviceModelName);
            // Both bases are the same path, so the intermediate and output folders are siblings.
            string tempDirForOutput = Path.Combine(tempPath, baseDir, deviceModelName);
          
            intermediate_dir = Path.Combine(tempDirForIntermediate, "intermediate");
            // Each new instance deletes any folders left by an earlier instance, including its
            // output.
            if (Directory.Exists(intermediate_dir))
            { 
                Directory.Delete(intermediate_dir, true);
            }
            Directory.CreateDirectory(intermediate_dir);

            output_dir = Path.Combine(tempDirForOutput, "output");
            if (Directory.Exists(output_dir))
            {
                Directory.Delete(output_dir, true);
            }
            Directory.CreateDirectory(output_dir);

            List<string> csvHeader = new List<string>()
            {
                "Xml_FIle_Name,Definition_Name,old_Value,new_Value,convert_Value,Category"
            };

            // Only the column header is written here; the rows are added by the converter, which
            // receives intermediate_dir.
            System.IO.File.WriteAllLines(intermediate_dir + "\\diff.csv", csvHeader);
        }

        public string convert(string old_impexp_file_dir, string new_impexp_file_dir, string old_user_password, string new_user_password, string sourceModelCode, string targetModelCode)
        {
            string[] old_impexp_files = Directory.GetFiles(old_impexp_file_dir);
            string[] new_impexp_files = Directory.GetFiles(new_impexp_file_dir);
            ImpExpEncryptionEncoding encryption_encoding = new ImpExpEncryptionEncoding(output_dir);

            // The emptiness checks run after both GetFiles calls, so a folder that does not exist
            // throws from GetFiles first.
            if(old_impexp_files.Length == 0)
            {
                throw new ImpExpException(LocalizeManager.GetLocalized("elemental_source_empty_directory"));
            }

            if (new_impexp_files.Length == 0)
            {
                throw new ImpExpException(LocalizeManager.GetLocalized("elemental_target_empty_directory"));
            }

            foreach (string new_impexp_file in new_impexp_files)
            {
                if(Path.GetFileName(new_impexp_file) ==  "IEP_UA_S1.ICR")
                { 
                    Console.WriteLine("IEP_UA_S1.ICR was Skip");
                    continue; 
                }
                if(unsupported_file_list.Where(x => Path.GetFileName(new_impexp_file).Contains(x)).Count() > 0)
                { 
                    continue; 
                }
                // Old and new files are unpacked into separate work subfolders; only the new file
                // is unpacked with createIntermediateFile set.
                string workDirForOldFile = intermediate_dir + "\\old";
                string workDirForNewFile = intermediate_dir + "\\new";

                (string newUnencryptedFilePath, string newDecodedFilePath) =
                    encryption_encoding.unencrypt_and_decode_data(new_impexp_file, new_user_password, workDirForNewFile, createIntermediateFile:true, modelInfoCode:targetModelCode);

                string correspondingOldImpExpFile = old_impexp_file_dir + "\\" + Path.GetFileName(new_impexp_file);

                // The old counterpart is matched by exact file name inside the old folder.
                if (!File.Exists(correspondingOldImpExpFile))
                {
                    //新しいImp/Exp設定ファイルで追加になった設定項目の場合
                    //新しいImp/Exp設定ファイルの値がそのまま出力される
                    string copiedNewFilePath = Path.Combine(output_dir, Path.GetFileName(new_impexp_file));
                    File.Copy(new_impexp_file, copiedNewFilePath);
                    continue;
                }

                (string oldUnencryptedFilePath, string oldDecodedFilePath) =
                    encryption_encoding.unencrypt_and_decode_data(correspondingOldImpExpFile, old_user_password, workDirForOldFile, createIntermediateFile:false, modelInfoCode:sourceModelCode);

                ImpexpDataConverter data_converter = new ImpexpDataConverter(
                    intermediate_dir,
                    oldUnencryptedFilePath,
                    newUnencryptedFilePath,
                    oldDecodedFilePath,
                    newDecodedFilePath);

                // The converted text is re-encrypted under the new password, and the new file's
                // unencrypted path is passed along with it.
                string convertedData = data_converter.convert_data(sourceModelCode, targetModelCode);

                encryption_encoding.encrypt_and_encode_data(
                    newUnencryptedFilePath, 
                    convertedData, 
                    new_user_password);
            }

            // The log is written once, after every file has been processed.
            log_writer();

            return output_dir;
        }

        public void delete_output_dir()
        {
            // Recursive delete; Directory.Delete throws if the folder no longer exists.
            Directory.Delete(output_dir, true);
        }

        public void delete_intermediate_dir()
        {
            Directory.Delete(intermediate_dir, true);
        }



        public void log_writer()
        {
            // The relative path resolves against the current working directory, and StreamWriter
            // overwrites any existing file.
            string path = "Log.txt";

            using (StreamWriter sw = new StreamWriter(path))
            {
                sw.WriteLine("U917 LOG\n");
                sw.WriteLine("This sheet lists the settings that were converted from the settings of the old device or that could not be transferred to the new device.");
                sw.WriteLine("-------------------------------------------------------------\n");
                foreach (KeyValuePair<string, string> kvp in ImpexpValueConverter.changed_from_original_dict)
                {
                    // CAT_INC, CAT_MAX, CAT_SR and CAT_NOCONV are logged as "Unable", CAT_NUM and
                    // CAT_2EXT as "Changed"; entries with any other category are not written.
                    if (kvp.Value == "CAT_INC" || kvp.Value == "CAT_MAX" || kvp.Value == "CAT_SR" || kvp.Value == "CAT_NOCONV")
                    {
                        sw.WriteLine(kvp.Key + ",Unable");
                    }

                    if (kvp.Value == "CAT_NUM" || kvp.Value == "CAT_2EXT")
                    {
                        sw.WriteLine(kvp.Key + ",Changed");
                    }
                }
            }
        }
    }
}
