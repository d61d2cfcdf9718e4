/*
 * Converts a device's account-management settings between a binary configuration file and an
 * AccountingDeviceValue_v52 XML document, in both directions. entryToXML reads the binary file
 * through AccountConfiguration.deserialize. DeviceAccountToSchema copies its account and
 * job-accounting entries into schema properties, and the result is serialized to a fixed file name
 * in the temp folder. That path is stored on the FileInfomation singleton. xmlToEntry goes the
 * other way: it stores the password in the inherited zipPassword, deserializes the XML and hands
 * it to createAccountFile. createAccountFile starts from a template loaded with getDummyFile,
 * overwrites the fields the XML defines, and serializes a new binary file into the save folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace InportExportDataController.EntryParser
{
    /// <summary>
    /// Derives from EntryParser, which supplies zipPassword, getDummyFile, setHeaderModelInfo and
    /// createFilePath. The two public methods are independent entry points, one per conversion
    /// direction.
    /// </summary>
    class AccountSettingsEntryParser : EntryParser
    {
        /// <summary>
        /// Holds the binary path given to the most recent entryToXML call. It is written before
        /// deserialization and is the path that call reads from.
        /// </summary>
        private string OpenFilePath_U917;

        /// <summary>
        /// Constructor
        /// </summary>
        public AccountSettingsEntryParser()
        {
        }

        /// <summary>
        /// HeaderInfoのバイナリ値をXMLに変換する
        /// </summary>
        /// <param name="U917FilePath">ファイルパス</param>
        /// <param name="password">パスワード</param>
        /// <param name="headerInfo">チェック用ヘッダー情報</param>
        /// <return>なし</return>
        public void entryToXML(string U917FilePath, string password, ObjectConverter.HeaderInfo headerInfo)
        {
            // The field is set before deserialize, so it keeps the path even when reading fails
            // and the method returns early.
            OpenFilePath_U917 = U917FilePath;

            // Starts as an empty schema object; DeviceAccountToSchema fills it and returns the
            // same instance.
            AccountingDeviceValue_v52 controlSettingsSchema = new AccountingDeviceValue_v52();
            ObjectConverter.JobAccount.AccountConfiguration accountConfigurationDeviceFile = new ObjectConverter.JobAccount.AccountConfiguration();
            // Stays null unless deserialization succeeds. The early return below means
            // DeviceAccountToSchema is never reached with a null entry.
            telbelia_account_management.ACCOUNT_MANAGEMENT_ENTRY accountInfoEntry = null;
            // A fresh entry is the fallback when the file has no job-accounting setting. Its mode
            // then falls into the default case of the switch below and is written as "0".
            telbelia_device_setting.JOB_ACCOUNTING_SETTING_ENTRY JobAccountingModeEntry = new telbelia_device_setting.JOB_ACCOUNTING_SETTING_ENTRY();

            //バイナリファイルからの指定キー情報を取得する
            ObjectConverter.HeaderInfo header = new ObjectConverter.HeaderInfo();
            // Reads the binary file with the caller's password and a true flag. The header is
            // filled by ref into a local object; the headerInfo parameter is not consulted here.
            ObjectConverter.CONVERT_RESULT ret_conv = accountConfigurationDeviceFile.deserialize(OpenFilePath_U917, ref header, password, true);
            // Any result other than SUCCESS ends the method before a temp XML is written or
            // XMLTempFilePath is changed. Callers therefore see the previous temp path, if any.
            if (ret_conv == ObjectConverter.CONVERT_RESULT.SUCCESS)
            {
                // Only the account-management entry and, if present, the job-accounting entry are
                // taken from the file.
                accountInfoEntry = accountConfigurationDeviceFile.getAccountManagement();
                // A null job-accounting setting keeps the freshly constructed entry rather than
                // replacing it with null, so the switch below always has an object to read.
                if (accountConfigurationDeviceFile.getJobAccountingSetting() != null)
                    JobAccountingModeEntry = accountConfigurationDeviceFile.getJobAccountingSetting();
            }
            else
            {
                return;
            }

            // Creates every property object on the schema and fills them from the entry, so
            // ManagementType is the only property this method still has to add.
            controlSettingsSchema = DeviceAccountToSchema(accountInfoEntry, controlSettingsSchema);

            //ManagementType取得
            controlSettingsSchema.ManagementType = new ManagementTypeType();
            // Maps the device mode to the schema's string code. createAccountFile reverses the
            // mapping, so "1" round-trips to local accounting and everything else to job
            // accounting.
            switch (JobAccountingModeEntry.mode)
            {

                case telbelia_device_setting.JOB_ACCOUNTING_MODE_TYPE.MODE_JOB_ACCOUNTING:  // ジョブアカウンティングモード
                    // Job-accounting mode is written as "0".
                    controlSettingsSchema.ManagementType.value = "0";
                    break;
                case telbelia_device_setting.JOB_ACCOUNTING_MODE_TYPE.MODE_LOCAL_ACCOUNTING:     // ローカルアカウンティングモード
                    // Local-accounting mode is written as "1", the only value createAccountFile
                    // maps back to local accounting.
                    controlSettingsSchema.ManagementType.value = "1";
                    break;
                default: //default value
                    // Any other mode falls back to "0", the same code as job accounting.
                    controlSettingsSchema.ManagementType.value = "0";       //ManagementTypeのvalueの初期値
                    break;
            }

            //対象値XMLファイル作成
            //AccountingDeviceValue_v5.2.xmlを一時フォルダに作成 
            string CreateSchema = System.IO.Path.GetTempPath() + "AccountingDeviceValue_v5.2.xml";

            // オブジェクトをXMLシリアル化する
            XmlSerializer serializer
                = new XmlSerializer(typeof(AccountingDeviceValue_v52));
            // FileMode.Create truncates an existing file, so each call replaces the XML from the
            // previous conversion at the same temp path.
            FileStream fs
                = new FileStream(CreateSchema,
                                    FileMode.Create);
            // Serializes the whole schema, including the MediaSize and MediaType arrays and every
            // limit property set by DeviceAccountToSchema.
            serializer.Serialize(fs, controlSettingsSchema);
            // The stream is closed only on the normal path; an exception from Serialize leaves
            // closing to the garbage collector.
            fs.Close();

            // Publishes the temp XML path through the shared FileInfomation singleton, which is
            // how the result leaves this method, since it returns nothing.
            FileInfomation.getInstance().XMLTempFilePath = CreateSchema;

        }

        /// <summary>
        /// 指定XMLデータをVerFile用Entryに変換する
        /// </summary>
        /// <param name="xmlFilePath">XMLファイルパス</param>
        /// <param name="password">パスワード</param>
        /// <return>保存ファイルパスリスト</return>
        public ArrayList xmlToEntry(string xmlFilePath, string password)
        {
            // The list starts empty; createAccountFile appends the saved path only when
            // serialization succeeds.
            ArrayList savedFilePathList = new ArrayList();
            // Must be set before createAccountFile runs, because that method passes zipPassword to
            // the binary serializer.
            zipPassword = password;

            // The XML must match AccountingDeviceValue_v52; a document of another shape makes
            // Deserialize throw InvalidOperationException, which propagates to the caller.
            XmlSerializer serializer
                = new XmlSerializer(typeof(AccountingDeviceValue_v52));
            // FileMode.Open throws FileNotFoundException when the XML file does not exist, before
            // any output is produced.
            FileStream fs
                = new FileStream(xmlFilePath, FileMode.Open);
            AccountingDeviceValue_v52 accountSchema;
            try
            {
                // The cast is safe because the serializer was built for exactly this type.
                accountSchema
                    = (AccountingDeviceValue_v52)serializer.Deserialize(fs);
            }
            finally
            {
                // Closing in finally releases the XML file even when deserialization throws.
                fs.Close();
            }


            // The same list instance is passed in and returned, with at most one path added.
            savedFilePathList = createAccountFile(accountSchema, savedFilePathList);

            // An empty list tells the caller that no binary file was written.
            return savedFilePathList;
        }


        /// <summary>
        /// 機器情報ファイル生成
        /// </summary>
        /// <param name="accountSchema">VerFileスキーマ</param>
        /// <param name="savedFilePathList">保存ファイルパス　リバートリ</param>
        /// <return>保存ファイルパスリスト</return>
        private ArrayList createAccountFile(AccountingDeviceValue_v52 accountSchema, ArrayList savedFilePathList)
        {
            //ダミーデータ作成
            telbelia_account_management.ACCOUNT_MANAGEMENT_ENTRY accountInfoEntry = new telbelia_account_management.ACCOUNT_MANAGEMENT_ENTRY();
            // Fresh entries are the fallback values if the template file cannot be read.
            telbelia_device_setting.JOB_ACCOUNTING_SETTING_ENTRY JobAccountingModeEntry = new telbelia_device_setting.JOB_ACCOUNTING_SETTING_ENTRY();
            // Used only to read the template; a separate AccountConfiguration instance writes the
            // output.
            ObjectConverter.JobAccount.AccountConfiguration accountConfigurationDeviceFile = new ObjectConverter.JobAccount.AccountConfiguration();
            // Holds the template's entry; accountInfoEntry then refers to the same object, so
            // edits below change the template entry in place.
            telbelia_account_management.ACCOUNT_MANAGEMENT_ENTRY oldAccountInfoEntry = null;

            //ダミーファイルから情報を取得
            ObjectConverter.HeaderInfo header = new ObjectConverter.HeaderInfo();
            // Loads the template named "IEP_AC_S1" with an empty password and a false flag. Fields
            // the XML does not set keep the template's values, which is why unmatched cases below
            // simply leave a field alone.
            ObjectConverter.CONVERT_RESULT ret_conv 
                = accountConfigurationDeviceFile.deserialize(getDummyFile("IEP_AC_S1"), ref header, "", false);

            // On failure the fresh entries from above are kept. In that case fields not set from
            // the XML stay at their defaults, and media_counter_setting is whatever a new entry
            // holds.
            if (ret_conv == ObjectConverter.CONVERT_RESULT.SUCCESS)
            {
                // The template supplies media_counter_setting slots, which the media loops below
                // index into.
                oldAccountInfoEntry = accountConfigurationDeviceFile.getAccountManagement();
                accountInfoEntry = oldAccountInfoEntry;
                // As in entryToXML, a missing job-accounting setting keeps the new entry, so the
                // mode assignment below always has an object to write to.
                if (accountConfigurationDeviceFile.getJobAccountingSetting() != null)
                    JobAccountingModeEntry = accountConfigurationDeviceFile.getJobAccountingSetting();
            }


            //accountModeをセット
            if (accountSchema.MediaSize != null)
            {//original controller
                // Reads AccountModeMain whenever MediaSize is present. A document produced by
                // DeviceAccountToSchema always has MediaSize, so it takes this branch.
                switch (accountSchema.AccountModeMain.value)
                {
                    // Only "1" and "0" are mapped. The "-1" that DeviceAccountToSchema writes for
                    // an unknown mode matches no case and leaves the template's account_mode
                    // unchanged.
                    case "1":       //ON
                        // The Specified flag is set alongside the value so the serializer writes
                        // account_mode.
                        accountInfoEntry.account_mode = telbelia_account_management.ON_OFF_TYPE.ON_OFF_TYPE_ON;
                        accountInfoEntry.account_modeSpecified = true;
                        break;
                    case "0":    //OFF
                        accountInfoEntry.account_mode = telbelia_account_management.ON_OFF_TYPE.ON_OFF_TYPE_OFF;
                        accountInfoEntry.account_modeSpecified = true;
                        break;
                }
            }
            else
            {//KIOSK
                // Used when the XML has no MediaSize element; the same "1"/"0" mapping applies to
                // AccountMode instead.
                switch (accountSchema.AccountMode.value)
                {
                    case "1":       //ON
                        // Same effect as the AccountModeMain branch, taken from the other schema
                        // field.
                        accountInfoEntry.account_mode = telbelia_account_management.ON_OFF_TYPE.ON_OFF_TYPE_ON;
                        accountInfoEntry.account_modeSpecified = true;
                        break;
                    case "0":    //OFF
                        accountInfoEntry.account_mode = telbelia_account_management.ON_OFF_TYPE.ON_OFF_TYPE_OFF;
                        accountInfoEntry.account_modeSpecified = true;
                        break;
                }
            }

            //Countセット(SheetPrintBlackWhiteCount,SheetPrintFullColorCount)
            switch (accountSchema.BalancePattern.value)
            {
                // Item2 is the inverse of DeviceAccountToSchema's COUNTER_PRINTSIDE mapping.
                case BalancePatternTypeValue.Item2:
                    // Setting this mode also controls which limit kinds the reverse conversion
                    // reads into PrintTotalLimit and PrintFullColorLimit.
                    accountInfoEntry.print_counter_mode = telbelia_account_management.PRINT_COUNTER_MODE_TYPE.COUNTER_PRINTSIDE;
                    accountInfoEntry.print_counter_modeSpecified = true;
                    break;
                // Item11 maps back to COUNTER_PRINT.
                case BalancePatternTypeValue.Item11:
                    accountInfoEntry.print_counter_mode = telbelia_account_management.PRINT_COUNTER_MODE_TYPE.COUNTER_PRINT;
                    accountInfoEntry.print_counter_modeSpecified = true;
                    break;
                // Item1, or any other value, leaves the template's print_counter_mode and its
                // Specified flag untouched.
                default:
                    break;
            }

            //上限エラー時の処理(LimitSheetOverCancel)
            switch (accountSchema.ErrorCancel.value)
            {
                // "1" is the code DeviceAccountToSchema writes for
                // LIMIT_SHEET_OVER_CANCEL_CONTINUE.
                case "1":
                    accountInfoEntry.limit_sheet_over_cancel 
                        = telbelia_account_management.LIMIT_SHEET_OVER_CANCEL_TYPE.LIMIT_SHEET_OVER_CANCEL_CONTINUE;
                    accountInfoEntry.limit_sheet_over_cancelSpecified = true;
                    break;
                // "5" maps to cancelling the job with a warning, matching the reverse mapping.
                case "5":
                    accountInfoEntry.limit_sheet_over_cancel 
                        = telbelia_account_management.LIMIT_SHEET_OVER_CANCEL_TYPE.LIMIT_SHEET_OVER_CANCEL_JOB_AND_WARNING;
                    accountInfoEntry.limit_sheet_over_cancelSpecified = true;
                    break;
                // "3" maps to cancelling the job.
                case "3":
                    accountInfoEntry.limit_sheet_over_cancel 
                        = telbelia_account_management.LIMIT_SHEET_OVER_CANCEL_TYPE.LIMIT_SHEET_OVER_CANCEL_JOB;
                    accountInfoEntry.limit_sheet_over_cancelSpecified = true;
                    break;
                // "-1", a null value, or any other code leaves the template's setting in place.
                default:
                    break;
            }

            //未登録利用者の処理区分(UnknownCodePrintPermission)
            switch (accountSchema.PrintPermittion.value)
            {
                // "1" allows printing for unknown codes, the inverse of DeviceAccountToSchema's ON
                // case.
                case "1":
                    accountInfoEntry.unknown_code_print_permission = telbelia_account_management.ON_OFF_TYPE.ON_OFF_TYPE_ON;
                    accountInfoEntry.unknown_code_print_permissionSpecified = true;
                    break;
                // "0" disallows it.
                case "0":
                    accountInfoEntry.unknown_code_print_permission = telbelia_account_management.ON_OFF_TYPE.ON_OFF_TYPE_OFF;
                    accountInfoEntry.unknown_code_print_permissionSpecified = true;
                    break;
                // "-1" or any other value keeps the template's permission.
                default:
                    break;
            }

            // The index i is shared by position: schema element i is written into
            // media_counter_setting[i]. The template must therefore provide at least as many slots
            // as there are schema elements.
            int i = 0;
            //用紙サイズ別課金設定(MediaSize)
            //プリント（FullColor/BlackWhite）
            if (accountSchema.MediaSize != null)
            {//original controller
                // The schema arrays from DeviceAccountToSchema have five elements, so up to five
                // slots are touched.
                foreach (MediaSizeType check in accountSchema.MediaSize)
                {
                    // Unknown keeps the template's paper size for that slot; any other value is
                    // copied across.
                    if (check.value != MediaSizeTypeValue.Unknown)
                    {
                        // Enum.Parse maps by name, so each MediaSizeTypeValue name used must also
                        // exist in ACCOUNT_PAPER_SIZE_TYPE, otherwise ArgumentException is thrown.
                        accountInfoEntry.media_counter_setting[i].paper_size
                            = (telbelia_account_management.ACCOUNT_PAPER_SIZE_TYPE)Enum.Parse(
                            accountInfoEntry.media_counter_setting[i].paper_size.GetType(),
                            check.value.ToString());
                    }
                    // The kind is set by position for every slot, including Unknown ones: slot 0
                    // gets COUNTER_COPY1 through slot 4 with COUNTER_COPY5. A sixth element would
                    // get no kind.
                    switch (i)
                    {
                        case 0:    //プリント1
                            accountInfoEntry.media_counter_setting[i].kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_COPY1;
                            break;
                        case 1:    //プリント2
                            accountInfoEntry.media_counter_setting[i].kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_COPY2;
                            break;
                        case 2:    //プリント3
                            accountInfoEntry.media_counter_setting[i].kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_COPY3;
                            break;
                        case 3:    //プリント4
                            accountInfoEntry.media_counter_setting[i].kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_COPY4;
                            break;
                        case 4:    //プリント5
                            accountInfoEntry.media_counter_setting[i].kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_COPY5;
                            break;
                    }
                    // Advances even for Unknown entries, so positions stay aligned with the schema
                    // array.
                    i++;
                }//for
            }


            //用紙種類別課金設定(MediaType)
            //プリント（FullColor/BlackWhite）
            i = 0;
            // Unlike MediaSize, MediaType has no branch that depends on it; a null array just
            // skips this step.
            if (accountSchema.MediaType != null)
            {
                foreach (MediaTypeType check in accountSchema.MediaType)
                {
                    // For paper type, the Specified flag and the kind are set only for entries
                    // that are not Unknown.
                    if (check.value != MediaTypeTypeValue.Unknown)
                    {
                        // Parsed by name as with paper size; the "ALL" default written by
                        // DeviceAccountToSchema must exist in ACCOUNT_MEDIA_TYPE.
                        accountInfoEntry.media_counter_setting[i].paper_type
                            = (telbelia_account_management.ACCOUNT_MEDIA_TYPE)Enum.Parse(
                                accountInfoEntry.media_counter_setting[i].paper_type.GetType(),
                                check.value.ToString()
                                );
                        // Without this flag the parsed paper type would not be serialized.
                        accountInfoEntry.media_counter_setting[i].paper_typeSpecified = true;
                        // Assigns the same positional kind as the MediaSize loop, so a slot set by
                        // both loops ends with the same value.
                        switch (i)
                        {
                            case 0:    //プリント1
                                accountInfoEntry.media_counter_setting[i].kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_COPY1;
                                break;
                            case 1:    //プリント2
                                accountInfoEntry.media_counter_setting[i].kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_COPY2;
                                break;
                            case 2:    //プリント3
                                accountInfoEntry.media_counter_setting[i].kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_COPY3;
                                break;
                            case 3:    //プリント4
                                accountInfoEntry.media_counter_setting[i].kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_COPY4;
                                break;
                            case 4:    //プリント5
                                accountInfoEntry.media_counter_setting[i].kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_COPY5;
                                break;
                        }

                    }
                    // Incremented for every element, Unknown or not, keeping the index aligned.
                    i++;
                }//for

            }

            //枚数制限デフォルト値
            List<telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY> sheetLimitList
                = new List<telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY>();

            #region //設定値による枚数制限
            //印刷総枚数上限値
            if (accountSchema.PrintTotalLimit.value != "-1")
            {
                // Each limit that is not "-1" becomes one or more
                // LIMIT_SHEET_DEFAULT_SETTING_ENTRY objects; a "-1" limit produces none.
                telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY loop
                    = new telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY();

                // The total print limit is stored under both the sheet kind and the side kind. The
                // reverse conversion reads whichever matches print_counter_mode, so the value
                // survives a round trip in either mode.
                loop.kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_PRINT;
                // Convert.ToUInt32 throws FormatException for non-numeric text and
                // OverflowException for negatives other than the excluded "-1". A null value
                // yields 0. Example: "500" becomes 500.
                loop.limit_count = Convert.ToUInt32(accountSchema.PrintTotalLimit.value);
                sheetLimitList.Add(loop);

                // A new object is needed here; reusing the first one would make both list entries
                // the same instance. Example: PrintTotalLimit "500" adds PRINT=500 and
                // PRINTSIDE=500.
                loop = new telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY();
                loop.kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_PRINTSIDE;
                loop.limit_count = Convert.ToUInt32(accountSchema.PrintTotalLimit.value);
                sheetLimitList.Add(loop);
            }

            //印刷カラー枚数上限値
            if (accountSchema.PrintFullColorLimit.value != "-1")
            {
                // The colour print limit follows the same pattern, paired as PRINTCOLOR and
                // PRINTSIDECOLOR.
                telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY loop
                    = new telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY();

                loop.kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_PRINTCOLOR;
                loop.limit_count = Convert.ToUInt32(accountSchema.PrintFullColorLimit.value);
                sheetLimitList.Add(loop);

                // Same value under the side-count kind, for the PRINTSIDE counter mode.
                loop = new telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY();
                loop.kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_PRINTSIDECOLOR;
                loop.limit_count = Convert.ToUInt32(accountSchema.PrintFullColorLimit.value);
                sheetLimitList.Add(loop);
            }

            //印刷モノクロ枚数上限値
            if (accountSchema.PrintSingleColorLimit.value != "-1")
            {
                // The monochrome print limit is stored under a single kind, which the reverse
                // conversion reads without checking the counter mode.
                telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY loop
                    = new telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY();

                loop.kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_PRINTBLACKWHITE;
                loop.limit_count = Convert.ToUInt32(accountSchema.PrintSingleColorLimit.value);
                sheetLimitList.Add(loop);
            }

            //コピー総枚数上限値
            if (accountSchema.CopyTotalLimit.value != "-1")
            {
                // Copy limits each map to one kind.
                telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY loop
                    = new telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY();

                loop.kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_COPY;
                loop.limit_count = Convert.ToUInt32(accountSchema.CopyTotalLimit.value);
                sheetLimitList.Add(loop);
            }

            //コピーモノクロ枚数上限値
            if (accountSchema.CopySingleColorLimit.value != "-1")
            {
                // The monochrome copy limit maps to COUNTER_COPYBLACKWHITE.
                telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY loop
                    = new telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY();

                loop.kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_COPYBLACKWHITE;
                loop.limit_count = Convert.ToUInt32(accountSchema.CopySingleColorLimit.value);
                sheetLimitList.Add(loop);
            }

            //コピーカラー枚数上限値
            if (accountSchema.CopyFullColorLimit.value != "-1")
            {
                // The colour copy limit maps to COUNTER_COPYCOLOR.
                telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY loop
                    = new telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY();

                loop.kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_COPYCOLOR;
                loop.limit_count = Convert.ToUInt32(accountSchema.CopyFullColorLimit.value);
                sheetLimitList.Add(loop);
            }

            //受信FAX枚数上限値
            if (accountSchema.FaxReceiveLimit.value != "-1")
            {
                // FaxReceiveLimit is stored under COUNTER_SEND_FAX, the kind DeviceAccountToSchema
                // reads it from.
                telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY loop
                    = new telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY();

                loop.kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_SEND_FAX;
                loop.limit_count = Convert.ToUInt32(accountSchema.FaxReceiveLimit.value);
                sheetLimitList.Add(loop);
            }

            //その他枚数
            if (accountSchema.ScanOtherLimit.value != "-1")
            {
                // ScanOtherLimit maps to COUNTER_OTHER.
                telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY loop
                    = new telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY();

                loop.kind = telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_OTHER;
                loop.limit_count = Convert.ToUInt32(accountSchema.ScanOtherLimit.value);
                sheetLimitList.Add(loop);
            }
            #endregion
            //printSettings.PrintJobLimitsセット

            accountInfoEntry.limit_sheet_default_setting = sheetLimitList.ToArray();   //setsJobLimits

            //ジョブアカウンティングモード設定セット
            JobAccountingModeEntry.modeSpecified = true;
            // "1" selects local accounting. Any other value, including "0", selects job-accounting
            // mode, and modeSpecified is set first so the mode is always written.
            switch (accountSchema.ManagementType.value)
            {
                case "0":     //ジョブアカウンティングモード
                    // Matches the "0" code written by entryToXML.
                    JobAccountingModeEntry.mode = telbelia_device_setting.JOB_ACCOUNTING_MODE_TYPE.MODE_JOB_ACCOUNTING;
                    break;
                case "1":     //ローカルアカウンティングモード
                    // Matches the "1" code written by entryToXML.
                    JobAccountingModeEntry.mode = telbelia_device_setting.JOB_ACCOUNTING_MODE_TYPE.MODE_LOCAL_ACCOUNTING;
                    break;
                default:
                    // Unrecognised codes default to job accounting, mirroring entryToXML's
                    // default.
                    JobAccountingModeEntry.mode = telbelia_device_setting.JOB_ACCOUNTING_MODE_TYPE.MODE_JOB_ACCOUNTING;
                    break;
            }

            //バイナリデータ作成
            ObjectConverter.JobAccount.AccountConfiguration ObjectDeviceFile 
                = new ObjectConverter.JobAccount.AccountConfiguration();
            //Serialize
            ObjectConverter.SerializeOption option = new ObjectConverter.SerializeOption();

            //ヘッダ情報取得
            ObjectConverter.HeaderInfo headerModel = setHeaderModelInfo();

            //ファイルパス作成
            string saveFilePath = createFilePath(FileInfomation.getInstance().SaveFolderPath, "IEP_AC_S1");

            // Both entries must be attached before serialize, since that call writes whatever the
            // object holds.
            ObjectDeviceFile.setAccountManagement(accountInfoEntry);     //Account management
            // The job-accounting entry is always attached, even if it came from a fresh object
            // rather than the template.
            ObjectDeviceFile.setJobAccountingSetting(JobAccountingModeEntry);   //Job management

            // These header and option values are assigned after setHeaderModelInfo, so they
            // override whatever it put in those fields.
            option.kcfg_header = ObjectConverter.KCFG_HEADER_SETTING.KCFG_HEADER_OFF;
            // Marks the output as a job-accounting device file for the serializer.
            headerModel.file_type = ObjectConverter.FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING;
            headerModel.area_code = ObjectConverter.AREA_CODE.AREA_MPM;
            headerModel.category_type = ObjectConverter.CATEGORY_TYPE.CATEGORY_DEVICE_FILE_ACCOUN;

            // Encrypts with zipPassword only when the current model code is in ModelsWithPassword;
            // the Contains result is passed as the flag.
            ObjectConverter.CONVERT_RESULT ret_ser 
                = ObjectDeviceFile.serialize(saveFilePath, headerModel, option, zipPassword, 
                FileInfomation.getInstance().ModelsWithPassword.Contains(FileInfomation.getInstance().ConvInfo_ModelCode));

            // A failed serialization is not reported beyond leaving the path out of the list.
            if (ret_ser == ObjectConverter.CONVERT_RESULT.SUCCESS)
            {
                // Only a successfully written file path is returned to the caller.
                savedFilePathList.Add(saveFilePath);
            }
            else
            {
            }
            // The returned list holds one path on success and is unchanged on failure.
            return savedFilePathList;
        }

        /// <summary>
        /// DeviceAccountToSchema
        /// </summary>
        /// <param name="accountInfoEntry">エントリパース対象</param>
        /// <param name="deviceAccountSchema">デバイスアカウント</param>
        /// <return>スキーマ</return>
        private AccountingDeviceValue_v52 DeviceAccountToSchema(
            telbelia_account_management.ACCOUNT_MANAGEMENT_ENTRY accountInfoEntry,
            AccountingDeviceValue_v52 deviceAccountSchema
            )
        {

            // Every property object is created up front, so the later assignments and the XML
            // serializer never see a null property.
            deviceAccountSchema.AccountMode = new AccountModeType();
            deviceAccountSchema.AccountModeMain = new AccountModeMainType();
            deviceAccountSchema.BalancePattern = new BalancePatternType();
            deviceAccountSchema.CopyFullColorLimit = new IntegerProperty();
            deviceAccountSchema.CopySingleColorLimit = new IntegerProperty();
            deviceAccountSchema.CopyTotalLimit = new IntegerProperty();
            deviceAccountSchema.ErrorCancel = new ErrorCancelType();
            deviceAccountSchema.ErrorReport = new ErrorReportType();
            deviceAccountSchema.FaxReceiveLimit = new IntegerProperty();
            deviceAccountSchema.PrintBlackWhiteLimit = new IntegerProperty();
            deviceAccountSchema.PrintFullColorLimit = new IntegerProperty();
            deviceAccountSchema.PrintPermittion = new PrintPermittionType();
            deviceAccountSchema.PrintSingleColorLimit = new IntegerProperty();
            deviceAccountSchema.PrintTotalLimit = new IntegerProperty();
            deviceAccountSchema.ScanOtherLimit = new IntegerProperty();

            // Whether print_counter_mode is specified decides which account-mode field gets the
            // real value; the other field is set to "-1".
            if (accountInfoEntry.print_counter_modeSpecified)
            {//匿名　orig KIOSK対応
                // ON gives "1", OFF gives "0", and any other value gives "-1".
                switch (accountInfoEntry.account_mode)
                {
                    case telbelia_account_management.ON_OFF_TYPE.ON_OFF_TYPE_ON:
                        // Written to AccountModeMain, the field createAccountFile reads when
                        // MediaSize is present.
                        deviceAccountSchema.AccountModeMain.value = Convert.ToString(1);
                        break;

                    case telbelia_account_management.ON_OFF_TYPE.ON_OFF_TYPE_OFF:
                        deviceAccountSchema.AccountModeMain.value = Convert.ToString(0);
                        break;
                    default:
                        // "-1" matches no case in createAccountFile, so an unknown mode is not
                        // carried back.
                        deviceAccountSchema.AccountModeMain.value = Convert.ToString(-1);
                        break;
                }
                // Marks the unused field with "-1" so the XML always has both account-mode
                // elements.
                deviceAccountSchema.AccountMode.value = Convert.ToString(-1);
            }
            else
            {//orig IC-208対応
                // Same ON/OFF/other mapping, written to AccountMode instead.
                switch (accountInfoEntry.account_mode)
                {
                    case telbelia_account_management.ON_OFF_TYPE.ON_OFF_TYPE_ON:
                        // This field is read back only when the XML has no MediaSize.
                        deviceAccountSchema.AccountMode.value = Convert.ToString(1);
                        break;

                    case telbelia_account_management.ON_OFF_TYPE.ON_OFF_TYPE_OFF:
                        deviceAccountSchema.AccountMode.value = Convert.ToString(0);
                        break;
                    default:
                        // Unknown modes become "-1".
                        deviceAccountSchema.AccountMode.value = Convert.ToString(-1);
                        break;
                }
                // Here AccountModeMain is the field set to "-1".
                deviceAccountSchema.AccountModeMain.value = Convert.ToString(-1);
            }






            // Set before the branch, so BalancePattern always has a value written, even in the
            // unspecified case.
            deviceAccountSchema.BalancePattern.valueSpecified = true;
            if (accountInfoEntry.print_counter_modeSpecified)
            {//orig
                // PRINT gives Item11, PRINTSIDE gives Item2, and anything else gives Item1, which
                // createAccountFile does not map back.
                switch (accountInfoEntry.print_counter_mode)
                {
                    case telbelia_account_management.PRINT_COUNTER_MODE_TYPE.COUNTER_PRINT:
                        // Item11 is the value createAccountFile turns back into COUNTER_PRINT.
                        deviceAccountSchema.BalancePattern.value = BalancePatternTypeValue.Item11;
                        break;

                    case telbelia_account_management.PRINT_COUNTER_MODE_TYPE.COUNTER_PRINTSIDE:
                        // Item2 maps back to COUNTER_PRINTSIDE.
                        deviceAccountSchema.BalancePattern.value = BalancePatternTypeValue.Item2;
                        break;
                    default:
                        // Item1 leaves the template's counter mode in place when read back.
                        deviceAccountSchema.BalancePattern.value = BalancePatternTypeValue.Item1;//未対応として取り扱う
                        break;
                }
            }
            else
            {//kiosk
                // With no counter mode specified, Item1 is written.
                deviceAccountSchema.BalancePattern.value = BalancePatternTypeValue.Item1;//KIOSKは未対応のため
            }


            //用紙別枚数設定
            //page1のみってないから5つあるのを使う
            //用紙サイズ
            MediaSizeType[] mst_array = new MediaSizeType[5]; //1-5
            // Five slots per array, matching the five positional kinds createAccountFile assigns.
            MediaTypeType[] mtt_array = new MediaTypeType[5]; //1-5

            // Slots are pre-filled with NONE and ALL, so positions beyond the device's array still
            // hold parseable values in the XML.
            for (int i = 0; i < 5; i++)
            {//初期化
                mst_array[i] = new MediaSizeType();
                mtt_array[i] = new MediaTypeType();
                // Parsed by name; these names must exist in the schema enums.
                mst_array[i].value = (MediaSizeTypeValue)Enum.Parse(mst_array[i].value.GetType(), "NONE");
                mtt_array[i].value = (MediaTypeTypeValue)Enum.Parse(mtt_array[i].value.GetType(), "ALL");
                // Without valueSpecified the serializer would leave these values out of the XML.
                mst_array[i].valueSpecified = true;
                mtt_array[i].valueSpecified = true;
            }

            // A null array leaves all five slots at NONE and ALL.
            if (accountInfoEntry.media_counter_setting != null)
            {//どちらのデバイスでも設定自身はある　入力なしが来る
                // The array is expected to hold at most five entries, one per slot.
                for (int i = 0; i < accountInfoEntry.media_counter_setting.Length; i++)
                {
                    // ToString("G") yields the enum member name, which is parsed into the
                    // same-named schema value. A name missing from MediaSizeTypeValue throws
                    // ArgumentException.
                    mst_array[i].value = (MediaSizeTypeValue)Enum.Parse
                        (mst_array[i].value.GetType(), accountInfoEntry.media_counter_setting[i].paper_size.ToString("G"));

                    // Paper type is converted by name in the same way.
                    mtt_array[i].value = (MediaTypeTypeValue)Enum.Parse
                        (mtt_array[i].value.GetType(), accountInfoEntry.media_counter_setting[i].paper_type.ToString("G"));
                }
            }
            // Always non-null after this, which steers createAccountFile into its AccountModeMain
            // branch on the way back.
            deviceAccountSchema.MediaSize = mst_array;
            // Assigned alongside MediaSize, so the XML always contains both five-element arrays.
            deviceAccountSchema.MediaType = mtt_array;

            //エラー検知設定
            deviceAccountSchema.ErrorReport.value = Convert.ToString(0);//new-value

            //上限エラー時の処理
            if (accountInfoEntry.limit_sheet_over_cancelSpecified)
            {
                // Only runs when the flag is set. Otherwise ErrorCancel keeps the new object's
                // value, which createAccountFile treats like any other unmatched code.
                switch (accountInfoEntry.limit_sheet_over_cancel)
                {
                    case telbelia_account_management.LIMIT_SHEET_OVER_CANCEL_TYPE.LIMIT_SHEET_OVER_CANCEL_JOB:                               // 3:ジョブ中断モード
                        // "3" maps back to cancelling the job.
                        deviceAccountSchema.ErrorCancel.value = Convert.ToString(3);
                        break;

                    case telbelia_account_management.LIMIT_SHEET_OVER_CANCEL_TYPE.LIMIT_SHEET_OVER_CANCEL_JOB_AND_WARNING:              // 5:ジョブ中断＆警告モード
                        // "5" maps back to cancel with warning.
                        deviceAccountSchema.ErrorCancel.value = Convert.ToString(5);

                        break;

                    case telbelia_account_management.LIMIT_SHEET_OVER_CANCEL_TYPE.LIMIT_SHEET_OVER_CANCEL_CONTINUE:                         // 1:ジョブ継続モード
                        // "1" maps back to continuing the job.
                        deviceAccountSchema.ErrorCancel.value = Convert.ToString(1);

                        break;
                    default:
                        // "-1" is not mapped back and leaves the template value.
                        deviceAccountSchema.ErrorCancel.value = Convert.ToString(-1); //未対応
                        break;
                }
            }

            //未登録ユーザ印刷許可
            if (accountInfoEntry.unknown_code_print_permissionSpecified)
            {
                // Converted only when the flag is set; otherwise PrintPermittion keeps its initial
                // value.
                switch (accountInfoEntry.unknown_code_print_permission)
                {
                    case telbelia_account_management.ON_OFF_TYPE.ON_OFF_TYPE_ON:        // 1:許可
                        // "1" maps back to ON.
                        deviceAccountSchema.PrintPermittion.value = Convert.ToString(1);

                        break;

                    case telbelia_account_management.ON_OFF_TYPE.ON_OFF_TYPE_OFF:       // 0:不許可
                        // "0" maps back to OFF.
                        deviceAccountSchema.PrintPermittion.value = Convert.ToString(0);

                        break;
                    default:
                        // "-1" is not mapped back.
                        deviceAccountSchema.PrintPermittion.value = Convert.ToString(-1); //未対応
                        break;
                }
            }

            //Limitセット
            deviceAccountSchema.CopyFullColorLimit.value = "9999999";
            // Every limit is preset to "9999999" and keeps it unless an entry of the matching kind
            // overwrites it below.
            deviceAccountSchema.CopySingleColorLimit.value = "9999999";
            deviceAccountSchema.CopyTotalLimit.value = "9999999";
            deviceAccountSchema.FaxReceiveLimit.value = "9999999";
            deviceAccountSchema.PrintBlackWhiteLimit.value = "9999999";
            deviceAccountSchema.PrintFullColorLimit.value = "9999999";
            deviceAccountSchema.PrintSingleColorLimit.value = "9999999";
            deviceAccountSchema.PrintTotalLimit.value = "9999999";
            deviceAccountSchema.ScanOtherLimit.value = "9999999";

            // limit_sheet_default_setting must not be null, since foreach over a null array throws
            // NullReferenceException. With duplicate kinds, the last matching entry wins.
            foreach (telbelia_account_management.LIMIT_SHEET_DEFAULT_SETTING_ENTRY jobLimits in accountInfoEntry.limit_sheet_default_setting)
            {
                switch (jobLimits.kind)
                {
                    // Sheet and side kinds compete for the same schema field, and the print
                    // counter mode decides which one counts. Example: with mode PRINTSIDE and
                    // entries PRINT=100 and PRINTSIDE=200, PrintTotalLimit becomes "200".
                    case telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_PRINT://印刷総枚数
                        if (accountInfoEntry.print_counter_mode == telbelia_account_management.PRINT_COUNTER_MODE_TYPE.COUNTER_PRINT)
                            deviceAccountSchema.PrintTotalLimit.value = jobLimits.limit_count.ToString();
                        break;

                    // The colour sheet limit is used only in COUNTER_PRINT mode.
                    case telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_PRINTCOLOR://印刷カラー枚数
                        if (accountInfoEntry.print_counter_mode == telbelia_account_management.PRINT_COUNTER_MODE_TYPE.COUNTER_PRINT)
                            deviceAccountSchema.PrintFullColorLimit.value = jobLimits.limit_count.ToString();
                        break;

                    // Kinds without a sheet/side pair are copied regardless of counter mode.
                    case telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_PRINTBLACKWHITE://印刷モノクロ枚数
                        deviceAccountSchema.PrintSingleColorLimit.value = jobLimits.limit_count.ToString();
                        break;

                    // Total copy limit.
                    case telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_COPY://コピー総枚数
                        deviceAccountSchema.CopyTotalLimit.value = jobLimits.limit_count.ToString();
                        break;

                    // Colour copy limit.
                    case telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_COPYCOLOR://コピーカラー枚数
                        deviceAccountSchema.CopyFullColorLimit.value = jobLimits.limit_count.ToString();
                        break;

                    // Monochrome copy limit.
                    case telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_COPYBLACKWHITE://コピーモノクロ枚数
                        deviceAccountSchema.CopySingleColorLimit.value = jobLimits.limit_count.ToString();
                        break;

                    // Used only in COUNTER_PRINTSIDE mode, the counterpart of the COUNTER_PRINT
                    // case above.
                    case telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_PRINTSIDE://印刷総面数
                        if (accountInfoEntry.print_counter_mode == telbelia_account_management.PRINT_COUNTER_MODE_TYPE.COUNTER_PRINTSIDE)
                            deviceAccountSchema.PrintTotalLimit.value = jobLimits.limit_count.ToString();
                        break;

                    // The colour side limit likewise counts only in COUNTER_PRINTSIDE mode.
                    case telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_PRINTSIDECOLOR://印刷カラー面数
                        if (accountInfoEntry.print_counter_mode == telbelia_account_management.PRINT_COUNTER_MODE_TYPE.COUNTER_PRINTSIDE)
                            deviceAccountSchema.PrintFullColorLimit.value = jobLimits.limit_count.ToString();
                        break;

                    // COUNTER_SEND_FAX fills FaxReceiveLimit, the inverse of createAccountFile's
                    // mapping.
                    case telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_SEND_FAX://受信FAX
                        deviceAccountSchema.FaxReceiveLimit.value = jobLimits.limit_count.ToString();
                        break;

                    // COUNTER_OTHER fills ScanOtherLimit.
                    case telbelia_account_management.COUNTER_KIND_TYPE.COUNTER_OTHER://その他
                        deviceAccountSchema.ScanOtherLimit.value = jobLimits.limit_count.ToString();
                        break;

                    // Other kinds, such as COUNTER_COPY1 through COUNTER_COPY5, have no schema
                    // field and are skipped.
                    default:
                        break;
                }
            }
            //ここまで


            return deviceAccountSchema;
        }

    }
}
