namespace WELMEVIO.SetupToolUtilites.Resources {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WELMEVIO.SetupToolUtilites.Resources.StringResource", typeof(StringResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This application has a limit for number of user account registration.
        ///Please logon as the account to that adds a new account, or choose another account to register.
        ///.
        /// </summary>
        internal static string Admin_Message {
            get {
                return ResourceManager.GetString("Admin_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate value. Entry discarded..
        /// </summary>
        internal static string alreadyExist {
            get {
                return ResourceManager.GetString("alreadyExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The XML file specified is invalid..
        /// </summary>
        internal static string binFileIsInvalid {
            get {
                return ResourceManager.GetString("binFileIsInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot read data from file..
        /// </summary>
        internal static string can_not_read_data_from_file {
            get {
                return ResourceManager.GetString("can_not_read_data_from_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string cancel_btn {
            get {
                return ResourceManager.GetString("cancel_btn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are unsaved settings. Do you wish to exit the application?.
        /// </summary>
        internal static string close_question {
            get {
                return ResourceManager.GetString("close_question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The settings have been saved to the configuration file..
        /// </summary>
        internal static string completed {
            get {
                return ResourceManager.GetString("completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Config.
        /// </summary>
        internal static string config_page_title {
            get {
                return ResourceManager.GetString("config_page_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirmation.
        /// </summary>
        internal static string confirm_page_title {
            get {
                return ResourceManager.GetString("confirm_page_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic Settings.
        /// </summary>
        internal static string elemental_basic {
            get {
                return ResourceManager.GetString("elemental_basic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Convert..
        /// </summary>
        internal static string elemental_convert {
            get {
                return ResourceManager.GetString("elemental_convert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expanded Settings.
        /// </summary>
        internal static string elemental_expanded {
            get {
                return ResourceManager.GetString("elemental_expanded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import.....
        /// </summary>
        internal static string elemental_import {
            get {
                return ResourceManager.GetString("elemental_import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output group:.
        /// </summary>
        internal static string elemental_label_output_group {
            get {
                return ResourceManager.GetString("elemental_label_output_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output Directory:.
        /// </summary>
        internal static string elemental_label_output_path {
            get {
                return ResourceManager.GetString("elemental_label_output_path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password:.
        /// </summary>
        internal static string elemental_label_password {
            get {
                return ResourceManager.GetString("elemental_label_password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run-Once Settings.
        /// </summary>
        internal static string elemental_label_run {
            get {
                return ResourceManager.GetString("elemental_label_run", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Source Group:.
        /// </summary>
        internal static string elemental_label_source_group {
            get {
                return ResourceManager.GetString("elemental_label_source_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model:.
        /// </summary>
        internal static string elemental_label_source_model {
            get {
                return ResourceManager.GetString("elemental_label_source_model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Source Directory:.
        /// </summary>
        internal static string elemental_label_source_path {
            get {
                return ResourceManager.GetString("elemental_label_source_path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy by Group:.
        /// </summary>
        internal static string elemental_label_target_group {
            get {
                return ResourceManager.GetString("elemental_label_target_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy by Model:.
        /// </summary>
        internal static string elemental_label_target_model {
            get {
                return ResourceManager.GetString("elemental_label_target_model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value: .
        /// </summary>
        internal static string elemental_label_target_path {
            get {
                return ResourceManager.GetString("elemental_label_target_path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string elemental_message_error {
            get {
                return ResourceManager.GetString("elemental_message_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open.
        /// </summary>
        internal static string elemental_open {
            get {
                return ResourceManager.GetString("elemental_open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The source directory selected is empty..
        /// </summary>
        internal static string elemental_source_empty_directory {
            get {
                return ResourceManager.GetString("elemental_source_empty_directory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected source file is junk or corrupt. Please check..
        /// </summary>
        internal static string elemental_source_file_corrupt_error {
            get {
                return ResourceManager.GetString("elemental_source_file_corrupt_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please specify a valid source xml file..
        /// </summary>
        internal static string elemental_source_file_message {
            get {
                return ResourceManager.GetString("elemental_source_file_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a source file..
        /// </summary>
        internal static string elemental_source_header_file_error {
            get {
                return ResourceManager.GetString("elemental_source_header_file_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified file is not supported in the source file type..
        /// </summary>
        internal static string elemental_source_model_not_supported {
            get {
                return ResourceManager.GetString("elemental_source_model_not_supported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected source is same as the output folder. Try selecting another folder..
        /// </summary>
        internal static string elemental_source_target_output_path_error {
            get {
                return ResourceManager.GetString("elemental_source_target_output_path_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected source folder is same as a target on. Try selecting another folder..
        /// </summary>
        internal static string elemental_source_target_path_error {
            get {
                return ResourceManager.GetString("elemental_source_target_path_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The target directory selected is empty..
        /// </summary>
        internal static string elemental_target_empty_directory {
            get {
                return ResourceManager.GetString("elemental_target_empty_directory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected target file is junk or corrupt. Please check.
        /// </summary>
        internal static string elemental_target_file_corrupt_error {
            get {
                return ResourceManager.GetString("elemental_target_file_corrupt_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please specify a valid target xml file.
        /// </summary>
        internal static string elemental_target_file_message {
            get {
                return ResourceManager.GetString("elemental_target_file_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a target file.
        /// </summary>
        internal static string elemental_target_header_file_error {
            get {
                return ResourceManager.GetString("elemental_target_header_file_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified file is not supported in the target file type..
        /// </summary>
        internal static string elemental_target_model_not_supported {
            get {
                return ResourceManager.GetString("elemental_target_model_not_supported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Set Template Editor.
        /// </summary>
        internal static string error_dialog_title {
            get {
                return ResourceManager.GetString("error_dialog_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only {0} groups are supported..
        /// </summary>
        internal static string exc_exceeded_group {
            get {
                return ResourceManager.GetString("exc_exceeded_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only {0} entries are supported..
        /// </summary>
        internal static string exc_exceeded_max {
            get {
                return ResourceManager.GetString("exc_exceeded_max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only {0} numbers are supported..
        /// </summary>
        internal static string exc_exceeded_personal {
            get {
                return ResourceManager.GetString("exc_exceeded_personal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A one-touch cannot register the user ID..
        /// </summary>
        internal static string exc_include_group_id {
            get {
                return ResourceManager.GetString("exc_include_group_id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One-touch can not be registered as one-touch destination..
        /// </summary>
        internal static string exc_include_onetouch_id {
            get {
                return ResourceManager.GetString("exc_include_onetouch_id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group number is out of range {0} - {1}..
        /// </summary>
        internal static string exc_invalid_group_no {
            get {
                return ResourceManager.GetString("exc_invalid_group_no", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group one-touch is out of range {0} - {1}..
        /// </summary>
        internal static string exc_invalid_onetouch_no {
            get {
                return ResourceManager.GetString("exc_invalid_onetouch_no", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personal one-touch is out of range {0} - {1}..
        /// </summary>
        internal static string exc_invalid_personal_no {
            get {
                return ResourceManager.GetString("exc_invalid_personal_no", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The XML file specified does not exist.
        ///Please specify a valid XML file..
        /// </summary>
        internal static string file_missing {
            get {
                return ResourceManager.GetString("file_missing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected target file does not have appropriate model code to be imported..
        /// </summary>
        internal static string file_model_code_mismatch {
            get {
                return ResourceManager.GetString("file_model_code_mismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file specified cannot be accessed as it is being used by another program. Close the program and try again..
        /// </summary>
        internal static string fileIsOpen {
            get {
                return ResourceManager.GetString("fileIsOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specified XML file cannot be saved since it is being used by another program.
        ///Close the program being used and then retry..
        /// </summary>
        internal static string fileIsOpenForSave {
            get {
                return ResourceManager.GetString("fileIsOpenForSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Set Template Files (*.xc)|*.xc.
        /// </summary>
        internal static string IDRegisterCompositeCopierFileFilter {
            get {
                return ResourceManager.GetString("IDRegisterCompositeCopierFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML Files (*.xml)|*.xml.
        /// </summary>
        internal static string IDRegisterXmlFileFilter {
            get {
                return ResourceManager.GetString("IDRegisterXmlFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import.
        /// </summary>
        internal static string import_information {
            get {
                return ResourceManager.GetString("import_information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, the supplied password is not correct..
        /// </summary>
        internal static string incorrect_password {
            get {
                return ResourceManager.GetString("incorrect_password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to save the current settings?.
        /// </summary>
        internal static string isSaveCurrentTemplate {
            get {
                return ResourceManager.GetString("isSaveCurrentTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for the mail address.
        /// </summary>
        internal static string MailAddress {
            get {
                return ResourceManager.GetString("MailAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ----------------------------------.
        /// </summary>
        internal static string map_name_message {
            get {
                return ResourceManager.GetString("map_name_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapped Column.
        /// </summary>
        internal static string mapped_column_str {
            get {
                return ResourceManager.GetString("mapped_column_str", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model-Info XML file was not found. Cannot proceed..
        /// </summary>
        internal static string model_info_xmlFile_missing {
            get {
                return ResourceManager.GetString("model_info_xmlFile_missing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSV Files (*.csv)|*.csv.
        /// </summary>
        internal static string MsCsvFileFilter {
            get {
                return ResourceManager.GetString("MsCsvFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature &apos;{0}&apos; exists for the selected destination model. The destination file cannot be modified..
        /// </summary>
        internal static string msFeatureExists {
            get {
                return ResourceManager.GetString("msFeatureExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature &apos;{0}&apos; is not supported for the selected destination model. The destination file cannot be modified..
        /// </summary>
        internal static string msNotSupportedFeature {
            get {
                return ResourceManager.GetString("msNotSupportedFeature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to delete the {0}?.
        /// </summary>
        internal static string mste_delete_feature {
            get {
                return ResourceManager.GetString("mste_delete_feature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to \help\Setup Tool\English\Multi-Set Template Editor help file.chm.
        /// </summary>
        internal static string mste_help_path {
            get {
                return ResourceManager.GetString("mste_help_path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Set Template Files (*.xc)|*.xc.
        /// </summary>
        internal static string MsXCFileFilter {
            get {
                return ResourceManager.GetString("MsXCFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML Files (*.xml)|*.xml.
        /// </summary>
        internal static string MsXmlFileFilter {
            get {
                return ResourceManager.GetString("MsXmlFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ZIP Files (*.zip)|*.zip.
        /// </summary>
        internal static string MsZipFileFilter {
            get {
                return ResourceManager.GetString("MsZipFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid user list file..
        /// </summary>
        internal static string not_valid_user_list_file {
            get {
                return ResourceManager.GetString("not_valid_user_list_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok.
        /// </summary>
        internal static string ok_btn {
            get {
                return ResourceManager.GetString("ok_btn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password required.
        /// </summary>
        internal static string password_dialog_title {
            get {
                return ResourceManager.GetString("password_dialog_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search for XML files in the selected source folder and convert them in another folder..
        /// </summary>
        internal static string selectConvertDirectoryInfo {
            get {
                return ResourceManager.GetString("selectConvertDirectoryInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected perform Batch Convert but not select any target folder.Please select it..
        /// </summary>
        internal static string selectedConvertDirectoryEmpty {
            get {
                return ResourceManager.GetString("selectedConvertDirectoryEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies a default save folder where converted file is to be saved to..
        /// </summary>
        internal static string selectSaveDirectoryInfo {
            get {
                return ResourceManager.GetString("selectSaveDirectoryInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Congiguration.
        /// </summary>
        internal static string settings_title {
            get {
                return ResourceManager.GetString("settings_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Tool Multi-Set Template Files (*.xc)|*.xc.
        /// </summary>
        internal static string SetupToolCompositeCopierFileFilter {
            get {
                return ResourceManager.GetString("SetupToolCompositeCopierFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML Files (*.xml)|*.xml.
        /// </summary>
        internal static string SetupToolXmlFileFilter {
            get {
                return ResourceManager.GetString("SetupToolXmlFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify a relative or absolute path to the CSV file that contains the user information..
        /// </summary>
        internal static string specify_csv_file {
            get {
                return ResourceManager.GetString("specify_csv_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The XML file specified is invalid..
        /// </summary>
        internal static string xmlFileIsInvalid {
            get {
                return ResourceManager.GetString("xmlFileIsInvalid", resourceCulture);
            }
        }
    }
}
