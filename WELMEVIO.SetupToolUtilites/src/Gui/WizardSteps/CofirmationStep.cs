/*
 * Shows the records about to be imported in a read-only grid and starts the import when the
 * operator confirms. On load the control checks whether the address book copier was selected. If
 * it was, personal entries and groups are read from the copier's source controller, merged, sorted
 * by Id and wrapped in display objects that translate the honorific and mask passwords. Otherwise
 * user accounts are turned into a string table by reflection. Both paths then hide, localize or
 * reorder columns by property name, and binding completion bolds rows whose Id is one of the group
 * Ids stored while loading.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonMultiSet.Gui;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers ;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.MultiSet.Gui.WizardSteps ;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;

using Fenvevo.Device.Controllers.UserController.ValueObjects;



using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Services.DeviceMultiSetService.Services ;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using MSTE.MultisetTemplateEditorUtilites;


namespace WELMEVIO.SetupToolUtilites.Gui.WizardSteps
{
    using UserValue = Fenvevo.Device.Controllers.UserController.ValueObjects.UserValue;
    /// <summary>
    /// Confirmation Step Class
    /// </summary>
    public partial class CofirmationStep : UserControl, IBaseStep
    {
        /// <summary>
        /// Set by the wizard through Parameters before the control loads; Load, PreviousStep and
        /// Next all cast its Copier or WizardAttachedData without null checks.
        /// </summary>
        private WizardParams parameters;
        /// <summary>
        /// Property names of PersonalAddressValue and UIPersonalAddressValue; they are matched both
        /// as reflected property names in UIPersonalAddressValue and as grid column names and
        /// header texts.
        /// </summary>
        const string SEND_KEISYOU = "SendKeisyou";
        const string UI_SEND_KEISYOU = "UiSendKeisyou";
        const string FAX_PASSWORD = "FaxPassword";
        const string SMB_LOGIN = "SmbLoginPasswd";
        const string FTP_LOGIN = "FtpLoginPasswd";

        /// <summary>
        /// Ids of group entries merged into the address book list; filled by LoadAddressBookData
        /// before the grid is bound, and read by the binding-complete handler to bold those rows.
        /// </summary>
        List<int> groupIds;
        private System.Drawing.Font boldFont;
        /// <summary>
        /// Compared exactly and case-sensitively with each selected copier's Name to choose the
        /// address book path over the user path.
        /// </summary>
        string AddressBook = "AddressBook";
        /// <summary>
        /// Name of the Id column; it is exempt from the copier's invisible-property list so group
        /// rows can still be found by their Id.
        /// </summary>
        string ID = "Id";

        /// <summary>
        /// Header texts shown in the user grid; every other column is hidden, except UserNameKana
        /// under the locale and model conditions in LoadUserLIst.
        /// </summary>
        List<string> visibleUserRowList = new List<string>(new string[] {    "UserName"
                                                                            ,"UserLogin"
                                                                            ,"UserIdCardInformation"
                                                                            ,"UserEmail"
                                                                            ,"UserAccountCode"
                                                                            ,"UserAuthority"
                                                                        });


        List<string> visibleAddressBookRowList = new List<string>(new string[] {            SEND_KEISYOU
                                                                                            ,"FaxOppositeSpeed"
                                                                                            ,"FaxOppositeCode"
                                                                                            ,"FaxOppositeRecodeWidth"
                                                                                            ,"FaxOppositeRecodeLength"
                                                                                            ,"FaxOppositeMinTimespan"
                                                                                            ,"FaxOppositeResolution"
                                                                                            ,"FaxReductionProtocol"
                                                                                    });



        public CofirmationStep()
        {
            this.InitializeComponent();
            this.Disposed += delegate { if (boldFont != null) boldFont.Dispose(); };
        }

        /// <summary>
        /// NextStep type for Confirmation step
        /// </summary>
        public Type NextStep
        {
            get { return null; }
        }

        /// <summary>
        /// WizardParams instance
        /// </summary>
        public WizardParams Parameters
        {
            get { return this.parameters; }
            set { this.parameters = value; }
        }

        /// <summary>
        /// PreviousStep type for Confirmation step
        /// </summary>
        public Type PreviousStep
        {
            get 
            {
                // Returns to the configuration step when the file type was correct, otherwise to
                // the mapping step.
                if ((parameters.WizardAttachedData as WizardParameters).IsCorrectFileType)
                    return typeof(ConfigurationStep);
                else
                    return typeof(MappingStep);
            }
        }

        /// <summary>
        /// ParentFormBackClick Event
        /// </summary>
       public void ParentFormBackClick()
       {

       }

        /// <summary>
        /// ParentFormClose 
        /// </summary>
       public void ParentFormClose()
       {
       }

        /// <summary>
        /// ParentFormNextClick Event
        /// </summary>
       public bool ParentFormNextClick() 
       {
            // Always returns true after starting the import with the current copier and the device
            // group and id chosen earlier in the wizard.
            MainForm.Instance.importTemplateFile(this.GetCurrentCopier(), null, (parameters.WizardAttachedData as WizardParameters).SelectedDeviceGroup, (parameters.WizardAttachedData as WizardParameters).SelectedDeviceId);
            return true;
        }

        /// <summary>
        /// Linear scan that stops at the first copier whose Name equals copierName; an empty list
        /// gives false.
        /// </summary>
        private bool ContainsType(List<IMultiSetCopier> list, string copierName)
        {
            foreach (IMultiSetCopier copier in list)
                if(copier.Name.Equals(copierName))
                    return true;
            return false;
        }

        private void CofirmationStep_Load(object sender, EventArgs e)
        {
            
            // Address book data wins whenever the address book copier is among the selected
            // copiers; any other selection falls back to the user list.
            if (ContainsType(((this.parameters.Copier as MultiSetCompositeCopier).SelectedCopiers), AddressBook))
                LoadAddressBookData();
            else
                LoadUserLIst();
        }


        /// <summary>
        /// Public method to give string lists
        /// </summary>
        /// <returns>Returns the string list</returns>
        internal static List<string> GetKeisyouValuesList()
        {
            // The list position is the stored honorific value, so a SendKeisyou of 2 shows the
            // localized text of "keisyou_2"; values outside 0 to 3 become empty in
            // UIPersonalAddressValue.
            List<string> sendKeisyouList = new List<string>();
            sendKeisyouList.Add(LocalizeManager.GetLocalized("keisyou_0"));
            sendKeisyouList.Add(LocalizeManager.GetLocalized("keisyou_1"));
            sendKeisyouList.Add(LocalizeManager.GetLocalized("keisyou_2"));
            sendKeisyouList.Add(LocalizeManager.GetLocalized("keisyou_3"));
            return sendKeisyouList;
        }

        /// <summary>
        /// Load AddressBook data
        /// </summary>
        private void LoadAddressBookData()
        {

            IMultiSetCopier copier = GetCurrentCopier();
            // The source controller reached through the service is the one whose personal records
            // and groups are read below.
            MultiSetAddressBookController sourceController = ((copier as MultiSetUIService).MultiSetService as AddressBookService).SourceController;


            int nAtPersonal = sourceController.GetPersonalRecordsCountFromDevice();
            List<PersonalAddressValue> addressBookDataList = new List<PersonalAddressValue>();

            BindingList<UIPersonalAddressValue> uIPersonalAddressValue = new BindingList<UIPersonalAddressValue>();

             // Personal records are fetched one by one with a 1-based index, from 1 to the count
             // the controller reports.
             for (int index = 1; index <= nAtPersonal; ++index)
             {
                 PersonalAddressValue personalAddressValue = sourceController.GetPersonalTOCRecord(index);                 
                 addressBookDataList.Add(personalAddressValue);
             }
             
             List<GroupAddressValue> g = sourceController.GetGroupTOC(); 
             this.groupIds = new List<int>();

             foreach (GroupAddressValue groupValue in g)
             {
                 // Each group becomes a PersonalAddressValue that carries the group's Id and both
                 // display names, so groups and personal entries can share one grid.
                 PersonalAddressValue personalGroupValue = new PersonalAddressValue(groupValue.Id);
                 personalGroupValue.DisplayName = groupValue.DisplayName;
                 personalGroupValue.DisplayNameKana = groupValue.DisplayNameKana;

                 this.groupIds.Add(groupValue.Id);
                 addressBookDataList.Add(personalGroupValue);
             }
            
             // Sorting by Id interleaves groups and personal entries; for example Ids 3, 7 and a
             // group with Id 5 end up in the order 3, 5, 7.
             Comparer personalAddressValueComparer = new Comparer(SortOrder.Ascending);
             addressBookDataList.Sort(personalAddressValueComparer);


             if ((parameters.WizardAttachedData as WizardParameters).IsCorrectFileType)
             {

                 foreach (PersonalAddressValue personalAddressValue in addressBookDataList)
                 {
                     UIPersonalAddressValue uiperAddressValue = new UIPersonalAddressValue(personalAddressValue);
                     uIPersonalAddressValue.Add(uiperAddressValue);
                 }

                 // Binding raises DataBindingComplete, which reads groupIds, so groupIds has to be
                 // filled before this assignment.
                 dgwImportResult.DataSource = uIPersonalAddressValue;
                 
             }

             // Each column is judged by its header text, which still equals the bound property
             // name until it is localized here.
             for (int ii = 0; ii < dgwImportResult.ColumnCount; ii++)
             {            
                
                     

                     // Properties the copier marks as invisible are hidden, except Id, which stays
                     // visible and gets a localized header in the final branch.
                     if ((copier as IMapper).InvisibleProperties.Contains(dgwImportResult.Columns[ii].HeaderText) && dgwImportResult.Columns[ii].HeaderText != ID )
                     {
                             dgwImportResult.Columns[ii].Visible = false;
                     }
                     else if (dgwImportResult.Columns[ii].HeaderText == "FaxOppositeSpeed"
                         || dgwImportResult.Columns[ii].HeaderText == "FaxOppositeCode"
                         || dgwImportResult.Columns[ii].HeaderText == "FaxOppositeRecodeWidth"
                         || dgwImportResult.Columns[ii].HeaderText == "FaxOppositeRecodeLength"
                         || dgwImportResult.Columns[ii].HeaderText == "FaxOppositeMinTimespan"
                         || dgwImportResult.Columns[ii].HeaderText == "FaxOppositeResolution"
                         || dgwImportResult.Columns[ii].HeaderText == "FaxReductionProtocol"
                         || dgwImportResult.Columns[ii].HeaderText == SEND_KEISYOU)
                         dgwImportResult.Columns[ii].Visible = false;

                     else if (dgwImportResult.Columns[ii].HeaderText == UI_SEND_KEISYOU)
                     {
                         // The translated honorific column is only shown for the Japanese locale;
                         // elsewhere it is hidden.
                         if (!LocaleChecker.IsJapan)
                             dgwImportResult.Columns[ii].Visible = false;   
                         else
                         dgwImportResult.Columns[ii].HeaderText = LocalizeManager.GetLocalized(dgwImportResult.Columns[ii].HeaderText);
                     }
                     else
                     {
                         dgwImportResult.Columns[ii].HeaderText = LocalizeManager.GetLocalized(dgwImportResult.Columns[ii].HeaderText);
                     }

                              
             }

             // Columns[UI_SEND_KEISYOU] looks the column up by its Name, which bound columns take
             // from the property name, so the loop's header changes do not affect it; the title
             // uses the SendKeisyou translation and the column moves to the fourth display
             // position.
             dgwImportResult.Columns[UI_SEND_KEISYOU].HeaderText = LocalizeManager.GetLocalized(SEND_KEISYOU);
             dgwImportResult.Columns[UI_SEND_KEISYOU].DisplayIndex = 3;


        }
        
        /// <summary>
        /// Public method to give string lists
        /// </summary>
        /// <returns>Returns the string list</returns>
        public Dictionary<int, string> GetAccessLevelList()
        {
            Dictionary<int, string> accessLevelList = new Dictionary<int, string>();
            // Convert.ToInt32 maps true to 1 and false to 0, so the admin text is stored under key
            // 1 and the user text under key 0.
            accessLevelList.Add(Convert.ToInt32(true), LocalizeManager.GetLocalized("acl_admin"));
            accessLevelList.Add(Convert.ToInt32(false), LocalizeManager.GetLocalized("acl_user"));
            return accessLevelList;
        }

        /// <summary>
        /// Load User list
        /// </summary>
        private void LoadUserLIst()
        {
            IMultiSetCopier copier = GetCurrentCopier();
            // User accounts are read from the fake user controller of the user list service behind
            // the current copier.
            FakeUserController sourceController = ((copier as MultiSetUIService).MultiSetService as UserListService).FakeUserController;

            List<UserValue> userList = new List<UserValue>();

            foreach (UserValue obj in sourceController.GetUserList().Users)
                userList.Add(obj);

            Dictionary<int, string> accessLevelList = this.GetAccessLevelList();

            // Columns are created from the public properties of UserValue, all as string columns;
            // the same property array is used for every row, so values line up with their columns.
            DataTable dataTable = new DataTable();

            UserValue userValueAtt = new UserValue(); // To get the properties of the UserController
            PropertyInfo[] pinfoArrayUserValueAtt = userValueAtt.GetType().GetProperties();

            for (int i = 0; i < pinfoArrayUserValueAtt.Length; i++){
                dataTable.Columns.Add(pinfoArrayUserValueAtt[i].Name);
            }
            
            // With no users the table keeps its columns and no rows, and the grid still binds and
            // sets up its headers below.
            if (userList.Count > 0)
            {
                List<string> strlist = new List<string>();
                string userColumnValue = "";

                foreach (UserValue userValue in userList) // For one user
                {
                    string bufName = "";
                    object userColumnObj = null;

                    for(int j = 0; j < pinfoArrayUserValueAtt.Length;j++) // For one user, get one attribute at a time
                    {

                      bufName = pinfoArrayUserValueAtt[j].Name;
                      
                      PropertyInfo pinfo = userValue.GetType().GetProperty(bufName);

                      switch (bufName){
                          
                          case "UserAuthority":
                              try{
                              // Authority is converted to a boolean, then to 0 or 1, and looked up
                              // in accessLevelList; a true value shows the localized "acl_admin"
                              // text, and any exception during conversion or lookup leaves the
                              // cell empty.
                              userColumnValue = accessLevelList[Convert.ToInt32(Convert.ToBoolean(userValue.GetType().GetProperty(bufName).GetValue(userValue, null)))];
                              }
                              catch (Exception){
                                  userColumnValue = string.Empty;
                              }
                              break;
                          case "AccountCode":
                              // Null values become empty strings so that every row gets exactly
                              // one string per column.
                              userColumnObj = userValue.GetType().GetProperty(bufName).GetValue(userValue, null);
                              userColumnValue = (userColumnObj == null) ? string.Empty : userColumnObj.ToString();
                              break;
                          default:
                              userColumnObj = userValue.GetType().GetProperty(bufName).GetValue(userValue, null);
                                       userColumnValue = (userColumnObj == null) ? string.Empty : userColumnObj.ToString();
                              break;
                      }
                      
                      strlist.Add(userColumnValue);
                    }
                    // The buffer is cleared after each row; without this, the next row would carry
                    // more values than the table has columns.
                    dataTable.Rows.Add(strlist.ToArray());
                    userColumnValue = "";
                    strlist.Clear();
                }
            }
            

           
            
                    // Binding a DataTable creates one column per table column, named after the
                    // UserValue property.
                    dgwImportResult.DataSource = dataTable;

                    for (int ii = 0; ii < dgwImportResult.ColumnCount; ii++)
                    {
                        if (!visibleUserRowList.Contains(dgwImportResult.Columns[ii].HeaderText))
                        {
                            // UserNameKana is shown only when the locale is Japanese, Chinese or
                            // Korean and the user model supports name kana; otherwise it is
                            // hidden.
                            if (dgwImportResult.Columns[ii].HeaderText.Equals("UserNameKana") && LocaleChecker.IsJapanChineseKorean && sourceController.GetUserModel().IsNameKanaSupported())
                            {
                                dgwImportResult.Columns[ii].HeaderText = LocalizeManager.GetLocalized(dgwImportResult.Columns[ii].HeaderText);
                            }
                            else
                                dgwImportResult.Columns[ii].Visible = false;
                        }
                        else
                        {
                            // Listed columns keep their visibility and only get a translated
                            // header.
                            dgwImportResult.Columns[ii].HeaderText = LocalizeManager.GetLocalized(dgwImportResult.Columns[ii].HeaderText);
                        }
                        
                    }  
           
        }

        /// <summary>
        /// Public property, used to control the custom button visibility of the step.
        /// </summary>
        public bool CustomButton1Visible
        {
            get { return false; }
        }

        /// <summary>
        /// Public property, used to control the custom button visibility of the step.
        /// </summary>
        public bool CustomButtonVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Public property, used to control the text of the Custom button 1.
        /// </summary>
        public string CustumButton1Title
        {
            get { return null; }
        }

        /// <summary>
        /// Public property, used to control the text of the Custom button.
        /// </summary>
        public string CustumButtonTitle
        {
            get { return null; }
        }

        /// <summary>
        /// Called when the Step needs to know that the Custom1 button has been clicked.
        /// </summary>
        public void ParentFormCustomButton1Click()
        {
        }

        /// <summary>
        /// Called when the Step needs to know that the Custom button has been clicked.
        /// </summary>
        public void ParentFormCustomButtonClick()
        {
        }

        /// <summary>
        /// Public Interfaced property.
        /// </summary>
        public string SubTitle
        {
            get { return null; }
        }

        /// <summary>
        /// Public Interfaced property.
        /// </summary>
        public string Title
        {            
           get {   
               return LocalizeManager.GetLocalized("confirm_page_title");
           }
        }

        /// <summary>
        /// To get current Copier
        /// </summary>
        /// <returns></returns>
        private IMultiSetCopier GetCurrentCopier()
        {
            // Takes the first copier of the first group list; CopyTo into a one-element array
            // requires exactly one group, and that group needs at least one copier.
            Dictionary<string, List<IMultiSetCopier>>.ValueCollection values = (this.parameters.Copier as MultiSetCompositeCopier).GroupsCopiers.Values;
            List<IMultiSetCopier>[] valueArray = new List<IMultiSetCopier>[1];
            values.CopyTo(valueArray, 0);
            return valueArray[0][0];
        }

        private void dgwImportResult_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

            int id;
            if (groupIds == null || !dgwImportResult.Columns.Contains(ID))
                return;
            // In dgwImportResult set the style of UserGroup users  
            foreach (DataGridViewRow dr in dgwImportResult.Rows)
            {
                // Cells are found by column name, so the Id cell is located even after its header
                // is localized; a row is bolded only when its Id parses as an integer and is one
                // of the stored group Ids.
                if (Int32.TryParse(dr.Cells[ID].Value.ToString(), out id) && groupIds.Contains(id ))
                {
                    // The bold font copies the family and size of the grid's default cell font, so
                    // only the style differs from the other rows.
                    if (boldFont == null)
                        boldFont = new System.Drawing.Font(dgwImportResult.DefaultCellStyle.Font.FontFamily, dgwImportResult.DefaultCellStyle.Font.Size, System.Drawing.FontStyle.Bold);
                    dr.DefaultCellStyle.Font = boldFont;
                }
            }

        }

        private class Comparer : IComparer<PersonalAddressValue>
        {
            /// <summary>
            /// Static, so every Comparer constructed sets the direction for all instances;
            /// Ascending gives 1 and Descending gives -1.
            /// </summary>
            static int sortOrderModifier = 1;

            public Comparer(SortOrder sortOrder)
            {
                if (sortOrder == SortOrder.Descending)
                {
                    sortOrderModifier = -1;
                }
                else if (sortOrder == SortOrder.Ascending)
                {
                    sortOrderModifier = 1;
                }
            }
            /// <summary>
            /// Orders by Id only; for Ids 5 and 3 with an ascending order it returns 1, placing 5
            /// after 3, and equal Ids compare as 0.
            /// </summary>
            int IComparer<PersonalAddressValue>.Compare(PersonalAddressValue x, PersonalAddressValue y)
            {
                if (x.Id > y.Id)
                    return Comparer.sortOrderModifier;
                else if (x.Id < y.Id)
                    return -1 * sortOrderModifier;
                else
                    return 0;
            }
        }// class end

        /// <summary>
        /// UIPersonalAddressValue inherits the PersonalAddressValue.
        /// Used for show the Keisyou value on the screen.
        /// </summary>
        private class UIPersonalAddressValue : PersonalAddressValue
        {
            private string uiSendKeisyou;
            public UIPersonalAddressValue(PersonalAddressValue personalAddressValue)
            {
                string userColumnValue = string.Empty;
                object obj = null;
                // The list is rebuilt for every wrapped entry, so each row's honorific text comes
                // from the current localization.
                List<string> sendKeisyouList = GetKeisyouValuesList();

                // Every public property of the source entry is copied by reflection onto this
                // object, so each one needs a setter here.
                PropertyInfo[] pinfoArrayPerAdValAtt = personalAddressValue.GetType().GetProperties();
                foreach (PropertyInfo pinfo in pinfoArrayPerAdValAtt)
                {
                    switch (pinfo.Name)
                    {

                        // The numeric honorific is not copied; its translated text is stored in
                        // UiSendKeisyou instead, and an out-of-range or unconvertible value gives
                        // an empty string.
                        case SEND_KEISYOU:
                            try
                            {
                                userColumnValue = sendKeisyouList[Convert.ToInt32(personalAddressValue.GetType().GetProperty(pinfo.Name).GetValue(personalAddressValue, null))];
                            }
                            catch
                            {
                                userColumnValue = string.Empty;
                            }
                            this.GetType().GetProperty(UI_SEND_KEISYOU).SetValue(this, userColumnValue, null);
                            break;

                        // The three password properties are always replaced with sixteen
                        // asterisks, whatever their real value, so the grid never shows the stored
                        // passwords.
                        case FAX_PASSWORD:
                        case SMB_LOGIN:
                        case FTP_LOGIN:
                            userColumnValue = "****************";
                            this.GetType().GetProperty(pinfo.Name).SetValue(this, userColumnValue, null);
                            break;

                        // Every other property, Id included, is copied unchanged, which keeps the
                        // Id needed for sorting and group highlighting.
                        default:
                            obj = personalAddressValue.GetType().GetProperty(pinfo.Name).GetValue(personalAddressValue, null);
                            this.GetType().GetProperty(pinfo.Name).SetValue(this, obj, null);                            
                            break;
                    }
                }   

            }

            /// <summary>
            /// Holds the translated honorific; it is bound as the UiSendKeisyou column that Load
            /// retitles and moves.
            /// </summary>
            public string UiSendKeisyou
            {
                get { return uiSendKeisyou; }
                set { uiSendKeisyou = value; }
            }
        }//class end
    }// main class end
}
