namespace Fenvevo.Account.Applications.DeviceAccountingSettings.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringResource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvevo.Account.Applications.DeviceAccountingSettings.Resources.StringResource", typeof(StringResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string _2ND_SIDE {
            get {
                return ResourceManager.GetString("_2ND_SIDE", resourceCulture);
            }
        }
        
        internal static string A3 {
            get {
                return ResourceManager.GetString("A3", resourceCulture);
            }
        }
        
        internal static string A4 {
            get {
                return ResourceManager.GetString("A4", resourceCulture);
            }
        }
        
        internal static string A5 {
            get {
                return ResourceManager.GetString("A5", resourceCulture);
            }
        }
        
        internal static string ALL {
            get {
                return ResourceManager.GetString("ALL", resourceCulture);
            }
        }
        
        internal static string B4 {
            get {
                return ResourceManager.GetString("B4", resourceCulture);
            }
        }
        
        internal static string B5 {
            get {
                return ResourceManager.GetString("B5", resourceCulture);
            }
        }
        
        internal static string BOND {
            get {
                return ResourceManager.GetString("BOND", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string Cancel_account_error {
            get {
                return ResourceManager.GetString("Cancel_account_error", resourceCulture);
            }
        }
        
        internal static string Cancel_immediately {
            get {
                return ResourceManager.GetString("Cancel_immediately", resourceCulture);
            }
        }
        
        internal static string CARDSTOCK {
            get {
                return ResourceManager.GetString("CARDSTOCK", resourceCulture);
            }
        }
        
        internal static string COATED {
            get {
                return ResourceManager.GetString("COATED", resourceCulture);
            }
        }
        
        internal static string COLOR {
            get {
                return ResourceManager.GetString("COLOR", resourceCulture);
            }
        }
        
        internal static string CUSTOM1 {
            get {
                return ResourceManager.GetString("CUSTOM1", resourceCulture);
            }
        }
        
        internal static string CUSTOM2 {
            get {
                return ResourceManager.GetString("CUSTOM2", resourceCulture);
            }
        }
        
        internal static string CUSTOM3 {
            get {
                return ResourceManager.GetString("CUSTOM3", resourceCulture);
            }
        }
        
        internal static string CUSTOM4 {
            get {
                return ResourceManager.GetString("CUSTOM4", resourceCulture);
            }
        }
        
        internal static string CUSTOM5 {
            get {
                return ResourceManager.GetString("CUSTOM5", resourceCulture);
            }
        }
        
        internal static string CUSTOM6 {
            get {
                return ResourceManager.GetString("CUSTOM6", resourceCulture);
            }
        }
        
        internal static string CUSTOM7 {
            get {
                return ResourceManager.GetString("CUSTOM7", resourceCulture);
            }
        }
        
        internal static string CUSTOM8 {
            get {
                return ResourceManager.GetString("CUSTOM8", resourceCulture);
            }
        }
        
        internal static string devAccSettError {
            get {
                return ResourceManager.GetString("devAccSettError", resourceCulture);
            }
        }
        
        internal static string device_account_settings {
            get {
                return ResourceManager.GetString("device_account_settings", resourceCulture);
            }
        }
        
        internal static string ENVELOPE {
            get {
                return ResourceManager.GetString("ENVELOPE", resourceCulture);
            }
        }
        
        internal static string FOLIO {
            get {
                return ResourceManager.GetString("FOLIO", resourceCulture);
            }
        }
        
        internal static string HIGH_QUALITY {
            get {
                return ResourceManager.GetString("HIGH_QUALITY", resourceCulture);
            }
        }
        
        internal static string INDEX_TAB_DIVIDERS {
            get {
                return ResourceManager.GetString("INDEX_TAB_DIVIDERS", resourceCulture);
            }
        }
        
        internal static string Job_Accounting_Server {
            get {
                return ResourceManager.GetString("Job_Accounting_Server", resourceCulture);
            }
        }
        
        internal static string LABELS {
            get {
                return ResourceManager.GetString("LABELS", resourceCulture);
            }
        }
        
        internal static string LEDGER {
            get {
                return ResourceManager.GetString("LEDGER", resourceCulture);
            }
        }
        
        internal static string LEGAL {
            get {
                return ResourceManager.GetString("LEGAL", resourceCulture);
            }
        }
        
        internal static string LETTER {
            get {
                return ResourceManager.GetString("LETTER", resourceCulture);
            }
        }
        
        internal static string LETTERHEAD {
            get {
                return ResourceManager.GetString("LETTERHEAD", resourceCulture);
            }
        }
        
        internal static string mes_change_acc_admin_code {
            get {
                return ResourceManager.GetString("mes_change_acc_admin_code", resourceCulture);
            }
        }
        
        internal static string mes_editing_dev_acc_sett {
            get {
                return ResourceManager.GetString("mes_editing_dev_acc_sett", resourceCulture);
            }
        }
        
        internal static string NONE {
            get {
                return ResourceManager.GetString("NONE", resourceCulture);
            }
        }
        
        internal static string On_Device {
            get {
                return ResourceManager.GetString("On_Device", resourceCulture);
            }
        }
        
        internal static string Permit_Accounts {
            get {
                return ResourceManager.GetString("Permit_Accounts", resourceCulture);
            }
        }
        
        internal static string PLAIN {
            get {
                return ResourceManager.GetString("PLAIN", resourceCulture);
            }
        }
        
        internal static string PREPRINTED {
            get {
                return ResourceManager.GetString("PREPRINTED", resourceCulture);
            }
        }
        
        internal static string PREPUNCHED {
            get {
                return ResourceManager.GetString("PREPUNCHED", resourceCulture);
            }
        }
        
        internal static string Prohibit_Accounts {
            get {
                return ResourceManager.GetString("Prohibit_Accounts", resourceCulture);
            }
        }
        
        internal static string RECYCLE {
            get {
                return ResourceManager.GetString("RECYCLE", resourceCulture);
            }
        }
        
        internal static string reset_counter {
            get {
                return ResourceManager.GetString("reset_counter", resourceCulture);
            }
        }
        
        internal static string ROUGH {
            get {
                return ResourceManager.GetString("ROUGH", resourceCulture);
            }
        }
        
        internal static string Saving_device_accounting_settings___ {
            get {
                return ResourceManager.GetString("Saving_device_accounting_settings___", resourceCulture);
            }
        }
        
        internal static string Split_Accounts {
            get {
                return ResourceManager.GetString("Split_Accounts", resourceCulture);
            }
        }
        
        internal static string STATEMENT {
            get {
                return ResourceManager.GetString("STATEMENT", resourceCulture);
            }
        }
        
        internal static string THICK {
            get {
                return ResourceManager.GetString("THICK", resourceCulture);
            }
        }
        
        internal static string Total_Accounts {
            get {
                return ResourceManager.GetString("Total_Accounts", resourceCulture);
            }
        }
        
        internal static string TRANSPARENCY {
            get {
                return ResourceManager.GetString("TRANSPARENCY", resourceCulture);
            }
        }
        
        internal static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        internal static string VELLUM {
            get {
                return ResourceManager.GetString("VELLUM", resourceCulture);
            }
        }
        
        internal static string Warning_only {
            get {
                return ResourceManager.GetString("Warning_only", resourceCulture);
            }
        }
    }
}
