  /*
   * Converts device user data both ways between the device's user-list and simple-login files and
   * one XML document of type DeviceUserList_v5_2_SimpleLogins. On export, entryToXML reads the
   * device files through ObjectConverter and turns each entry into a DeviceUserListItem with
   * setUserListToSchema and setSimpleLoginToSchema. It then writes the schema to a temp XML file
   * and publishes its path through the FileInfomation singleton. On import, xmlToEntry reads the
   * XML and calls createUserListFile, then createSimpleLoginFile when IsSetupTool() holds; both
   * build device entries from template entries and save them. Passwords are protected on export
   * and unprotected on import.
   */
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.IO;
  using System.Xml.Serialization;
  using InportExportDataController.EntryParser;
  using InportExportDataController.ModelData;
  using Fenvevo.Core.Security.Protection;
  using Fenvevo.Core.Security.Protection.Encrypter;
  using JalnerioProConfig.Controllers.AddressBook.InportExportDataController;
  
  namespace InportExportDataController.EntryParser {
      /// <summary>
      /// ユーザリスト項目解析クラス
      /// </summary>
      internal class UserListEntryParser : EntryParser {

          /// <summary>
          /// U917ファイルパス
          /// </summary>
          public string OpenFilePath_U917 = null;

          /// <summary>
          /// 新アイコンが適用されている機種のリスト。
          /// これ以降の機種で新アイコンが初期化されるようになったら
          /// この配列に追加
          /// </summary>
          private ArrayList simpleLoginNewIconSetModels = new ArrayList(
              new string[] {
                  // 13X-X
                  "02XC", "02XF", "02XD", "02ZS", "02V5", "02Z7",
                  // 150-X
                  "0C0V", "0C12", "0C1D", "0C1C", "0C0D", "0C22",
                  "02V9", "02ZW",
                  //150-XXX
                  "0C2N", "0C2G", "0C2L"
          });

          /// <summary>
          /// Does no setup of its own. simpleLoginNewIconSetModels is filled by its initializer,
          /// and OpenFilePath_U917 stays null until entryToXML sets it.
          /// </summary>
          public UserListEntryParser() {
          }

          /// <summary>
          /// 各データをユーザリストスキーマに載せ、シリアライズ＆XML化する
          /// </summary>
          /// <param name="U917FilePath">U917ファイルパス</param>
          /// <param name="password">署名・暗号化時パスワード</param>
          /// <param name="headerInfo">署名・暗号化時ヘッダ情報</param>
          private DeviceUserList_v5_2_SimpleLogins InitializationSchema() {
              // Creates an empty schema whose Item array stays null until entryToXML assigns one.
              // On the non-setup path a failed read therefore leaves Item null, and the XML then
              // carries no user items at all.
              DeviceUserList_v5_2_SimpleLogins schema = new DeviceUserList_v5_2_SimpleLogins();
              return schema;
          }

          /// <summary>
          /// Exports device users to XML. On the setup-tool path two files are read, the IEP_UA_S1
          /// user list and the IEP_UA_S8 simple logins, and merged into one item array. Otherwise
          /// U917FilePath itself is read as the only file, and it holds users alone.
          /// </summary>
          public void entryToXML(String U917FilePath, String password, ObjectConverter.HeaderInfo headerInfo) {
              // Must be stored before any mapping runs. setSimpleLoginToSchema calls
              // GetUserEnrtyById, which reads users again from this field; with the field still
              // null, the Replace call inside GetUserEntryFromU917File would throw.
              this.OpenFilePath_U917 = U917FilePath;

              // Running total over both files. A read that succeeds adds its entry count and a
              // failed read adds nothing, so the array built below is sized to exactly the entries
              // that were loaded.
              int userNum = 0;

              DeviceUserList_v5_2_SimpleLogins userListSchema = InitializationSchema();

              // IsSetupTool() chooses the layout. The setup tool locates the user list and the
              // simple logins through getFIlePath with a file key; the other branch treats the
              // given path as the single user-list file.
              if (IsSetupTool()) {
                  ObjectConverter.User.UserInformation userInformationClass = new ObjectConverter.User.UserInformation();
                  telbelia_user_list.USER_INFORMATION_ENTRY[] userInfoEntryList = null;
                  ObjectConverter.HeaderInfo userInfohaederInfo = new ObjectConverter.HeaderInfo();
                  // On any result other than SUCCESS, userInfoEntryList stays null, the count is
                  // unchanged and the user mapping step below is skipped. The simple-login file is
                  // still read on its own.
                  ObjectConverter.CONVERT_RESULT cnvResult = userInformationClass.deserialize(getFIlePath(U917FilePath, "IEP_UA_S1"), ref userInfohaederInfo, password, true);

                  if (cnvResult == ObjectConverter.CONVERT_RESULT.SUCCESS) {
                      userInfoEntryList = userInformationClass.getUserInformation();
                      userNum = userInfoEntryList.Length + userNum;
                  }

                  ObjectConverter.User.SimpleLoginInformation simpleLoginInfoClass = new ObjectConverter.User.SimpleLoginInformation();
                  telbelia_authentication_authorization_setting.SIMPLE_LOGIN_INFORMATION_ENTRY[] simpleLoginInfoEntryList = null;
                  // A fresh HeaderInfo is created for the second read. This keeps header data
                  // received by ref from the user-file read out of the simple-login deserialize.
                  userInfohaederInfo = new ObjectConverter.HeaderInfo();
                  cnvResult = simpleLoginInfoClass.deserialize(getFIlePath(U917FilePath, "IEP_UA_S8"), ref userInfohaederInfo, password, true);

                  if (cnvResult == ObjectConverter.CONVERT_RESULT.SUCCESS) {
                      simpleLoginInfoEntryList = simpleLoginInfoClass.getSimpleLoginInformation();
                      userNum = simpleLoginInfoEntryList.Length + userNum;

                  }

                  // Sized from both counts. For example, 5 users and 3 simple logins give 8 slots:
                  // users fill 0 to 4, and setSimpleLoginToSchema then starts at the first null
                  // slot, index 5. If both reads fail the array has length 0, so Item becomes an
                  // empty array rather than null.
                  DeviceUserListItem[] deviceUserItemList = new DeviceUserListItem[userNum];

                  // Users are placed first. setSimpleLoginToSchema and setUserListToSchema both
                  // start at the first null slot, so swapping these two calls would put simple
                  // logins ahead of users in the XML.
                  if (null != userInfoEntryList && userInfoEntryList.Length > 0) {
                      deviceUserItemList = setUserListToSchema(userInfoEntryList, deviceUserItemList);
                  }

                  if (null != simpleLoginInfoEntryList && simpleLoginInfoEntryList.Length > 0) {
                      // The caller's password is passed on so the simple-login mapping can reopen
                      // the user file and turn each local login's user id into a login name.
                      deviceUserItemList = setSimpleLoginToSchema(simpleLoginInfoEntryList, deviceUserItemList, password);
                  }

                  userListSchema.Item = deviceUserItemList;
              } else {
                  ObjectConverter.User.UserInformation userInformationClass = new ObjectConverter.User.UserInformation();
                  telbelia_user_list.USER_INFORMATION_ENTRY[] userInfoEntryList = null;
                  ObjectConverter.HeaderInfo userInfohaederInfo = new ObjectConverter.HeaderInfo();
                  // Here U917FilePath is itself the user-list file and there is no simple-login
                  // read, so the XML holds only User items.
                  ObjectConverter.CONVERT_RESULT cnvResult = userInformationClass.deserialize(U917FilePath, ref userInfohaederInfo, password, true);

                  if (cnvResult == ObjectConverter.CONVERT_RESULT.SUCCESS) {
                      userInfoEntryList = userInformationClass.getUserInformation();
                      // Sized exactly to the entry count, so every slot is filled unless
                      // setUserListToSchema skips an entry.
                      DeviceUserListItem[] deviceUserItemList = new DeviceUserListItem[userInfoEntryList.Length];
                      deviceUserItemList = setUserListToSchema(userInfoEntryList, deviceUserItemList);
                      userListSchema.Item = deviceUserItemList;
                  }
              }

              // Fixed file name in the system temp folder. FileMode.Create truncates any existing
              // file, so each export replaces the XML left by the previous one.
              String xmlFile = Path.GetTempPath() + "DeviceUserList_v5_2_SimpleLogins.xml";
  
              XmlSerializer serializerDevice = new XmlSerializer(typeof(DeviceUserList_v5_2_SimpleLogins));
              FileStream fsDevice = new FileStream(xmlFile, FileMode.Create);
              // XmlSerializer writes the whole schema, including the mixed Item array of User and
              // SimpleLogin items, as one document.
              serializerDevice.Serialize(fsDevice, userListSchema);
              fsDevice.Close();
              // The temp path goes to the FileInfomation singleton only after the stream has been
              // closed, so the file is complete when the path becomes visible.
              FileInfomation.getInstance().XMLTempFilePath = xmlFile;
          }

          /// <summary>
          ///XMLファイル⇒機種毎ファイル変換処理
          /// </summary>
          /// <param name="xmlFilePath">XMLファイルパス</param>
          /// <param name="password">署名・暗号化時パスワード</param>
          /// <returns></returns>
          public ArrayList xmlToEntry(String xmlFilePath, String password) {
              // Collects the paths of the files that were saved successfully. A save that fails
              // adds nothing, so the returned list shows which files were written.
              ArrayList savedFilePathList = new ArrayList();
              // zipPassword is a field and must be set before any file is built.
              // createUserListFile and createSimpleLoginFile pass it to serialize, and the
              // simple-login id lookup reads the saved user file back with it.
              zipPassword = password;

              XmlSerializer serializer = new XmlSerializer(typeof(DeviceUserList_v5_2_SimpleLogins));
              // FileMode.Open requires the file to exist. The finally block closes the stream even
              // when Deserialize throws on malformed XML, and the exception still reaches the
              // caller.
              FileStream fs = new FileStream(xmlFilePath, FileMode.Open);
              DeviceUserList_v5_2_SimpleLogins userListSchema;
              try {
                  userListSchema = (DeviceUserList_v5_2_SimpleLogins)serializer.Deserialize(fs);
              } finally {
                  fs.Close();
              }
              // The user-list file has to be written first. createSimpleLoginFile looks up local
              // user ids by reading back the saved path containing UA_S1 from savedFilePathList,
              // so reversing the two calls would leave that lookup with no file.
              savedFilePathList = createUserListFile(userListSchema, savedFilePathList);

              // Only the setup-tool layout has a separate simple-login file; on the other path
              // SimpleLogin items in the XML are not written to any file.
              if (IsSetupTool()) {
                  savedFilePathList = createSimpleLoginFile(userListSchema, savedFilePathList);
              }
              return savedFilePathList;
          }

          /// <summary>
          /// ユーザリストファイルを作成する
          /// (userInfoClass,userNumber,UserListSchema → UserInfoEntryList)
          /// </summary>
          /// <param name="UserInfoEntryList">ユーザ リスト スキーマ</param>
          /// <param name="savedFilePathList">保存ファイルパスリスト</param>
          private ArrayList createUserListFile(DeviceUserList_v5_2_SimpleLogins userListSchema, ArrayList savedFilePathList) {

              // Entries are collected in output order. Admin entries are inserted at index 0, and
              // all other users follow in XML order.
              List<telbelia_user_list.USER_INFORMATION_ENTRY> userInfoEntryList = new List<telbelia_user_list.USER_INFORMATION_ENTRY>();
              // Ids for non-Admin users start at 2 because id 1 goes to the Admin login. For
              // example, XML items UserA, Admin, UserB give UserA id 2, Admin id 1 and UserB id 3,
              // saved in the order Admin, UserA, UserB. SimpleLogin items use up no id.
              int idCount = 2;

              // With no Item array the loop is skipped and an empty user list is still saved
              // below.
              if (userListSchema.Item != null) {
                  // ユーザリストスキーマからユーザリストを作成する
                  foreach (DeviceUserListItem userItem in userListSchema.Item) {
                      telbelia_user_list.USER_INFORMATION_ENTRY userInfoEntry = new telbelia_user_list.USER_INFORMATION_ENTRY();

                      ObjectConverter.User.UserInformation userInformationClass = new ObjectConverter.User.UserInformation();
                      telbelia_user_list.USER_INFORMATION_ENTRY[] userInfoEntryListTmp = null;
                      ObjectConverter.HeaderInfo userInfohaederInfo = new ObjectConverter.HeaderInfo();

                      // Each item starts from a fresh template, the first entry of the dummy
                      // IEP_UA_S1 file read with an empty password. Fields the XML does not set
                      // keep the template's values. job_authorization, power_user_authority and
                      // personalize are edited in place on the template's objects rather than
                      // created here. If the read fails, the empty entry created above is used
                      // instead.
                      ObjectConverter.CONVERT_RESULT cnvResult = userInformationClass.deserialize(getDummyFile("IEP_UA_S1"), ref userInfohaederInfo, "", false);
                      // The header supplies machine_code, which chooses the Admin user type below.
                      ObjectConverter.HeaderInfo header = setHeaderModelInfo();

                      if (cnvResult == ObjectConverter.CONVERT_RESULT.SUCCESS) {
                          userInfoEntryListTmp = userInformationClass.getUserInformation();
                          userInfoEntry = userInfoEntryListTmp[0];
                      }

                      // Only User items produce user entries. SimpleLogin items pass through this
                      // loop without adding anything, even though a template was read for them,
                      // and are handled by createSimpleLoginFile.
                      if (userItem.Type == DeviceUserListItemType.User) {
                          //Add add email
                          userInfoEntry.email_address = userItem.UserEmail;
                          userInfoEntry.user_typeSpecified = true;
                          userInfoEntry.idSpecified = true;

                          // The comparison is exact and case-sensitive, so only the login name
                          // Admin gets id 1 and the front position.
                          if (userItem.UserLogin == "Admin") {
                              userInfoEntry.login_user_name = userItem.UserLogin;
                              userInfoEntry.id = 1;
                              //Admin用
                              if (header.machine_code == "02PL" || 
                                  header.machine_code == "02PV" ||
                                  header.machine_code == "02PX" ||
                                  header.machine_code == "02NZ" ||
                                  header.machine_code == "02NM" ||
                                  header.machine_code == "02NW" || 
                                  header.machine_code == "02PC" || 
                                  header.machine_code == "02R4" ||
                                  header.machine_code == "02R7" ||
                                  header.machine_code == "02R9" ||
                                  header.machine_code == "02S1" ||
                                  header.machine_code == "02S5" ||
                                  header.machine_code == "02V1" ||
                                  header.machine_code == "02TZ" ||
                                  header.machine_code == "02TG" ||
                                  header.machine_code == "02TA" ||
                                  header.machine_code == "02V5" ||
                                  header.machine_code == "02WL" ||
                                  header.machine_code == "02WF" ||
                                  header.machine_code == "02XT" ||
                                  header.machine_code == "02P1" ||
                                  header.machine_code == "02P3" ||
                                  header.machine_code == "02SZ" ||
                                  header.machine_code == "02WM" ||
                                  header.machine_code == "02WR" ||
                                  header.machine_code == "02WS" ||
                                  header.machine_code == "02ZK" ||
                                  header.machine_code == "02XF" ||
                                  header.machine_code == "02XD" ||
                                  header.machine_code == "02XC" ||
                                  header.machine_code == "02Z7" ||
                                  header.machine_code == "02ZS" ||
                                  header.machine_code == "0C0A" ||
                                  header.machine_code == "0C0V" ||
                                  header.machine_code == "0C12" ||
                                  header.machine_code == "0C1C" ||
                                  header.machine_code == "0C1D" ||
                                  header.machine_code == "02V9" ||
                                  header.machine_code == "02ZW" ||
                                  header.machine_code == "0C0D" ||
                                  header.machine_code == "0C22" ||
                                  header.machine_code == "0C2G" ||
                                  header.machine_code == "0C2L" ||
                                  header.machine_code == "0C2N" ||
                                  header.machine_code == "0C30" ||
                                  header.machine_code == "0C32") {
                                  // Admin on any listed machine code becomes Powerful, and on any
                                  // other code Typical. Either value can still be replaced below,
                                  // because a UserAuthority other than "1" sets General.
                                  userInfoEntry.user_type = telbelia_user_list.USER_TYPE.Powerful;
                              } else {
                                  userInfoEntry.user_type = telbelia_user_list.USER_TYPE.Typical;
                              }
                          } else {
                              userInfoEntry.login_user_name = userItem.UserLogin;
                              // Every non-Admin user takes the next id in XML order, whatever id
                              // the entry had on the device, so ids are renumbered on each import.
                              userInfoEntry.id = idCount;
                              idCount = idCount + 1;
                          }

                          userInfoEntry.user_name = userItem.UserName;
                          userInfoEntry.furigana = userItem.UserNameKana;
                          // The XML holds the text written by protectPasswrord on export.
                          // unProtectPasswrord turns it back into the value stored in the device
                          // entry, and a null or empty value becomes an empty string.
                          userInfoEntry.login_user_password = unProtectPasswrord(userItem.UserPassword);

                          // A null UserAuthType leaves authentication_information as the template
                          // has it. Otherwise only the exact name of AUTHENTICATION_TYPE.Local
                          // maps to Off; any other text, including the Network name, maps to On.
                          if (null != userItem.UserAuthType) {
                              userInfoEntry.authentication_informationSpecified = true;

                              //Add Add network auth target XML tag
                              if (userItem.UserAuthType.Equals(Enum.GetName(typeof(AUTHENTICATION_TYPE), AUTHENTICATION_TYPE.Local))) {
                                  userInfoEntry.authentication_information = telbelia_user_list.AUTHENTICATION_INFORMATION_TYPE.Off;
                              } else {
                                  userInfoEntry.authentication_information = telbelia_user_list.AUTHENTICATION_INFORMATION_TYPE.On;
                              }
                          }

                          //Add add domain name tag
                          if (null != userItem.UserDomainName) {
                              userInfoEntry.domain_name = userItem.UserDomainName;
                          }

                          //Add add group id tag
                          if (null != userItem.UserGroupID) {
                              // The group id must parse as an int. Non-numeric text makes
                              // int.Parse throw, and the exception leaves createUserListFile,
                              // unlike the account code below, which falls back to a fixed value.
                              userInfoEntry.group_id = int.Parse(userItem.UserGroupID);
                              userInfoEntry.group_idSpecified = true;
                          }

                          //Add add LDAP Full name tag
                          if (null != userItem.IsLDAPEnabled) {
                              // IsLDAPEnabled holds a number as text, which is copied into
                              // ldap_full_name. Like the group id, it must parse as an int.
                              userInfoEntry.ldap_full_name = int.Parse(userItem.IsLDAPEnabled);
                              userInfoEntry.ldap_full_nameSpecified = true;
                          }

                          try {
                              // The parsed number is discarded; the call only tests the text.
                              // "123" is kept as "123". "Other", "abc", an empty string, null or a
                              // value too large for an int all make int.Parse throw and become
                              // "OTHER". setUserListToSchema turns "OTHER" back into "Other", so
                              // the value survives a round trip.
                              int.Parse(userItem.UserAccountID);
                              userInfoEntry.account_code = userItem.UserAccountID;
                          } catch (Exception e) {
                              userInfoEntry.account_code = "OTHER";
                          }

                          userInfoEntry.access_levelSpecified = true;

                          // Only the exact text "1" means administrator; any other value,
                          // including null, gives a general user. For example, Admin with "1"
                          // keeps the type chosen from the machine code, and Admin with "0"
                          // becomes General. Any other login with "1" becomes Powerful with
                          // Administrator access.
                          if (userItem.UserAuthority == "1") {
                              userInfoEntry.access_level = telbelia_user_list.ACCESS_LEVEL_TYPE.Administrator;

                              if (userItem.UserLogin != "Admin") {
                                  //管理者だが、Adminでない場合は、固定化権限から変更不可のためパワーユーザにして、管理者を設定する
                                  userInfoEntry.user_type = telbelia_user_list.USER_TYPE.Powerful;
                              }
                          } else {
                              userInfoEntry.access_level = telbelia_user_list.ACCESS_LEVEL_TYPE.GeneralUser;
                              userInfoEntry.user_type = telbelia_user_list.USER_TYPE.General;
                          }

                          // job is the template's own object, so the assignments below change
                          // userInfoEntry directly. Each restriction is written only when its
                          // Specified flag is set in the XML; otherwise the template's value and
                          // flag stay as they are.
                          telbelia_user_list.JOB_AUTHORIZATION_ENTRY job = userInfoEntry.job_authorization;
                          if (userItem.UserRPrintBlackAndWhiteSpecified) {
                              // GetPermitProhibit inverts the sense: LocalBool.True gives
                              // PERMIT_PROHIBIT_TYPE.Off, and False or any other value gives On.
                              job.print_restriction_black_and_white = GetPermitProhibit(userItem.UserRPrintBlackAndWhite);
                              job.print_restriction_black_and_whiteSpecified = true;
                          }
                          if (userItem.UserRPrintFullColorSpecified) {
                              job.print_restriction_full_color = GetPermitProhibit(userItem.UserRPrintFullColor);
                              job.print_restriction_full_colorSpecified = true;
                          }
                          if (userItem.UserRCopyBlackAndWhiteSpecified) {
                              job.copy_restriction_black_and_white = GetPermitProhibit(userItem.UserRCopyBlackAndWhite);
                              job.copy_restriction_black_and_whiteSpecified = true;
                          }
                          if (userItem.UserRCopySingleColorSpecified) {
                              job.copy_restriction_single_color = GetPermitProhibit(userItem.UserRCopySingleColor);
                              job.copy_restriction_single_colorSpecified = true;
                          }
                          if (userItem.UserRCopyFullColorSpecified) {
                              job.copy_restriction_full_color = GetPermitProhibit(userItem.UserRCopyFullColor);
                              job.copy_restriction_full_colorSpecified = true;
                          }
                          if (userItem.UserRFaxTXSpecified) {
                              job.fax_send_restriction = GetPermitProhibit(userItem.UserRFaxTX);
                              job.fax_send_restrictionSpecified = true;
                          }
                          if (userItem.UserRSendSpecified) {
                              job.send_restriction = GetPermitProhibit(userItem.UserRSend);
                              job.send_restrictionSpecified = true;
                          }
                          if (userItem.UserRStoringInBoxSpecified) {
                              job.storing_restriction_in_box = GetPermitProhibit(userItem.UserRStoringInBox);
                              job.storing_restriction_in_boxSpecified = true;
                          }
                          if (userItem.UserRStoringInMemorySpecified) {
                              job.storing_restriction_in_memory = GetPermitProhibit(userItem.UserRStoringInMemory);
                              job.storing_restriction_in_memorySpecified = true;
                          }

                          telbelia_user_list.POWER_USER_AUTHORITY_ENTRY puAuth = userInfoEntry.power_user_authority;
                          // Unlike job_authorization, the power-user block is null-checked. When
                          // the template has no such block, the six power-user settings from the
                          // XML are not written.
                          if (null != puAuth) {
                              if (userItem.UserRPowerUserPaperSettingSpecified) {
                                  puAuth.power_user_authority_1 = GetPermitProhibit(userItem.UserRPowerUserPaperSetting);
                                  puAuth.power_user_authority_1Specified = true;
                              }
                              if (userItem.UserRPowerUserAddressBookSpecified) {
                                  puAuth.power_user_authority_2 = GetPermitProhibit(userItem.UserRPowerUserAddressBook);
                                  puAuth.power_user_authority_2Specified = true;
                              }
                              if (userItem.UserRPowerUserAuthJobAccDocBoxSpecified) {
                                  puAuth.power_user_authority_3 = GetPermitProhibit(userItem.UserRPowerUserAuthJobAccDocBox);
                                  puAuth.power_user_authority_3Specified = true;
                              }
                              if (userItem.UserRPowerUserNetworkSettingSpecified) {
                                  puAuth.power_user_authority_4 = GetPermitProhibit(userItem.UserRPowerUserNetworkSetting);
                                  puAuth.power_user_authority_4Specified = true;
                              }
                              if (userItem.UserRPowerUserBasicSettingSpecified) {
                                  puAuth.power_user_authority_5 = GetPermitProhibit(userItem.UserRPowerUserBasicSetting);
                                  puAuth.power_user_authority_5Specified = true;
                              }
                              if (userItem.UserRPowerUserAdvanceSettingSpecified) {
                                  puAuth.power_user_authority_6 = GetPermitProhibit(userItem.UserRPowerUserAdvanceSetting);
                                  puAuth.power_user_authority_6Specified = true;
                              }
                          }
                          // Duplex, combine and EcoPrint each map the XML enum onto the device
                          // enum. Any value outside the listed cases is written as Off.
                          if (userItem.UserRCopyPrintDuplexSpecified) {
                              job.copy_print_duplexSpecified = true;
                              switch (userItem.UserRCopyPrintDuplex) {
                                  case CopyRestrictionDuplex.Off:
                                      job.copy_print_duplex = telbelia_user_list.DUPLEX_PERMIT_PROHIBIT_TYPE.Off;
                                      break;
                                  case CopyRestrictionDuplex.Permit2sidedonly:
                                      job.copy_print_duplex = telbelia_user_list.DUPLEX_PERMIT_PROHIBIT_TYPE.Two_sided_only;
                                      break;
                                  default:
                                      job.copy_print_duplex = telbelia_user_list.DUPLEX_PERMIT_PROHIBIT_TYPE.Off;
                                      break;
                              }
                          }

                          if (userItem.UserRCopyPrintCombineSpecified) {
                              job.copy_print_combineSpecified = true;
                              switch (userItem.UserRCopyPrintCombine) {
                                  case CopyRestrictionCombine.Off:
                                      job.copy_print_combine = telbelia_user_list.COMBINE_PERMIT_PROHIBIT_TYPE.Off;
                                      break;
                                  case CopyRestrictionCombine.Permit2in1and4in1only:
                                      job.copy_print_combine = telbelia_user_list.COMBINE_PERMIT_PROHIBIT_TYPE.Permit_2_in_1_and_4_in_1_only;
                                      break;
                                  case CopyRestrictionCombine.Permit4in1only:
                                      job.copy_print_combine = telbelia_user_list.COMBINE_PERMIT_PROHIBIT_TYPE.Permit_4_in_1_only;
                                      break;
                                  default:
                                      job.copy_print_combine = telbelia_user_list.COMBINE_PERMIT_PROHIBIT_TYPE.Off;
                                      break;
                              }
                          }

                          if (userItem.UserRCopyPrintEcoSpecified) {
                              job.copy_print_ecoprintSpecified = true;
                              switch (userItem.UserRCopyPrintEco) {
                                  case CopyRestrictionEcoPrint.Off:
                                      job.copy_print_ecoprint = telbelia_user_list.ECOPRINT_PERMIT_PROHIBIT_TYPE.Off;
                                      break;
                                  case CopyRestrictionEcoPrint.PermitEcoPrintonly:
                                      job.copy_print_ecoprint = telbelia_user_list.ECOPRINT_PERMIT_PROHIBIT_TYPE.Ecoprint_only;
                                      break;
                                  default:
                                      job.copy_print_ecoprint = telbelia_user_list.ECOPRINT_PERMIT_PROHIBIT_TYPE.Off;
                                      break;
                              }
                          }

                          if (null != userItem.UserIdCardInformation) {
                              // A non-null card id replaces the template's card block with a new
                              // one that holds only unique_id. A null id leaves the template's
                              // card information as it is.
                              userInfoEntry.ic_card_information = new telbelia_user_list.IC_CARD_INFORMATION_ENTRY();
                              userInfoEntry.ic_card_information.unique_id = userItem.UserIdCardInformation;
                          }
                          //UserDefaultLanguageSetting
                          if (!string.IsNullOrEmpty(userItem.UserDefaultLanguageSetting.ToString())) {
                              userInfoEntry.personalize.default_language_settingSpecified = true;
                              userInfoEntry.personalize.default_language_setting = GetSYSTEM_SETTING_TYPEBySystemType(userItem.UserDefaultLanguageSetting);
                          }
                          //UserDefaultSystemUserSetting
                          if (!string.IsNullOrEmpty(userItem.UserDefaultSystemUserSetting.ToString())) {
                              userInfoEntry.personalize.default_system_user_settingSpecified = true;
                              userInfoEntry.personalize.default_system_user_setting = GetSYSTEM_SETTING_TYPEBySystemType(userItem.UserDefaultSystemUserSetting);
                          }

                          // The display settings are written only when at least one of these four
                          // Specified flags is set. If none is set, the template's display
                          // language, screens, shortcut and address book all stay as they were.
                          if (userItem.UserLanguageSpecified ||
                              userItem.UserDefaultOperationSpecified ||
                              userItem.UserDefaultSendOperationSpecified ||
                              userItem.UserDefaultAdressBookTypeSpecified) {
                              if (userItem.UserLanguageSpecified) {
                                  userInfoEntry.personalize.display_language = GetUserLanguageEntry(userItem.UserLanguage);
                                  userInfoEntry.personalize.display_languageSpecified = true;
                              }
                              if (userItem.UserDefaultOperationSpecified) {
                                  userInfoEntry.personalize.default_screen = GetUserDefaultOperationEntry(userItem.UserDefaultOperation);
                                  userInfoEntry.personalize.default_screenSpecified = true;
                                  // The application name is copied only when it is present, so a
                                  // null name keeps the template's value.
                                  if(null != userItem.UserDefaultApplicationName)
                                      userInfoEntry.personalize.default_screen_application = userItem.UserDefaultApplicationName;
                              }
                              if (userItem.UserDefaultSendOperationSpecified) {
                                  userInfoEntry.personalize.send_default_screen = GetUserSendDefaultOperation(userItem.UserDefaultSendOperation);
                                  userInfoEntry.personalize.send_default_screenSpecified = true;
                              } 
                              // The shortcut has three cases. Null keeps the template value, an
                              // empty string removes the shortcut block, and any other text
                              // creates a block typed by getShortCut(string): "short_cut_2"
                              // selects short_cut_2, and every other text selects short_cut_1.
                              if (null != userItem.UserShortCut) {
                                  if (userItem.UserShortCut == "") {
                                      userInfoEntry.personalize.shortcut_setting = null;
                                  } else {
                                      userInfoEntry.personalize.shortcut_setting = new telbelia_user_list.SHORTCUT_INFORMATION_ENTRY();
                                      userInfoEntry.personalize.shortcut_setting.shortcut_type = getShortCut(userItem.UserShortCut);
                                  }
                              }
                              // default_address_book is marked specified whenever this block runs,
                              // even if another flag brought the code here, and the switch reads
                              // UserDefaultAdressBookType as it stands. External books 1 to 4 also
                              // set default_external_address_book, and an unlisted value falls
                              // back to the machine book.
                              userInfoEntry.personalize.default_address_bookSpecified = true;
                              switch (userItem.UserDefaultAdressBookType) {
                                  case DefaultAddressBookType.Machineaddressbook:
                                      userInfoEntry.personalize.default_address_book = telbelia_user_list.DEFAULT_ADDRESS_BOOK_TYPE.Mechine;
                                      break;
                                  case DefaultAddressBookType.Externaladdressbook1:
                                      userInfoEntry.personalize.default_external_address_bookSpecified = true;
                                      userInfoEntry.personalize.default_address_book = telbelia_user_list.DEFAULT_ADDRESS_BOOK_TYPE.External;
                                      userInfoEntry.personalize.default_external_address_book = telbelia_user_list.DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE.Address_book1;
                                      break;
                                  case DefaultAddressBookType.Externaladdressbook2:
                                      userInfoEntry.personalize.default_external_address_bookSpecified = true;
                                      userInfoEntry.personalize.default_address_book = telbelia_user_list.DEFAULT_ADDRESS_BOOK_TYPE.External;
                                      userInfoEntry.personalize.default_external_address_book = telbelia_user_list.DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE.Address_book2;
                                      break;
                                  case DefaultAddressBookType.Externaladdressbook3:
                                      userInfoEntry.personalize.default_external_address_bookSpecified = true;
                                      userInfoEntry.personalize.default_address_book = telbelia_user_list.DEFAULT_ADDRESS_BOOK_TYPE.External;
                                      userInfoEntry.personalize.default_external_address_book = telbelia_user_list.DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE.Address_book3;
                                      break;
                                  case DefaultAddressBookType.Externaladdressbook4:
                                      userInfoEntry.personalize.default_external_address_bookSpecified = true;
                                      userInfoEntry.personalize.default_address_book = telbelia_user_list.DEFAULT_ADDRESS_BOOK_TYPE.External;
                                      userInfoEntry.personalize.default_external_address_book = telbelia_user_list.DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE.Address_book4;
                                      break;
                                  default:
                                      userInfoEntry.personalize.default_address_book = telbelia_user_list.DEFAULT_ADDRESS_BOOK_TYPE.Mechine;
                                      break;
                              }
                              //default_sendとdefault_address_book矛盾ケア
                              if (userInfoEntry.personalize.send_default_screen == telbelia_user_list.SEND_DEFAULT_SCREEN_TYPE.External_Address_Book &&
                                  userInfoEntry.personalize.default_address_book == telbelia_user_list.DEFAULT_ADDRESS_BOOK_TYPE.External)
                              {
                                      // When the send screen is External_Address_Book and the
                                      // default book is External, the send screen is changed to
                                      // Address_Book. The pair written to the device therefore
                                      // never has both pointing at the external book.
                                      userInfoEntry.personalize.send_default_screen = telbelia_user_list.SEND_DEFAULT_SCREEN_TYPE.Address_Book;
                              }
                          }
                          //Add Add admin setting first order
                          if (userInfoEntry.login_user_name == "Admin") {
                              // Admin goes to the front. If the XML has several Admin items, each
                              // later one is inserted ahead of the earlier ones.
                              userInfoEntryList.Insert(0, userInfoEntry);
                          } else {
                              userInfoEntryList.Add(userInfoEntry);
                          }
                      }
                  }
              }

              // ユーザリストをファイルに保存する
              ObjectConverter.User.UserInformation userInformationSaveClass = new ObjectConverter.User.UserInformation();
              // A fresh converter and options object are used for saving, kept apart from the
              // per-item template readers above.
              ObjectConverter.SerializeOption serializeOption = new ObjectConverter.SerializeOption();
              // setHeaderModelInfo supplies the model fields. File type, area and category are
              // overwritten below before serializing.
              ObjectConverter.HeaderInfo header1 = setHeaderModelInfo();
              String savedFile = ""; //ファイルパス:保存先フォルダ + file_name
              // The setup tool writes IEP_UA_S1 inside SaveFolderPath; otherwise SaveFolderPath
              // itself is used as the output file path. The same IsSetupTool() test switches the
              // KCFG header on or off below, so file location and header always change together.
              if (IsSetupTool()) {
                  //事前にヘッダ(compilation information block)作成不要
                  savedFile = createFilePath(FileInfomation.getInstance().SaveFolderPath, "IEP_UA_S1");
              } else {
                  savedFile = FileInfomation.getInstance().SaveFolderPath;
              }
              //ファイルタイプ
              userInformationSaveClass.setUserInformation(userInfoEntryList.ToArray());
  
              if (IsSetupTool()) {
                  serializeOption.kcfg_header = ObjectConverter.KCFG_HEADER_SETTING.KCFG_HEADER_ON;
              } else {
                  serializeOption.kcfg_header = ObjectConverter.KCFG_HEADER_SETTING.KCFG_HEADER_OFF;
              }
  
              header1.file_type = ObjectConverter.FILE_TYPE.FILE_TYPE_USER; //769
              header1.area_code = ObjectConverter.AREA_CODE.Domestic; //0
              header1.category_type = ObjectConverter.CATEGORY_TYPE.ECO; //3
  
              // The last argument is true only when the current model code is in
              // ModelsWithPassword, and zipPassword is the value set by xmlToEntry. The list is
              // saved even when it is empty.
              ObjectConverter.CONVERT_RESULT wrtResult = userInformationSaveClass.serialize( 
                  savedFile,
                  header1,
                  serializeOption,
                  zipPassword,
                  FileInfomation.getInstance().ModelsWithPassword.Contains(FileInfomation.getInstance().ConvInfo_ModelCode)
              );
  
              // On any result other than SUCCESS the path is not recorded and no error is raised.
              // Later id lookups in createSimpleLoginFile then find no UA_S1 path in the list.
              if (wrtResult == ObjectConverter.CONVERT_RESULT.SUCCESS) {
                  //Add Add saved file list
                  savedFilePathList.Add(savedFile);
              } else {
                  //NOP
              }
              return savedFilePathList;
          }

          /// <summary>
          /// SIMPLE LOGIN INFO ファイルを作成する
          /// </summary>
          /// <param name="UserInfoEntryList">ユーザ リスト スキーマ</param>
          /// <param name="savedFilePathList">保存ファイルパスリスト</param>
          private ArrayList createSimpleLoginFile(DeviceUserList_v5_2_SimpleLogins userListSchema, ArrayList savedFilePathList) {
              // Built in XML order; unlike the user list, no entry is moved to the front.
              List<telbelia_authentication_authorization_setting.SIMPLE_LOGIN_INFORMATION_ENTRY> simpleLoginInfoEntryList = new List<telbelia_authentication_authorization_setting.SIMPLE_LOGIN_INFORMATION_ENTRY>();

              if (userListSchema.Item != null) {
                  // ユーザリストスキーマからユーザリストを作成する
                  foreach (DeviceUserListItem userItem in userListSchema.Item) {
                      // SimpleLogin数分ループし、1件づつSimple Login Information Entry 情報を作成
                      telbelia_authentication_authorization_setting.SIMPLE_LOGIN_INFORMATION_ENTRY userInfoEntry = new telbelia_authentication_authorization_setting.SIMPLE_LOGIN_INFORMATION_ENTRY();

                      ObjectConverter.User.SimpleLoginInformation userInformationClass = new ObjectConverter.User.SimpleLoginInformation();
                      telbelia_authentication_authorization_setting.SIMPLE_LOGIN_INFORMATION_ENTRY[] userInfoEntryListTmp = null;
                      ObjectConverter.HeaderInfo userInfohaederInfo = new ObjectConverter.HeaderInfo();

                      // Each simple login starts from the first entry of the dummy IEP_UA_S8 file.
                      // Here the last argument follows ModelsWithPassword, while the user-list
                      // template read passes false.
                      ObjectConverter.CONVERT_RESULT cnvResult = userInformationClass.deserialize(getDummyFile("IEP_UA_S8"), ref userInfohaederInfo, "", FileInfomation.getInstance().ModelsWithPassword.Contains(FileInfomation.getInstance().ConvInfo_ModelCode));
                      ObjectConverter.HeaderInfo header = setHeaderModelInfo();

                      if (cnvResult == ObjectConverter.CONVERT_RESULT.SUCCESS) {
                          userInfoEntryListTmp = userInformationClass.getSimpleLoginInformation();
                          userInfoEntry = userInfoEntryListTmp[0];
                      }

                      // Only SimpleLogin items become entries; User items are skipped, even though
                      // a template was read for them.
                      if (userItem.Type == DeviceUserListItemType.SimpleLogin) {

                          userInfoEntry.idSpecified = true;
                          // SimpleLoginNumber becomes the id directly and is not renumbered.
                          // Non-numeric text makes int.Parse throw out of the method.
                          userInfoEntry.id = int.Parse(userItem.SimpleLoginNumber);
                          userInfoEntry.name = userItem.SimpleLoginName;
                          userInfoEntry.iconSpecified = true;

                          if (null != userItem.SimpleLoginIcon) {
                          // The XML counts icons from 1 and the device from 0, and models listed
                          // in simpleLoginNewIconSetModels use the 20 to 39 range. For example,
                          // "3" gives 2: on 02XC, which is listed, it becomes 22, and on an
                          // unlisted code it stays 2. "25" gives 24: it stays 24 on a listed model
                          // and becomes 4 on an unlisted one.
                          int tmpIcon = int.Parse(userItem.SimpleLoginIcon) - 1;
                          if (tmpIcon < 20) {
                              // commonDeviceProperties 旧モデル
                              // アイコン番号を 0-19 としている機種
                              // これ以前の機種でシンプルログインアイコンが初期化される場合
                              // if文を"false ||"に変更
                              if (simpleLoginNewIconSetModels.Contains(header.machine_code))
                                  tmpIcon += 20;
                          } else {
                              // commonDeviceProperties 旧モデル
                              // アイコン番号を 20-39 としている機種
                              // これ以前の機種でシンプルログインアイコンが初期化される場合
                              // if文を"false ||"に変更
                              if (!simpleLoginNewIconSetModels.Contains(header.machine_code))
                                  tmpIcon -= 20;
                          }
                          // The enum cast does no range check, so the number is stored as an
                          // ICON_TYPE value even if no member has it. A null SimpleLoginIcon skips
                          // this block and keeps the template icon, while iconSpecified is still
                          // set to true.
                          userInfoEntry.icon = (telbelia_authentication_authorization_setting.ICON_TYPE)tmpIcon;
                          }
                          userInfoEntry.authentication_modeSpecified = true;
                          // Local maps to Local, Network to Network, and any other value to Local.
                          userInfoEntry.authentication_mode = GetAUTHENTICATION_MODE_TYPEByAuthenticationTypes(userItem.SimpleLoginAuthenticationMode);

                          // A local login points at a user by id. The login name from the XML is
                          // looked up in the user-list file saved earlier in this xmlToEntry run,
                          // and 0 is stored when no user matches. local_user_setting is the
                          // template's object and is not null-checked.
                          if (userItem.SimpleLoginAuthenticationMode == SimpleLoginAuthenticationModeType.Local) {
                              userInfoEntry.local_user_setting.idSpecified = true;
                              userInfoEntry.local_user_setting.id = GetUserEnrtyByLoginUserName(
                                  userItem.SimpleLoginLoginUserName,
                                  savedFilePathList,
                                  zipPassword);
                              userInfoEntry.local_user_setting.login_user_name = userItem.SimpleLoginLoginUserName;
                          } else {
                              // A network login gets a new settings block that holds the login id,
                              // the domain and the unprotected password. The template's
                              // local_user_setting is left as it was.
                              userInfoEntry.network_user_setting = new telbelia_authentication_authorization_setting.NETWORK_USER_SIMPLE_LOGIN_SETTING_ENTRY();
                              userInfoEntry.network_user_setting.login_id = userItem.SimpleLoginLoginUserName;
                              userInfoEntry.network_user_setting.domain_name = userItem.SimpleLoginDomainName;
                              userInfoEntry.network_user_setting.password = unProtectPasswrord(userItem.SimpleLoginLoginPassword);
                          }

                          userInfoEntry.password_input_modeSpecified = true;
                          // LocalBool.True gives On; any other value gives Off.
                          userInfoEntry.password_input_mode = GetON_OFF_TYPEByBool(userItem.SimpleLoginPasswordLogin);

                          simpleLoginInfoEntryList.Add(userInfoEntry);
                      }
                  }
              }
              // Simple Login Informationをファイルに保存する
              ObjectConverter.User.SimpleLoginInformation simpleLoginInformationClass = new ObjectConverter.User.SimpleLoginInformation();
              ObjectConverter.SerializeOption serializeOption = new ObjectConverter.SerializeOption();
              ObjectConverter.HeaderInfo header1 = setHeaderModelInfo();
              // The simple-login file is always written as IEP_UA_S8 inside SaveFolderPath with
              // the KCFG header on. Within this class the method is called only on the setup-tool
              // path of xmlToEntry.
              String savedFile = createFilePath(FileInfomation.getInstance().SaveFolderPath, "IEP_UA_S8");
              //ファイルタイプ
              simpleLoginInformationClass.setSimpleLoginInformation(simpleLoginInfoEntryList.ToArray());
              serializeOption.kcfg_header = ObjectConverter.KCFG_HEADER_SETTING.KCFG_HEADER_ON;
      
              header1.file_type = ObjectConverter.FILE_TYPE.FILE_TYPE_USER_COUNT; //776
              header1.area_code = ObjectConverter.AREA_CODE.Domestic; //0
              header1.category_type = ObjectConverter.CATEGORY_TYPE.ECO; //3

              ObjectConverter.CONVERT_RESULT wrtResult = simpleLoginInformationClass.serialize( 
                  savedFile,
                  header1,
                  serializeOption,
                  zipPassword,
                  FileInfomation.getInstance().ModelsWithPassword.Contains(FileInfomation.getInstance().ConvInfo_ModelCode)
              );
          
              // A failed save leaves the list unchanged and reports nothing.
              if (wrtResult == ObjectConverter.CONVERT_RESULT.SUCCESS) {
                  savedFilePathList.Add(savedFile);
              } else {
                  //NOP
              }
              return savedFilePathList;
          }

          /// <summary>
          /// ユーザリストスキーマをシンプルログイン項目にセットする(UserInfoEntryList → UserInfoClass,UserNumber,UserListSchema)
          /// </summary>
          /// <param name="userInfoEntry">ユーザ情報項目</param>
          /// <param name="deviceUserItemList">ユーザ リスト スキーマ</param>
          /// <returns>作成済みユーザ リスト スキーマ</returns>
          private DeviceUserListItem[] setSimpleLoginToSchema(telbelia_authentication_authorization_setting.SIMPLE_LOGIN_INFORMATION_ENTRY[] sLoginEntry, DeviceUserListItem[] deviceUserItemList, string password) {
              // ユーザ総数を項目数を取得する
              int i = 0;
              // Finds the first empty slot so that simple logins follow the users already placed.
              // For example, a length-8 array with users in 0 to 4 gives i = 5. If no slot is
              // null, i stays 0.
              for (int j = 0; j < deviceUserItemList.Length; j++) {
                  if (deviceUserItemList[j] == null) {
                      i = j;
                      break;
                  }
              }

              // ユーザ項目数分ループし、1件づつユーザ項目情報をユーザリストスキーマに格納する
              foreach (telbelia_authentication_authorization_setting.SIMPLE_LOGIN_INFORMATION_ENTRY simpleLogin in sLoginEntry) {
                  DeviceUserListItem deviceUserItem = new DeviceUserListItem();

                  deviceUserItem.Type = DeviceUserListItemType.SimpleLogin;
                  // The device id is kept as text, and createSimpleLoginFile parses it back into
                  // the same id.
                  deviceUserItem.SimpleLoginNumber = simpleLogin.id.ToString();
                  deviceUserItem.SimpleLoginName = simpleLogin.name;
                  
                  if (simpleLogin.iconSpecified) {
                      // Device icons count from 0 and the XML from 1, so icon 0 is written as "1".
                      // The 20-offset applied on import for some models is not reversed here, so
                      // icon 22 is written as "23".
                      int tmpIcon = (int)simpleLogin.icon + 1;
                      deviceUserItem.SimpleLoginIcon = tmpIcon.ToString();
                  }
                   
                  deviceUserItem.SimpleLoginAuthenticationModeSpecified = true;
                  deviceUserItem.SimpleLoginAuthenticationMode = GetAuthenticationTypesByAUTHENTICATION_MODE_TYPE(simpleLogin.authentication_mode);

                  // A local login stores only a user id. GetUserEnrtyById reopens the user file
                  // named by OpenFilePath_U917 and takes that user's login name, and the password
                  // and domain are set to empty strings. When no user has that id, all three
                  // fields are left unset.
                  if (simpleLogin.authentication_mode == telbelia_authentication_authorization_setting.AUTHENTICATION_MODE_TYPE.Local) {
                      if (null != simpleLogin.local_user_setting) {
                          //local_user_setting.idからログインユーザ名を取得する
                          telbelia_user_list.USER_INFORMATION_ENTRY userEntry = GetUserEnrtyById(
                              simpleLogin.local_user_setting.id,
                              password);
                          if (userEntry != null) {
                              deviceUserItem.SimpleLoginLoginUserName = userEntry.login_user_name;
                              deviceUserItem.SimpleLoginLoginPassword = "";
                              deviceUserItem.SimpleLoginDomainName = "";
                          }
                      }
                  } else {
                      if (null != simpleLogin.network_user_setting) {
                          deviceUserItem.SimpleLoginLoginUserName = simpleLogin.network_user_setting.login_id;
                          // The network password is protected with protectPasswrord before it goes
                          // into the XML, matching the unProtectPasswrord call in
                          // createSimpleLoginFile.
                          deviceUserItem.SimpleLoginLoginPassword = protectPasswrord(simpleLogin.network_user_setting.password);
                          deviceUserItem.SimpleLoginDomainName = simpleLogin.network_user_setting.domain_name;
                      }
                  }

                  deviceUserItem.SimpleLoginPasswordLoginSpecified = true;
                  // On maps to True; Off and any other value map to False.
                  deviceUserItem.SimpleLoginPasswordLogin = GetLocalBool(simpleLogin.password_input_mode);

                  // entryToXML sized the array from both entry counts, which leaves room for every
                  // simple login after the users.
                  deviceUserItemList[i] = deviceUserItem;
                  i = i + 1;
              }

              return deviceUserItemList;
          }

          /// <summary>
          /// ユーザリストスキーマをユーザ項目にセットする(UserInfoEntryList → UserInfoClass,UserNumber,UserListSchema)
          /// </summary>
          /// <param name="userInfoEntry">ユーザ情報項目</param>
          /// <param name="deviceUserItemList">ユーザ リスト スキーマ</param>
          /// <returns>作成済みユーザ リスト スキーマ</returns>
          private DeviceUserListItem[] setUserListToSchema(telbelia_user_list.USER_INFORMATION_ENTRY[] userInfoEntry, DeviceUserListItem[] deviceUserItemList) {
              // ユーザ総数を項目数を取得する
              int i = 0;
              // On entryToXML's paths the array is new and empty, so this scan gives 0 and users
              // start at the front.
              for (int j = 0; j < deviceUserItemList.Length; j++) {
                  if (deviceUserItemList[j] == null) {
                      i = j;
                      break;
                  }
              }

              // ユーザ項目数分ループし、1件づつユーザ項目情報をユーザリストスキーマに格納する
              foreach (telbelia_user_list.USER_INFORMATION_ENTRY user in userInfoEntry) {
                  DeviceUserListItem deviceUserItem = new DeviceUserListItem();

                  deviceUserItem.Type = DeviceUserListItemType.User;
                  deviceUserItem.UserEmail = user.email_address;
                  deviceUserItem.UserLogin = user.login_user_name;
                  deviceUserItem.UserName = user.user_name;
                  deviceUserItem.UserNameKana = user.furigana;
                  // Passwords are protected for the XML; a null or empty password becomes an empty
                  // string.
                  deviceUserItem.UserPassword = protectPasswrord(user.login_user_password);
                  deviceUserItem.UserAccountID = user.account_id.ToString();
  
                  // Off is exported as the name of AUTHENTICATION_TYPE.Local and On as the name of
                  // AUTHENTICATION_TYPE.Network, and createUserListFile maps only the Local name
                  // back to Off. Without the Specified flag UserAuthType stays unset, and on
                  // import a null UserAuthType keeps the template value.
                  if (user.authentication_informationSpecified) {
                      switch (user.authentication_information) {
                          case telbelia_user_list.AUTHENTICATION_INFORMATION_TYPE.Off:
                              deviceUserItem.UserAuthType = Enum.GetName(typeof(AUTHENTICATION_TYPE), AUTHENTICATION_TYPE.Local);
                              break;
                          case telbelia_user_list.AUTHENTICATION_INFORMATION_TYPE.On:
                              deviceUserItem.UserAuthType = Enum.GetName(typeof(AUTHENTICATION_TYPE), AUTHENTICATION_TYPE.Network);
                              break;
                      }
                  }
                  deviceUserItem.UserDomainName = user.domain_name;
                  
                  if(user.group_idSpecified)
                      deviceUserItem.UserGroupID = user.group_id.ToString();
                  if(user.ldap_full_nameSpecified)
                      deviceUserItem.IsLDAPEnabled = user.ldap_full_name.ToString();
                  // The device keeps "OTHER" in upper case while the XML uses "Other". Any other
                  // code, numeric or not, is copied unchanged.
                  if (user.account_code == "OTHER") {
                      deviceUserItem.UserAccountID = "Other";
                  } else {
                      deviceUserItem.UserAccountID = user.account_code;
                  }
                  // Administrator exports as "1", and GeneralUser or any other level as "0". When
                  // access_levelSpecified is false, UserAuthority is left unset, which
                  // createUserListFile reads as a general user.
                  if (user.access_levelSpecified) {
                      switch (user.access_level) {
                          case telbelia_user_list.ACCESS_LEVEL_TYPE.Administrator:
                              deviceUserItem.UserAuthority = "1";
                              break;
                          case telbelia_user_list.ACCESS_LEVEL_TYPE.GeneralUser:
                              deviceUserItem.UserAuthority = "0";
                              break;
                          case telbelia_user_list.ACCESS_LEVEL_TYPE.GeneralUserWithAdministrator://13X-X 互換管理者が存在しない場合があるので、その場合は飛ばす
                              // continue drops the entry before deviceUserItemList[i] is assigned,
                              // so its slot stays null and i does not advance; the next user takes
                              // that slot.
                              continue;
                          default:
                              deviceUserItem.UserAuthority = "0";
                              break;
                      }
                  }
  
                  if ((null != user.job_authorization)) {
                      // When job_authorization is present, all nine restriction flags are exported
                      // as specified, whatever the device's own Specified flags say. GetBool maps
                      // PERMIT_PROHIBIT_TYPE.Off to True and everything else to False.
                      deviceUserItem.UserRPrintBlackAndWhiteSpecified = true;
                      deviceUserItem.UserRPrintBlackAndWhite = GetBool(user.job_authorization.print_restriction_black_and_white);
                      deviceUserItem.UserRPrintFullColorSpecified = true;
                      deviceUserItem.UserRPrintFullColor = GetBool(user.job_authorization.print_restriction_full_color);
                      deviceUserItem.UserRCopyBlackAndWhiteSpecified = true;
                      deviceUserItem.UserRCopyBlackAndWhite = GetBool(user.job_authorization.copy_restriction_black_and_white);
                      deviceUserItem.UserRCopySingleColorSpecified = true;
                      deviceUserItem.UserRCopySingleColor = GetBool(user.job_authorization.copy_restriction_single_color);
                      deviceUserItem.UserRCopyFullColorSpecified = true;
                      deviceUserItem.UserRCopyFullColor = GetBool(user.job_authorization.copy_restriction_full_color);
                      deviceUserItem.UserRFaxTXSpecified = true;
                      deviceUserItem.UserRFaxTX = GetBool(user.job_authorization.fax_send_restriction);
                      deviceUserItem.UserRSendSpecified = true;
                      deviceUserItem.UserRSend = GetBool(user.job_authorization.send_restriction);
                      deviceUserItem.UserRStoringInBoxSpecified = true;
                      deviceUserItem.UserRStoringInBox = GetBool(user.job_authorization.storing_restriction_in_box);
                      deviceUserItem.UserRStoringInMemorySpecified = true;
                      deviceUserItem.UserRStoringInMemory = GetBool(user.job_authorization.storing_restriction_in_memory);
                  }
                  if (null != user.power_user_authority) {
                      // The six power-user settings are exported together, each through GetBool,
                      // and only when the block exists.
                      deviceUserItem.UserRPowerUserPaperSettingSpecified = true;
                      deviceUserItem.UserRPowerUserPaperSetting = GetBool(user.power_user_authority.power_user_authority_1);
                      deviceUserItem.UserRPowerUserAddressBookSpecified = true;
                      deviceUserItem.UserRPowerUserAddressBook = GetBool(user.power_user_authority.power_user_authority_2);
                      deviceUserItem.UserRPowerUserAuthJobAccDocBoxSpecified = true;
                      deviceUserItem.UserRPowerUserAuthJobAccDocBox = GetBool(user.power_user_authority.power_user_authority_3);
                      deviceUserItem.UserRPowerUserNetworkSettingSpecified = true;
                      deviceUserItem.UserRPowerUserNetworkSetting = GetBool(user.power_user_authority.power_user_authority_4);
                      deviceUserItem.UserRPowerUserBasicSettingSpecified = true;
                      deviceUserItem.UserRPowerUserBasicSetting = GetBool(user.power_user_authority.power_user_authority_5);
                      deviceUserItem.UserRPowerUserAdvanceSettingSpecified = true;
                      deviceUserItem.UserRPowerUserAdvanceSetting = GetBool(user.power_user_authority.power_user_authority_6);
                  }
                  // The card id is copied only when both the card block and its unique_id are
                  // present.
                  if (null != user.ic_card_information) {
                      if (null != user.ic_card_information.unique_id)
                          deviceUserItem.UserIdCardInformation = user.ic_card_information.unique_id;
                  }
                  if (null != user.personalize) {
                      //"UserDefaultLanguageSetting" ※ユーザパーソナライズ項目
                      if (user.personalize.default_language_settingSpecified) {
                          deviceUserItem.UserDefaultLanguageSetting = GetSystemTypeBySYSTEM_SETTING_TYPE(user.personalize.default_language_setting);
                      } else if(user.personalize.display_languageSpecified)
                          deviceUserItem.UserDefaultLanguageSetting = SYSTEM_SETTING_TYPE.USER;
                      //"UserDefaultSystemUserSetting" ※ユーザパーソナライズ項目
                      if (user.personalize.default_system_user_settingSpecified) {
                          deviceUserItem.UserDefaultSystemUserSetting = GetSystemTypeBySYSTEM_SETTING_TYPE(user.personalize.default_system_user_setting);
                      } else if(user.personalize.default_screenSpecified)
                          deviceUserItem.UserDefaultSystemUserSetting = SYSTEM_SETTING_TYPE.USER;
                      if (user.personalize.display_languageSpecified) {
                          deviceUserItem.UserLanguageSpecified = true;
                          deviceUserItem.UserLanguage = GetUserLanguage(user.personalize.display_language);
                      }
                      if (user.personalize.default_screenSpecified) {
                          deviceUserItem.UserDefaultOperationSpecified = true;
                          deviceUserItem.UserDefaultOperation = GetUserDefaultOperation(user.personalize.default_screen);
                          if(null != user.personalize.default_screen_application)
                              deviceUserItem.UserDefaultApplicationName = user.personalize.default_screen_application;
                      }
                      if (user.personalize.send_default_screenSpecified) {
                          deviceUserItem.UserDefaultSendOperationSpecified = true;
                          deviceUserItem.UserDefaultSendOperation = GetUserSendDefaultOperation(user.personalize.send_default_screen);
                      }
                      if (user.personalize.shortcut_setting != null) {
                          // Only short_cut_2 keeps its own name; every other shortcut type is
                          // exported as "short_cut_1".
                          deviceUserItem.UserShortCut = getShortCut(user.personalize.shortcut_setting.shortcut_type);
                      }
  
                      // UserDefaultAdressBookTypeSpecified is set as soon as the device specifies
                      // a book. The type itself is assigned only for the machine book, or for an
                      // external book whose number is specified; otherwise
                      // UserDefaultAdressBookType stays as the new item had it.
                      if (user.personalize.default_address_bookSpecified) {
                          deviceUserItem.UserDefaultAdressBookTypeSpecified = true;
  
                          if (user.personalize.default_address_book.Equals(telbelia_user_list.DEFAULT_ADDRESS_BOOK_TYPE.Mechine)) {
                              if (user.personalize.default_address_bookSpecified) {
                                  deviceUserItem.UserDefaultAdressBookType = DefaultAddressBookType.Machineaddressbook;
                              }
                          } else if (user.personalize.default_address_book.Equals(telbelia_user_list.DEFAULT_ADDRESS_BOOK_TYPE.External)) {
                              if (user.personalize.default_external_address_bookSpecified) {
                                  switch (user.personalize.default_external_address_book) {
                                      case telbelia_user_list.DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE.Address_book1:
                                          deviceUserItem.UserDefaultAdressBookType = DefaultAddressBookType.Externaladdressbook1;
                                          break;
                                      case telbelia_user_list.DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE.Address_book2:
                                          deviceUserItem.UserDefaultAdressBookType = DefaultAddressBookType.Externaladdressbook2;
                                          break;
                                      case telbelia_user_list.DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE.Address_book3:
                                          deviceUserItem.UserDefaultAdressBookType = DefaultAddressBookType.Externaladdressbook3;
                                          break;
                                      case telbelia_user_list.DEFAULT_EXTERNAL_ADDRESS_BOOK_TYPE.Address_book4:
                                          deviceUserItem.UserDefaultAdressBookType = DefaultAddressBookType.Externaladdressbook4;
                                          break;
                                      default:
                                          deviceUserItem.UserDefaultAdressBookType = DefaultAddressBookType.Machineaddressbook;
                                          break;
                                  }
                              }
                          }
                      }
                      // Duplex, combine and EcoPrint are read only inside the personalize check.
                      // An entry without personalize therefore exports none of them, even when
                      // job_authorization carries them. Each unlisted device value maps to Off.
                      if (null != user.job_authorization && user.job_authorization.copy_print_duplexSpecified) {
                          deviceUserItem.UserRCopyPrintDuplexSpecified = true;
                          switch (user.job_authorization.copy_print_duplex) {
                              case telbelia_user_list.DUPLEX_PERMIT_PROHIBIT_TYPE.Off:
                                  deviceUserItem.UserRCopyPrintDuplex = CopyRestrictionDuplex.Off;
                                  break;
                              case telbelia_user_list.DUPLEX_PERMIT_PROHIBIT_TYPE.Two_sided_only:
                                  deviceUserItem.UserRCopyPrintDuplex = CopyRestrictionDuplex.Permit2sidedonly;
                                  break;
                              default:
                                  deviceUserItem.UserRCopyPrintDuplex = CopyRestrictionDuplex.Off;
                                  break;
                          }
                      }
                      if (null != user.job_authorization && user.job_authorization.copy_print_combineSpecified) {
                          deviceUserItem.UserRCopyPrintCombineSpecified = true;
                          switch (user.job_authorization.copy_print_combine) {
                              case telbelia_user_list.COMBINE_PERMIT_PROHIBIT_TYPE.Off:
                                  deviceUserItem.UserRCopyPrintCombine = CopyRestrictionCombine.Off;
                                  break;
                              case telbelia_user_list.COMBINE_PERMIT_PROHIBIT_TYPE.Permit_2_in_1_and_4_in_1_only:
                                  deviceUserItem.UserRCopyPrintCombine = CopyRestrictionCombine.Permit2in1and4in1only;
                                  break;
                              case telbelia_user_list.COMBINE_PERMIT_PROHIBIT_TYPE.Permit_4_in_1_only:
                                  deviceUserItem.UserRCopyPrintCombine = CopyRestrictionCombine.Permit4in1only;
                                  break;
                              default:
                                  deviceUserItem.UserRCopyPrintCombine = CopyRestrictionCombine.Off;
                                  break;
                          }
                      }
                      if (null != user.job_authorization && user.job_authorization.copy_print_ecoprintSpecified) {
                          deviceUserItem.UserRCopyPrintEcoSpecified = true;
                          switch (user.job_authorization.copy_print_ecoprint) {
                              case telbelia_user_list.ECOPRINT_PERMIT_PROHIBIT_TYPE.Off:
                                  deviceUserItem.UserRCopyPrintEco = CopyRestrictionEcoPrint.Off;
                                  break;
                              case telbelia_user_list.ECOPRINT_PERMIT_PROHIBIT_TYPE.Ecoprint_only:
                                  deviceUserItem.UserRCopyPrintEco = CopyRestrictionEcoPrint.PermitEcoPrintonly;
                                  break;
                              default:
                                  deviceUserItem.UserRCopyPrintEco = CopyRestrictionEcoPrint.Off;
                                  break;
                          }
                      }
                  }
  
                  // Only entries that reach this point fill a slot, and i counts filled slots from
                  // the start index.
                  deviceUserItemList[i] = deviceUserItem;
                  i = i + 1;
              }
              return deviceUserItemList;
          }

          //ショートカット形式取得 画面共有操作設定項目(VM-C) ("short_cut_1":"0")("short_cut_2":"1")
          private string getShortCut(telbelia_user_list.SHORTCUT_TYPE shortcutType) {
              // Any shortcut type other than short_cut_2 yields the string "short_cut_1".
              if (shortcutType == telbelia_user_list.SHORTCUT_TYPE.short_cut_2)
                  return "short_cut_2";
              else
                  return "short_cut_1";
          }

          //ショートカット形式設定 画面共有操作設定項目(VM-C) ("short_cut_1":"0")("short_cut_2":"1")
          //"short_cut_1"はnullではなく、0として出力されたパターンを発見したため追加
          private telbelia_user_list.SHORTCUT_TYPE getShortCut(string shortcutType)
          {
            // Exact, case-sensitive match; any other text gives short_cut_1.
            if (shortcutType == "short_cut_2")
                return telbelia_user_list.SHORTCUT_TYPE.short_cut_2;
            else
                return telbelia_user_list.SHORTCUT_TYPE.short_cut_1;
        }

          //メッセージタイプ=item型変換
          //機能限定許可・禁止(双方向化ユーザーリスト)
          public static LocalBool GetBool(telbelia_user_list.PERMIT_PROHIBIT_TYPE val) {
              // Off maps to True, and On or any other value to False. GetPermitProhibit below is
              // the inverse, so True and Off round-trip, as do False and On.
              if (val == telbelia_user_list.PERMIT_PROHIBIT_TYPE.Off) {
                  return LocalBool.True;
              } else {
                  return LocalBool.False;
              }
          }
          //機能限定許可・禁止
          public static telbelia_user_list.PERMIT_PROHIBIT_TYPE GetPermitProhibit(LocalBool val) {
              if (val == LocalBool.True) {
                  return telbelia_user_list.PERMIT_PROHIBIT_TYPE.Off;
              } else {
                  return telbelia_user_list.PERMIT_PROHIBIT_TYPE.On;
              }
          }
          
          //パスワード入力モード変換(双方向化シンプルログイン設定)
          public static LocalBool GetLocalBool(telbelia_authentication_authorization_setting.ON_OFF_TYPE val) {
              // Direct mapping: On is True, and Off or any other value is False.
              // GetON_OFF_TYPEByBool below reverses it.
              if (val == telbelia_authentication_authorization_setting.ON_OFF_TYPE.On) {
                  return LocalBool.True;
              } else {
                  return LocalBool.False;
              }
          }
          //パスワード入力モード変換
          public static telbelia_authentication_authorization_setting.ON_OFF_TYPE GetON_OFF_TYPEByBool(LocalBool val) {
              // LocalBool.True gives On and every other value gives Off, so the pair round-trips
              // with GetLocalBool.
              if (val == LocalBool.True) {
                  return telbelia_authentication_authorization_setting.ON_OFF_TYPE.On;
              } else {
                  return telbelia_authentication_authorization_setting.ON_OFF_TYPE.Off;
              }
          }
  
          // ユーザ言語設定取得 表示言語(アメリカ)
          private LocalLanguage GetUserLanguage(telbelia_user_list.DISPLAY_LANGUAGE_TYPE userLanguage) {
              // Each case maps a language to the member of the same name. An unlisted device value
              // becomes English, and since GetUserLanguageEntry falls back the same way, such a
              // value returns to the device as English.
              switch (userLanguage) {
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Arabic:
                      return LocalLanguage.Arabic;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Czech:
                      return LocalLanguage.Czech;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Danish:
                      return LocalLanguage.Danish;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Dutch:
                      return LocalLanguage.Dutch;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.English:
                      return LocalLanguage.English;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Finnish:
                      return LocalLanguage.Finnish;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.French:
                      return LocalLanguage.French;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.German:
                      return LocalLanguage.German;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Greek:
                      return LocalLanguage.Greek;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Hebrew:
                      return LocalLanguage.Hebrew;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Hindi:
                      return LocalLanguage.Hindi;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Hungarian:
                      return LocalLanguage.Hungarian;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Italian:
                      return LocalLanguage.Italian;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Japanese:
                      return LocalLanguage.Japanese;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Korean:
                      return LocalLanguage.Korean;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Lithuanian:
                      return LocalLanguage.Lithuanian;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Norwegian:
                      return LocalLanguage.Norwegian;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Polish:
                      return LocalLanguage.Polish;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.PortugueseBrazil:
                      return LocalLanguage.PortugueseBrazil;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.PortuguesePortugal:
                      return LocalLanguage.PortuguesePortugal;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Romanian:
                      return LocalLanguage.Romanian;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Russian:
                      return LocalLanguage.Russian;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.SimplifiedChinese:
                      return LocalLanguage.SimplifiedChinese;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Spanish:
                      return LocalLanguage.Spanish;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Swedish:
                      return LocalLanguage.Swedish;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Thai:
                      return LocalLanguage.Thai;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.TraditionalChinese:
                      return LocalLanguage.TraditionalChinese;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Turkish:
                      return LocalLanguage.Turkish;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Catalan:
                      return LocalLanguage.Catalan;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Vietnamese:
                      return LocalLanguage.Vietnamese;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Croatian:
                      return LocalLanguage.Croatian;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Slovene:
                      return LocalLanguage.Slovene;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Bulgarian:
                      return LocalLanguage.Bulgarian;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Slovak:
                      return LocalLanguage.Slovak;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Latvian:
                      return LocalLanguage.Latvian;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Estonian:
                      return LocalLanguage.Estonian;
                  case telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Welsh:
                      return LocalLanguage.Welsh;
                  default:
                      return LocalLanguage.English; // お買い上げ時の国・地域ごとの設定／Default
              }
          }
  
          // ユーザ言語設定設定 表示言語(アメリカ)
          private telbelia_user_list.DISPLAY_LANGUAGE_TYPE GetUserLanguageEntry(LocalLanguage userLanguage) {
              // Inverse of GetUserLanguage, case by case; any unlisted value becomes English.
              switch (userLanguage) {
                  case LocalLanguage.Arabic:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Arabic;
                  case LocalLanguage.Czech:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Czech;
                  case LocalLanguage.Danish:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Danish;
                  case LocalLanguage.Dutch:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Dutch;
                  case LocalLanguage.English:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.English;
                  case LocalLanguage.Finnish:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Finnish;
                  case LocalLanguage.French:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.French;
                  case LocalLanguage.German:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.German;
                  case LocalLanguage.Greek:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Greek;
                  case LocalLanguage.Hebrew:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Hebrew;
                  case LocalLanguage.Hindi:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Hindi;
                  case LocalLanguage.Hungarian:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Hungarian;
                  case LocalLanguage.Italian:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Italian;
                  case LocalLanguage.Japanese:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Japanese;
                  case LocalLanguage.Korean:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Korean;
                  case LocalLanguage.Lithuanian:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Lithuanian;
                  case LocalLanguage.Norwegian:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Norwegian;
                  case LocalLanguage.Polish:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Polish;
                  case LocalLanguage.PortugueseBrazil:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.PortugueseBrazil;
                  case LocalLanguage.PortuguesePortugal:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.PortuguesePortugal;
                  case LocalLanguage.Romanian:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Romanian;
                  case LocalLanguage.Russian:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Russian;
                  case LocalLanguage.SimplifiedChinese:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.SimplifiedChinese;
                  case LocalLanguage.Spanish:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Spanish;
                  case LocalLanguage.Swedish:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Swedish;
                  case LocalLanguage.Thai:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Thai;
                  case LocalLanguage.TraditionalChinese:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.TraditionalChinese;
                  case LocalLanguage.Turkish:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Turkish;
                  case LocalLanguage.Catalan:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Catalan;
                  case LocalLanguage.Vietnamese:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Vietnamese;
                  case LocalLanguage.Croatian:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Croatian;
                  case LocalLanguage.Slovene:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Slovene;
                  case LocalLanguage.Bulgarian:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Bulgarian;
                  case LocalLanguage.Slovak:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Slovak;
                  case LocalLanguage.Latvian:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Latvian;
                  case LocalLanguage.Estonian:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Estonian;
                  case LocalLanguage.Welsh:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.Welsh;
                  default:
                      return telbelia_user_list.DISPLAY_LANGUAGE_TYPE.English; // お買い上げ時の国・地域ごとの設定／Default
              }
          }
  
          // ユーザ初期設定の基本操作取得 表示言語(アメリカ)
          private LocalOperation GetUserDefaultOperation(telbelia_user_list.DEFAULT_SCREEN_TYPE defaultScreen) {
              // Names differ slightly between the two enums, for example Browser and
              // Internetbrowser, or FAX_memory_reception_box and FAXmemoryRXbox. Any unlisted
              // screen falls back to Copy.
              switch (defaultScreen) {
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Accessibility_copy:
                      return LocalOperation.Accessibilitycopy;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Accessibility_send:
                      return LocalOperation.Accessibilitysend;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Application:
                      return LocalOperation.Application;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Application_extension:
                      return LocalOperation.ApplicationExtend;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Copy:
                      return LocalOperation.Copy;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Document_box:
                      return LocalOperation.Documentbox;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.FAX:
                      return LocalOperation.FAX;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Accessibility_FAX:
                      return LocalOperation.AccessibilityFAX;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Home:
                      return LocalOperation.Home;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Home_accessibility:
                      return LocalOperation.HomeAccessibility;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Custom_box:
                      return LocalOperation.Custombox;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Job_box:
                      return LocalOperation.Jobbox;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Removable_memory:
                      return LocalOperation.Removablememory;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.FAX_box:
                      return LocalOperation.FAXbox;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Browser:
                      return LocalOperation.Internetbrowser;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Program:
                      return LocalOperation.Program;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Send:
                      return LocalOperation.Send;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Status:
                      return LocalOperation.Status;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.Printing_system:
                      return LocalOperation.Printingsystem;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.FAX_polling_box:
                      return LocalOperation.FAXpollingbox;
                  case telbelia_user_list.DEFAULT_SCREEN_TYPE.FAX_memory_reception_box:
                      return LocalOperation.FAXmemoryRXbox;
                  default:
                      return LocalOperation.Copy; // デフォルト機能
                  }
          }
  
          // ユーザ初期設定の基本操作設定 表示言語(アメリカ)
          private telbelia_user_list.DEFAULT_SCREEN_TYPE GetUserDefaultOperationEntry(LocalOperation defaultScreen) {
              // Inverse of GetUserDefaultOperation with the same Copy fallback. The cases are in a
              // different order, but each pair matches the reader.
              switch (defaultScreen) {
                  case LocalOperation.Accessibilitycopy:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Accessibility_copy;
                  case LocalOperation.Accessibilitysend:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Accessibility_send;
                  case LocalOperation.Application:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Application;
                  case LocalOperation.ApplicationExtend:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Application_extension;
                  case LocalOperation.AccessibilityFAX:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Accessibility_FAX;
                  case LocalOperation.Home:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Home;
                  case LocalOperation.HomeAccessibility:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Home_accessibility;
                  case LocalOperation.Custombox:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Custom_box;
                  case LocalOperation.Jobbox:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Job_box;
                  case LocalOperation.Removablememory:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Removable_memory;
                  case LocalOperation.Copy:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Copy;
                  case LocalOperation.Documentbox:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Document_box;
                  case LocalOperation.FAX:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.FAX;
                  case LocalOperation.FAXbox:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.FAX_box;
                  case LocalOperation.Internetbrowser:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Browser;
                  case LocalOperation.Program:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Program;
                  case LocalOperation.Send:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Send;
                  case LocalOperation.Status:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Status;
                  case LocalOperation.Printingsystem:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Printing_system;
                  case LocalOperation.FAXpollingbox:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.FAX_polling_box;
                  case LocalOperation.FAXmemoryRXbox:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.FAX_memory_reception_box;
                  default:
                      return telbelia_user_list.DEFAULT_SCREEN_TYPE.Copy; // デフォルト機能
              }
          }
  
          // ユーザ初期設定の送信時アドレス帳画面の初期表示操作の種類取得 表示言語(アメリカ)
          private LocalSendOperation GetUserSendDefaultOperation(telbelia_user_list.SEND_DEFAULT_SCREEN_TYPE sendDefaultType) {
              // Four send screens map one to one; any other value becomes AddressBook.
              switch (sendDefaultType) {
                  case telbelia_user_list.SEND_DEFAULT_SCREEN_TYPE.Address_Book:
                      return LocalSendOperation.AddressBook;
                  case telbelia_user_list.SEND_DEFAULT_SCREEN_TYPE.Destination:
                      return LocalSendOperation.Destination;
                  case telbelia_user_list.SEND_DEFAULT_SCREEN_TYPE.External_Address_Book:
                      return LocalSendOperation.ExtAddressBook;
                  case telbelia_user_list.SEND_DEFAULT_SCREEN_TYPE.One_touch_key:
                      return LocalSendOperation.OneTouchKey;
                  default:
                      return LocalSendOperation.AddressBook; // デフォルト機能
              }
          }
          
          // ユーザ初期設定の送信時アドレス帳画面の初期表示操作の種類設定 表示言語(アメリカ)
          private telbelia_user_list.SEND_DEFAULT_SCREEN_TYPE GetUserSendDefaultOperation(LocalSendOperation sendType) {
              // The overload is chosen by argument type; this one maps the XML enum back to the
              // device enum, with Address_Book as the fallback.
              switch (sendType) {
                  case LocalSendOperation.AddressBook:
                      return telbelia_user_list.SEND_DEFAULT_SCREEN_TYPE.Address_Book;
                  case LocalSendOperation.Destination:
                      return telbelia_user_list.SEND_DEFAULT_SCREEN_TYPE.Destination;
                  case LocalSendOperation.ExtAddressBook:
                      return telbelia_user_list.SEND_DEFAULT_SCREEN_TYPE.External_Address_Book;
                  case LocalSendOperation.OneTouchKey:
                      return telbelia_user_list.SEND_DEFAULT_SCREEN_TYPE.One_touch_key;
                  default:
                      return telbelia_user_list.SEND_DEFAULT_SCREEN_TYPE.Address_Book; // デフォルト機能
              }
          }
  
          private SimpleLoginAuthenticationModeType GetAuthenticationTypesByAUTHENTICATION_MODE_TYPE(telbelia_authentication_authorization_setting.AUTHENTICATION_MODE_TYPE mode) {
              // Local and Network map across by name; any other device mode is exported as Local.
              if (mode == telbelia_authentication_authorization_setting.AUTHENTICATION_MODE_TYPE.Local) {
                  return SimpleLoginAuthenticationModeType.Local;
              } else if (mode == telbelia_authentication_authorization_setting.AUTHENTICATION_MODE_TYPE.Network) {
                  return SimpleLoginAuthenticationModeType.Network;
              } else {
                  return SimpleLoginAuthenticationModeType.Local;
              }
          }
          
          public static telbelia_authentication_authorization_setting.AUTHENTICATION_MODE_TYPE GetAUTHENTICATION_MODE_TYPEByAuthenticationTypes(SimpleLoginAuthenticationModeType mode) {
              // The same mapping in the import direction. Local is also the fallback, so only
              // Network produces a network mode.
              if (mode == SimpleLoginAuthenticationModeType.Local) {
                //都合により、デフォルトは"ローカル"として固定
                return telbelia_authentication_authorization_setting.AUTHENTICATION_MODE_TYPE.Local;
              } else if (mode == SimpleLoginAuthenticationModeType.Network) {
                  return telbelia_authentication_authorization_setting.AUTHENTICATION_MODE_TYPE.Network;
              } else {
                return telbelia_authentication_authorization_setting.AUTHENTICATION_MODE_TYPE.Local;
              }
          }

          private SYSTEM_SETTING_TYPE GetSystemTypeBySYSTEM_SETTING_TYPE(telbelia_user_list.SYSTEM_SETTING_TYPE setting) {
            // USER maps to USER; SYSTEM and any other value map to SYSTEM.
            if (setting == telbelia_user_list.SYSTEM_SETTING_TYPE.SYSTEM) return SYSTEM_SETTING_TYPE.SYSTEM;
            else if (setting == telbelia_user_list.SYSTEM_SETTING_TYPE.USER) return SYSTEM_SETTING_TYPE.USER;
            else return SYSTEM_SETTING_TYPE.SYSTEM;
        }
        private telbelia_user_list.SYSTEM_SETTING_TYPE GetSYSTEM_SETTING_TYPEBySystemType(SYSTEM_SETTING_TYPE setting) {
            // Inverse of the method above, with the same SYSTEM fallback.
            if (setting == SYSTEM_SETTING_TYPE.SYSTEM) return telbelia_user_list.SYSTEM_SETTING_TYPE.SYSTEM;
            else if (setting == SYSTEM_SETTING_TYPE.USER) return telbelia_user_list.SYSTEM_SETTING_TYPE.USER;
            else return telbelia_user_list.SYSTEM_SETTING_TYPE.SYSTEM;
        }
  
          private telbelia_user_list.USER_INFORMATION_ENTRY GetUserEnrtyById(int id, String password) {
              // Rereads the whole user file on every call, so mapping several local simple logins
              // deserializes it once per login. The first user with a matching id wins, and null
              // means no match or a failed read.
              telbelia_user_list.USER_INFORMATION_ENTRY[] userInfoList = GetUserEntryFromU917File(OpenFilePath_U917, password);
              if (userInfoList != null) {
                  foreach (telbelia_user_list.USER_INFORMATION_ENTRY user in userInfoList) {
                      if (user.id == id) {
                          return user;
                      }
                  }
              }
              return null;
          }

        private int GetUserEnrtyByLoginUserName(String login_user_name, ArrayList savedFilePathList, String password) {
            String U917File = "";
            // If several saved paths contain UA_S1, the last one wins; with none, an empty path is
            // passed on.
            foreach (String savedFilePath in savedFilePathList) {
                if (savedFilePath.Contains("UA_S1")) {
                    U917File = savedFilePath;
                }
            }
            telbelia_user_list.USER_INFORMATION_ENTRY[] userInfoList = GetUserEntryFromU917File(U917File, password);
            if (userInfoList != null) {
                foreach (telbelia_user_list.USER_INFORMATION_ENTRY user in userInfoList) {
                    // Exact, case-sensitive match; the first match's id is returned. For example,
                    // with users Admin (id 1) and UserA (id 2), login UserA gives 2 and useradmin
                    // gives 0. 0 also results when the file cannot be read.
                    if (user.login_user_name == login_user_name) {
                        return user.id;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Works like the overload below but always reads with an empty password.
        /// </summary>
        private telbelia_user_list.USER_INFORMATION_ENTRY[] GetUserEntryFromU917File(String U917FilePath) {
            ObjectConverter.User.UserInformation userInfoClass = new ObjectConverter.User.UserInformation();
            telbelia_user_list.USER_INFORMATION_ENTRY[] userInfoEntryList = null;
            ObjectConverter.HeaderInfo userInfohaederInfo = new ObjectConverter.HeaderInfo();
            string getU917File = "";
            // Every "S8" in the path becomes "S1", so a simple-login file path can be passed and
            // the matching user-list path is read. A path without S8 is used as it is, and a null
            // path throws here.
            getU917File = U917FilePath.Replace("S8", "S1");
            ObjectConverter.CONVERT_RESULT cnvResult = userInfoClass.deserialize(getU917File, ref userInfohaederInfo, "", true);
            if (cnvResult == ObjectConverter.CONVERT_RESULT.SUCCESS) {
                userInfoEntryList = userInfoClass.getUserInformation();
                return userInfoEntryList;
            }
            return null;
        }

        private telbelia_user_list.USER_INFORMATION_ENTRY[] GetUserEntryFromU917File(String U917FilePath, String password) {
            ObjectConverter.User.UserInformation userInfoClass = new ObjectConverter.User.UserInformation();
            telbelia_user_list.USER_INFORMATION_ENTRY[] userInfoEntryList = null;
            ObjectConverter.HeaderInfo userInfohaederInfo = new ObjectConverter.HeaderInfo();
            string getU917File = "";
            getU917File = U917FilePath.Replace("S8", "S1");
            ObjectConverter.CONVERT_RESULT cnvResult = userInfoClass.deserialize(getU917File, ref userInfohaederInfo, password, true);
            // Any result other than SUCCESS returns null, which both lookup callers treat as no
            // match.
            if (cnvResult == ObjectConverter.CONVERT_RESULT.SUCCESS) {
                userInfoEntryList = userInfoClass.getUserInformation();
                return userInfoEntryList;
            }
            return null;
        }
  

        //パスワードの暗号化
        public string protectPasswrord(string sourcePass) {
              string targetPass = string.Empty;
              
              // Null and empty input both give string.Empty without calling the protector, so an
              // empty password stays empty in the XML.
              if (null != sourcePass && !sourcePass.Equals("")) {
                  targetPass = ProtectionService.Instance.PasswordProtector.Protect(sourcePass);
              }
              return targetPass;
          }
          //パスワードの復号化
          public string unProtectPasswrord(string sourcePass) {
              string targetPass = string.Empty;
              
              // Same rule as protectPasswrord: null or empty input returns string.Empty, so an
              // item with no password yields an empty password, not null.
              if (null != sourcePass && !sourcePass.Equals("")) {
                  targetPass = ProtectionService.Instance.PasswordProtector.Unprotect(sourcePass);
              }
              return targetPass;
          }
      }
  }
