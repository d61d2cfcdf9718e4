using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Fenvevo.Core.Services.Configuration;
using WELMEVIO.SetupTool;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;

using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;


namespace WELMEVIO.SetupToolUtilites
{
    public static class Utilites
    {

        #region Helpers

        internal enum MultiSetTemplateType
        {
            Users = 0,
            AddressBook = 1,
            DefaultSettings = 2,
            SystemSettings = 3,
            NetworkSettings = 4,
            DocumentBox = 5,
            PAC = 6,
            NetworkGroups = 7,
            VMB = 8,
            Unknown = 9
        }


        internal static void ModifyTemplateFile(string sourceFilePath, string targetFilePath, string modelName)
        {
            //Get the template type
            IMultiSetCopier copier = CoperUtilites.GetTemplateType(sourceFilePath);

            if (copier == null)
            {
               
                MessageBox.Show(LocalizeManager.GetLocalized("xmlFileIsInvalid"), "Multi-Set Template Editor",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            copier.SetDestinationType(modelName);

            try
            {
                copier.SetSourceFile(sourceFilePath);
                
            }
            catch (SourceCommunicationException exSource)
            {
                MessageBox.Show("Cannot read from source");
                return;
            }
            //Get the modified configuration from user.
            copier.ViewAndEdit();
            
            //Embed target to the copier instance and Copy
            copier.SetDestinationFile(targetFilePath);

            //Clear the output target devices
            copier.ClearDestinationDevices();
            
            //Copy
            copier.Copy();
            

        }

        #endregion


        #region Properties
        public static string HelpFilePath
        {
            get
            {
                return Application.StartupPath + LocalizeManager.GetLocalized("mste_help_path");

                
            }
        }

        /// <summary>
        /// Gets a value indicating whether OEM mode or not.
        /// </summary>
        public static bool IsOem
        {
            get
            {
                return Configuration.Oem;
            }
        }

        /// <summary>
        /// Gets a value indicating whether Use all Brand in OEM mode or not.
        /// </summary>
        public static bool IsUseAllOemBrands
        {
            get
            {
                return SetupTool.Utilites.IsUseAllOemBrands;
            }
        }

        /// <summary>Get OEM Brand list.</summary>
        public static List<string> GetOemBrand
        {
            get
            {
                return SetupTool.Utilites.GetOemBrand;
            }
        }

        /// <summary>
        /// Gets a value indicating whether AddJalrovikModelInOem is selected or not.
        /// </summary>
        public static bool IsAddJalrovikModelInOem 
        {
            get
            {
                return SetupTool.Utilites.IsAddJalrovikModelInOem;
            }
        }

        #endregion

        /// <summary>Copy source directory to dest directory</summary>
        /// <param name="sourceDir">Path of source directory.</param>
        /// <param name="destinationDir">Path of destination directory.</param>
        /// <param name="recursive">If True, all sub directories will be created as well and files will be copied from source directory to destination directory.</param>
        public static void CopyDirectory(string sourceDir, string destinationDir, bool recursive)
        {
            // Get information about the source directory
            var dir = new DirectoryInfo(sourceDir);

            // Check if the source directory exists
            if (!dir.Exists)
                throw new DirectoryNotFoundException("Source directory not found: " + dir.FullName);

            // Cache directories before we start copying
            DirectoryInfo[] dirs = dir.GetDirectories();

            // Create the destination directory
            if (!Directory.Exists(destinationDir))
            {
                Directory.CreateDirectory(destinationDir);
            }

            // Get the files in the source directory and copy to the destination directory
            foreach (FileInfo file in dir.GetFiles())
            {
                string targetFilePath = Path.Combine(destinationDir, file.Name);
                file.CopyTo(targetFilePath, true);
            }

            // If recursive and copying subdirectories, recursively call this method
            if (recursive)
            {
                foreach (DirectoryInfo subDir in dirs)
                {
                    string newDestinationDir = Path.Combine(destinationDir, subDir.Name);
                    CopyDirectory(subDir.FullName, newDestinationDir, true);
                }
            }
        }



    }
}
