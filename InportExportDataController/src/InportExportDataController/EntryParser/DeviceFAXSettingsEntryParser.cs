/*
 * Converts FAX setting entry data to and from an XML file in the DeviceFAXSettings_v5_2 schema.
 * entryToXML loads the IEP_FAX_S1 entry file through FaxConfiguration, maps its fields into the
 * schema with DeviceFaxToSchema, writes the result to a temp XML file and publishes that path on
 * the FileInfomation singleton. xmlToEntry reads such XML back, and createFAXSettingFile copies
 * the schema values onto entries taken from a dummy IEP_FAX_S1 template, then serializes a new
 * IEP_FAX_S1 into the save folder and returns its path in a list. Both directions encode line
 * types, reception modes and DRD patterns as the same small string codes, so a change to one table
 * needs the matching change in the other.
 */
using System;
using System.Linq;
using PRIVANO.InportExportDataController;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using ObjectConverter;
using ObjectConverter.FaxSetting;

namespace InportExportDataController.EntryParser
{
    /// <summary>
    /// Entry parser for FAX settings; getFIlePath, getDummyFile, createFilePath, setHeaderModelInfo
    /// and zipPassword are not declared in this class, so they come from the EntryParser base.
    /// </summary>
    class DeviceFAXSettingsEntryParser : EntryParser
    {
        /// <summary>
        /// Holds the entry path passed to the most recent entryToXML call.
        /// </summary>
        private string OpenFilePath_U917;

        public DeviceFAXSettingsEntryParser()
        { 

        }

        /// <summary>
        /// エントリデータをxml形式に変換する。
        /// </summary>
        /// <param name="U917FilePath">エントリデータファイルのパス</param>
        /// <param name="password">パスワードを指定。</param>
        /// <param name="headerInfo">ヘッダー情報</param>
        public void entryToXML(string U917FilePath, string password, HeaderInfo headerInfo)
        {
            OpenFilePath_U917 = U917FilePath; //接続元機種U917のエントリファイルのパスをセット

            // The schema object is created empty here and fully initialised inside
            // DeviceFaxToSchema, which returns the same instance.
            DeviceFAXSettings_v5_2 faxInfo = new DeviceFAXSettings_v5_2();
            FaxConfiguration faxConf = new FaxConfiguration();

            // Placeholder entry, replaced by the one read from the file when deserialization
            // succeeds.
            telbelia_fax_setting.FAX_SETTING_ENTRY faxEntry = new telbelia_fax_setting.FAX_SETTING_ENTRY();
            HeaderInfo loadheaderInfo = new HeaderInfo();

            // Reads IEP_FAX_S1 from the given entry location into faxConf; the header read from
            // the file lands in loadheaderInfo, but the mapping below uses the caller's headerInfo
            // instead.
            CONVERT_RESULT c_ret = faxConf.deserialize(getFIlePath(U917FilePath, "IEP_FAX_S1"), ref loadheaderInfo, password, true);

            if (c_ret == CONVERT_RESULT.SUCCESS)
            {
                //IEP_FAX_S1から対象値を取り出す
                faxEntry = faxConf.getFaxSettingEntry(telbelia_fax_setting.FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_ALL);
            }
            else
            {
                // On a failed read nothing is written and XMLTempFilePath keeps whatever value it
                // had, so callers cannot treat that property as proof that this call succeeded.
                return;
            }

            // All FAX data comes from the DT_TELBELIA_FAX_AIO_ALL entry, which carries the common,
            // FAX and country sections together.
            faxInfo = DeviceFaxToSchema(faxEntry, faxInfo, headerInfo);

            //XML形式で出力
            string p = Path.GetTempPath() + "DeviceFAXSettings_v5_2.xml";

            // FileMode.Create overwrites any XML left in the temp folder by an earlier run, so
            // only the latest conversion is kept there.
            XmlSerializer xmlSerial = new XmlSerializer(typeof(DeviceFAXSettings_v5_2));
            FileStream fs = new FileStream(p, FileMode.Create);
            xmlSerial.Serialize(fs, faxInfo);
            fs.Close();

            // Publishes the temp XML path so later steps can pick up the converted file.
            FileInfomation.getInstance().XMLTempFilePath = p;
        }

        /// <summary>
        /// エントリデータをKBAスキーマ.DeviceFAXSettings_v5_2形式に変換し返却する。
        /// </summary>
        /// <param name="faxInfoEntry">エントリデータの情報</param>
        /// <param name="faxSchema">DeviceFAXSettings_v5_2の情報</param>
        /// <param name="headerInfo">ヘッダー情報</param>
        /// <returns>変換後データの情報</returns>
        private DeviceFAXSettings_v5_2 DeviceFaxToSchema(telbelia_fax_setting.FAX_SETTING_ENTRY faxInfoEntry,
                                DeviceFAXSettings_v5_2 faxSchema, HeaderInfo headerInfo)
        {
            // Every schema property object is allocated before any value is set, so the code below
            // can assign .value without null checks and the serialized XML contains every element
            // even when a section is missing from the entry.
            faxSchema.FAXNameKanaPort1 = new stringValue();
            faxSchema.FAXNameKanaPort2 = new stringValue();
            faxSchema.FAXNamePort1 = new stringValue();
            faxSchema.FAXNamePort2 = new stringValue();

            faxSchema.FAXNumberPort1 = new stringValue();
            faxSchema.FAXNumberPort2 = new stringValue();

            faxSchema.AllowDialIn = new stringValue();
            faxSchema.DialinMode = new stringValue();
            faxSchema.DialinPhoneNumber = new stringValue();
            faxSchema.DialinFAXNumber = new stringValue();

            faxSchema.AllowLineSetting = new stringValue();
            faxSchema.LineSettingPort1 = new IntegerProperty();
            faxSchema.LineSettingPort2 = new IntegerProperty();

            faxSchema.ReceptionPattern = new stringValue();

            faxSchema.ReceptionSetting = new IntegerProperty();

            faxSchema.RingsAutoNormal = new IntegerProperty();
            faxSchema.RingsAutoTAD = new IntegerProperty();
            faxSchema.RingsAutoFAXTEL = new IntegerProperty();
            faxSchema.RingsRetryTimes = new IntegerProperty();

            faxSchema.AllowRingsAutoNormal = new stringValue();
            faxSchema.AllowRingsAutoFAXTEL = new stringValue();
            faxSchema.AllowRingsAutoTAD = new stringValue();

            faxSchema.CountryCode = new stringValue();

            faxSchema.AutoDRDPattern = new stringValue();
            faxSchema.AutoDRDSelectedPattern = new stringValue();

            faxSchema.IsJapanModel = new stringValue();
            // MaxPort starts at "1" and becomes "2" only when the entry has a port 2 phone number.
            faxSchema.MaxPort = new IntegerProperty { value = "1" };

            //初期値を設定
            faxSchema.FAXNameKanaPort1.value = "";
            // Defaults: names, numbers and codes start empty and flags start as "False". Flags are
            // kept as bool.ToString() text because createFAXSettingFile reads them back with
            // bool.Parse or Contains("True").
            faxSchema.FAXNameKanaPort2.value = "";
            faxSchema.FAXNamePort1.value = "";
            faxSchema.FAXNamePort2.value = "";

            faxSchema.FAXNumberPort1.value = "";
            faxSchema.FAXNumberPort2.value = "";

            faxSchema.AllowDialIn.value = "False";
            faxSchema.DialinMode.value = "False";
            faxSchema.DialinPhoneNumber.value = "";
            faxSchema.DialinFAXNumber.value = "";

            faxSchema.AllowLineSetting.value = "False";
            faxSchema.LineSettingPort1.value = "";
            faxSchema.LineSettingPort2.value = "";

            faxSchema.ReceptionPattern.value = "";

            faxSchema.ReceptionSetting.value = "";

            faxSchema.RingsAutoNormal.value = "";
            faxSchema.RingsAutoTAD.value = "";
            faxSchema.RingsAutoFAXTEL.value = "";
            faxSchema.RingsRetryTimes.value = "";

            faxSchema.AllowRingsAutoNormal.value = "";
            faxSchema.AllowRingsAutoFAXTEL.value = "";
            faxSchema.AllowRingsAutoTAD.value = "";

            faxSchema.CountryCode.value = "";

            faxSchema.AutoDRDPattern.value = "";
            faxSchema.AutoDRDSelectedPattern.value = "";

            // IsJapanModel must stay "True" or "False", because createFAXSettingFile passes it to
            // bool.Parse.
            faxSchema.IsJapanModel.value = "False";

            // Without common_setting the name fields keep their empty defaults.
            if (faxInfoEntry.common_setting != null)
            {
                if (faxInfoEntry.common_setting.local_fax_name_for_communication != null)
                {
                    // With the KTU area code, the communication name fills the Kana fields and
                    // local_fax_name fills the plain name fields. Otherwise the communication name
                    // is the only name source and goes to FAXNamePort1/2, leaving the Kana fields
                    // empty. local_fax_name is read only when the communication-name section
                    // exists.
                    if (headerInfo.area_code == AREA_CODE.AREA_CODE_KTU)
                    {
                        if (faxInfoEntry.common_setting.local_fax_name_for_communication.port_1_local_fax_name_for_communication != null)
                            faxSchema.FAXNameKanaPort1.value =
                            faxInfoEntry.common_setting.local_fax_name_for_communication.port_1_local_fax_name_for_communication.ToString();
                        if (faxInfoEntry.common_setting.local_fax_name_for_communication.port_2_local_fax_name_for_communication != null)
                            faxSchema.FAXNameKanaPort2.value =
                            faxInfoEntry.common_setting.local_fax_name_for_communication.port_2_local_fax_name_for_communication.ToString();
                        if (faxInfoEntry.common_setting.local_fax_name != null && faxInfoEntry.common_setting.local_fax_name.port_1_local_fax_name != null)
                            faxSchema.FAXNamePort1.value =
                                faxInfoEntry.common_setting.local_fax_name.port_1_local_fax_name.ToString();
                        if (faxInfoEntry.common_setting.local_fax_name != null && faxInfoEntry.common_setting.local_fax_name.port_2_local_fax_name != null)
                            faxSchema.FAXNamePort2.value =
                                faxInfoEntry.common_setting.local_fax_name.port_2_local_fax_name.ToString();
                    }
                    else
                    {
                        if (faxInfoEntry.common_setting.local_fax_name_for_communication.port_1_local_fax_name_for_communication != null)
                            faxSchema.FAXNamePort1.value =
                            faxInfoEntry.common_setting.local_fax_name_for_communication.port_1_local_fax_name_for_communication.ToString();
                        if (faxInfoEntry.common_setting.local_fax_name_for_communication.port_2_local_fax_name_for_communication != null)
                            faxSchema.FAXNamePort2.value =
                            faxInfoEntry.common_setting.local_fax_name_for_communication.port_2_local_fax_name_for_communication.ToString();
                    }
                }
            }

            // Everything below, including the country code, depends on fax_setting; without it the
            // schema keeps every default, ReceptionPattern stays empty and IsJapanModel stays
            // "False".
            if (faxInfoEntry.fax_setting != null)
            {
                if (faxInfoEntry.fax_setting.local_phone_number != null)
                {
                    if (faxInfoEntry.fax_setting.local_phone_number.port_1_phone_number != null)
                        faxSchema.FAXNumberPort1.value =
                        faxInfoEntry.fax_setting.local_phone_number.port_1_phone_number.ToString();
                    if (faxInfoEntry.fax_setting.local_phone_number.port_2_phone_number != null)
                        faxSchema.FAXNumberPort2.value =
                        faxInfoEntry.fax_setting.local_phone_number.port_2_phone_number.ToString();
                    // Port count depends only on whether the port 2 number is non-null, so an
                    // empty port 2 number still gives MaxPort "2".
                    faxSchema.MaxPort.value = faxInfoEntry.fax_setting.local_phone_number.port_2_phone_number != null ? "2" : "1";
                }

                if (faxInfoEntry.fax_setting.fax_line != null)
                {
                    // Only port 1's Specified flag is carried over; on the way back this single
                    // flag sets the Specified flag of both ports.
                    faxSchema.AllowLineSetting.value = faxInfoEntry.fax_setting.fax_line.port_1_lineSpecified.ToString();

                    // Line type codes: DIAL_10PPS gives "1", DIAL_20PPS gives "2", any other value
                    // gives "0". Because the reverse turns any other code into TONE_DIAL, a line
                    // type other than the two pulse types comes back as TONE_DIAL.
                    switch (faxInfoEntry.fax_setting.fax_line.port_1_line.ToString())
                    {
                        case "DIAL_10PPS":
                            faxSchema.LineSettingPort1.value = "1";
                            break;
                        case "DIAL_20PPS":
                            faxSchema.LineSettingPort1.value = "2";
                            break;
                        default:
                            faxSchema.LineSettingPort1.value = "0";
                            break;
                    }

                    switch (faxInfoEntry.fax_setting.fax_line.port_2_line.ToString())
                    {
                        case "DIAL_10PPS":
                            faxSchema.LineSettingPort2.value = "1";
                            break;
                        case "DIAL_20PPS":
                            faxSchema.LineSettingPort2.value = "2";
                            break;
                        default:
                            faxSchema.LineSettingPort2.value = "0";
                            break;
                    }
                }


                // Each ring count is paired with its Specified flag as "True"/"False" text, and
                // createFAXSettingFile restores the flag from that text.
                if (faxInfoEntry.fax_setting.bell_setting != null)
                {
                    faxSchema.AllowRingsAutoNormal.value = faxInfoEntry.fax_setting.bell_setting.number_of_rings_normalSpecified.ToString();
                    faxSchema.RingsAutoNormal.value = faxInfoEntry.fax_setting.bell_setting.number_of_rings_normal.ToString();
                    faxSchema.AllowRingsAutoTAD.value = faxInfoEntry.fax_setting.bell_setting.number_of_rings_tadSpecified.ToString();
                    faxSchema.RingsAutoTAD.value = faxInfoEntry.fax_setting.bell_setting.number_of_rings_tad.ToString();
                    faxSchema.AllowRingsAutoFAXTEL.value = faxInfoEntry.fax_setting.bell_setting.number_of_rings_fax_telSpecified.ToString();
                    faxSchema.RingsAutoFAXTEL.value = faxInfoEntry.fax_setting.bell_setting.number_of_rings_fax_tel.ToString();
                    // redial_frequency is a fax_setting field but is copied only inside this
                    // bell_setting block, so RingsRetryTimes stays empty when bell_setting is
                    // absent.
                    faxSchema.RingsRetryTimes.value = faxInfoEntry.fax_setting.redial_frequency.ToString();
                }

                // fax_country_setting belongs to the entry itself but is checked only inside the
                // fax_setting block; an empty country code leaves CountryCode empty.
                if (faxInfoEntry.fax_country_setting != null)
                {
                     if(!string.IsNullOrEmpty(faxInfoEntry.fax_country_setting.country_code))
                        faxSchema.CountryCode.value = faxInfoEntry.fax_country_setting.country_code.ToString();
                }

                //国コードが日本の場合の値をセット。
                if (!string.IsNullOrEmpty(faxSchema.CountryCode.value) && faxSchema.CountryCode.value.Equals("000"))
                {
                    // Country code "000" marks a Japan model. IsJapanModel later chooses the KTU
                    // area code and the Kana name layout when the entry file is rebuilt, and
                    // AllowDialIn becomes the dial-in Specified flag.
                    faxSchema.IsJapanModel.value = "True";
                    faxSchema.AllowDialIn.value = "True";

                    // DialinMode is "True" only when dial-in is ON, and the two dial-in numbers
                    // are copied only in that case, so they stay empty while dial-in is off.
                    faxSchema.DialinMode.value = (faxInfoEntry.fax_setting.dial_in.dial_in == telbelia_fax_setting.ON_OFF_TYPE.ON).ToString();

                    if (!string.IsNullOrEmpty(faxSchema.DialinMode.value) && !faxSchema.DialinMode.value.Equals("False"))
                    {
                        faxSchema.DialinPhoneNumber.value = faxInfoEntry.fax_setting.dial_in.dial_in_number.ToString();
                        faxSchema.DialinFAXNumber.value = faxInfoEntry.fax_setting.dial_in.dial_in_fax_number.ToString();
                    }
                }

                // Reception pattern by country code: "181" gives DRD pattern "drd1-4" with
                // pattern2, "009" or "126" give "drd" with pattern2, any other non-empty code
                // gives pattern1, and an empty code gives pattern2. For example "000" follows the
                // pattern1 table below.
                if (!string.IsNullOrEmpty(faxSchema.CountryCode.value))
                {
                    if (faxSchema.CountryCode.value.Equals("181"))
                    {
                        faxSchema.AutoDRDPattern.value = "drd1-4";
                        faxSchema.ReceptionPattern.value = "pattern2";
                    }
                    else if (faxSchema.CountryCode.value.Equals("009") || faxSchema.CountryCode.value.Equals("126"))
                    {
                        faxSchema.AutoDRDPattern.value = "drd";
                        faxSchema.ReceptionPattern.value = "pattern2";
                    }
                    else
                    {
                        faxSchema.ReceptionPattern.value = "pattern1";
                    }
                }
                else
                {
                    faxSchema.ReceptionPattern.value = "pattern2";
                }

                // ReceptionSetting is filled only when the entry marks receive_mode as specified;
                // otherwise it stays empty and the reverse direction keeps the template's mode.
                if (faxInfoEntry.fax_setting.receive_modeSpecified)
                {
                    // The numeric code depends on the pattern. In pattern2, FAX_TELL_AUTO_CHANGE
                    // gives 1, TAD 2, AUTO_RECEIVE 3 and MANUAL_RECEIVE 4. Pattern1 has no
                    // AUTO_RECEIVE, so MANUAL_RECEIVE gives 3 and AUTO_RECEIVE falls to 0. The
                    // reverse must use the same pattern to decode the code.
                    if (!string.IsNullOrEmpty(faxSchema.ReceptionPattern.value) && faxSchema.ReceptionPattern.value.Equals("pattern2"))
                    {
                        switch (faxInfoEntry.fax_setting.receive_mode.ToString())
                        {
                            case "FAX_TELL_AUTO_CHANGE":
                                faxSchema.ReceptionSetting.value = "1";
                                break;
                            case "TAD":
                                faxSchema.ReceptionSetting.value = "2";
                                break;
                            case "AUTO_RECEIVE":
                                faxSchema.ReceptionSetting.value = "3";
                                break;
                            case "MANUAL_RECEIVE":
                                faxSchema.ReceptionSetting.value = "4";
                                break;
                            default:
                                faxSchema.ReceptionSetting.value = "0";
                                break;
                        }

                        // The selected DRD pattern is read only under pattern2 and when specified:
                        // PATTERN2 gives "1", PATTERN3 "2", PATTERN4 "3", anything else "0". It is
                        // not limited to "181", although createFAXSettingFile restores it only
                        // when AutoDRDPattern is "drd1-4".
                        if (faxInfoEntry.fax_setting.drd_patternSpecified)
                        {
                            switch (faxInfoEntry.fax_setting.drd_pattern.ToString())
                            {
                                case "PATTERN2":
                                    faxSchema.AutoDRDSelectedPattern.value = "1";
                                    break;
                                case "PATTERN3":
                                    faxSchema.AutoDRDSelectedPattern.value = "2";
                                    break;
                                case "PATTERN4":
                                    faxSchema.AutoDRDSelectedPattern.value = "3";
                                    break;
                                default:
                                    faxSchema.AutoDRDSelectedPattern.value = "0";
                                    break;
                            }
                        }
                    }
                    else
                    {
                        switch (faxInfoEntry.fax_setting.receive_mode.ToString())
                        {
                            case "FAX_TELL_AUTO_CHANGE":
                                faxSchema.ReceptionSetting.value = "1";
                                break;
                            case "TAD":
                                faxSchema.ReceptionSetting.value = "2";
                                break;
                            case "MANUAL_RECEIVE":
                                faxSchema.ReceptionSetting.value = "3";
                                break;
                            default:
                                faxSchema.ReceptionSetting.value = "0";
                                break;
                        }
                    }
                }
            }
            // Returns the same instance the caller passed in, now filled.
            return faxSchema;
        }

        /// <summary>
        /// XML形式データをエントリ形式に変換。
        /// </summary>
        /// <param name="xmlFilePath">変換前XML形式ファイルのパス</param>
        /// <param name="password">パスワード</param>
        /// <returns></returns>
        public ArrayList xmlToEntry(string xmlFilePath, string password)
        {
            ArrayList savedFilePathList = new ArrayList();

            // The password is kept in the inherited zipPassword field, which createFAXSettingFile
            // passes to serialize when writing the entry file.
            zipPassword = password;

            XmlSerializer xmlSerial = new XmlSerializer(typeof(DeviceFAXSettings_v5_2));
            DeviceFAXSettings_v5_2 faxSchema;
            // FileMode.Open requires the XML file to exist; otherwise the constructor throws
            // before any conversion starts.
            using (FileStream filestream = new FileStream(xmlFilePath, FileMode.Open))
            {
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // DTD processing is prohibited and no resolver is set, so a document containing a
                // DOCTYPE raises XmlException and no external resources are fetched.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(filestream, readerSettings))
                {
                    // XmlSerializer wraps malformed or mismatched XML in
                    // InvalidOperationException, which propagates to the caller.
                    faxSchema = (DeviceFAXSettings_v5_2)xmlSerial.Deserialize(reader);
                }
            }

            // createFAXSettingFile adds at most one path, and only when saving succeeds.
            savedFilePathList = createFAXSettingFile(faxSchema, savedFilePathList);

            return savedFilePathList;
        }

        /// <summary>
        /// KBAスキーマの値を元にエントリデータを作成する。
        /// また、国コードによる分岐を行う。
        /// </summary>
        /// <param name="faxSchema">KBAスキーマの値</param>
        /// <param name="savedFilePathList">保存パスリスト</param>
        /// <returns></returns>
        private ArrayList createFAXSettingFile(DeviceFAXSettings_v5_2 faxSchema, ArrayList savedFilePathList)
        {
            // The five entries stay null until the dummy template loads; they are the objects that
            // get modified and written back.
            telbelia_fax_setting.FAX_SETTING_ENTRY faxCommonInfo = null;
            telbelia_fax_setting.FAX_SETTING_ENTRY faxInfo = null;
            telbelia_fax_setting.FAX_SETTING_ENTRY faxCountryInfo = null;
            telbelia_fax_setting.FAX_SETTING_ENTRY faxReceiverInfo = null;
            telbelia_fax_setting.FAX_SETTING_ENTRY faxReceptionInfo = null;

            // bool.Parse accepts only "True" or "False" (case-insensitive) and throws for any
            // other text, including an empty value.
            bool isJapanModel = bool.Parse(faxSchema.IsJapanModel.value);

            //空ファイル読み込み
            FaxConfiguration faxConf = new FaxConfiguration();
            HeaderInfo loadheaderInfo = new HeaderInfo();

            // Loading a dummy IEP_FAX_S1 supplies template entries, so every field this method
            // does not overwrite keeps the template's value in the rebuilt file.
            CONVERT_RESULT c_ret =
                faxConf.deserialize(getDummyFile("IEP_FAX_S1"), ref loadheaderInfo, "", false);

            //接続先機種エントリファイルへ格納
            if (c_ret == CONVERT_RESULT.SUCCESS)
            {
                //共通設定を取得
                faxCommonInfo = faxConf.getFaxSettingEntry(telbelia_fax_setting.FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_COMMON_SETTING);

                //FAX設定を取得
                faxInfo = faxConf.getFaxSettingEntry(telbelia_fax_setting.FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_FAX_SETTING);

                //国コードを登録
                faxCountryInfo = faxConf.getFaxSettingEntry(telbelia_fax_setting.FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_COUNTRY_SETTING);

                //受信設定を取得
                faxReceiverInfo = faxConf.getFaxSettingEntry(telbelia_fax_setting.FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_RECEIVE_SETTING);

                //着信設定を登録
                faxReceptionInfo = faxConf.getFaxSettingEntry(telbelia_fax_setting.FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_AUTO_DRD_SETTING);
            }

            //国コードが日本の場合
            if (isJapanModel)
            {
                //ローカルFAX名(カナ)1
                faxCommonInfo.common_setting.local_fax_name_for_communication.port_1_local_fax_name_for_communication
                    = faxSchema.FAXNameKanaPort1.value;
                //ポート1
                faxCommonInfo.common_setting.local_fax_name.port_1_local_fax_name = faxSchema.FAXNamePort1.value;
            }
            else
            {
                //ポート1
                faxCommonInfo.common_setting.local_fax_name_for_communication.port_1_local_fax_name_for_communication
                    = faxSchema.FAXNamePort1.value;
            }

            //置数
            faxInfo.fax_setting.local_phone_number.port_1_phone_number = faxSchema.FAXNumberPort1.value;

            //2回線モデルのとき
            if (faxSchema.MaxPort.value.Equals("2"))
            {
                // Port 2 values are applied only for two-port schemas; with MaxPort "1" any port 2
                // data in the XML is ignored and the template's port 2 fields stay.
                if (isJapanModel)
                {
                    //ローカルFAX名(カナ)2
                    faxCommonInfo.common_setting.local_fax_name_for_communication.port_2_local_fax_name_for_communication
                        = faxSchema.FAXNameKanaPort2.value;

                    //ポート2
                    faxCommonInfo.common_setting.local_fax_name.port_2_local_fax_name = faxSchema.FAXNamePort2.value;
                }
                else
                {
                    //ポート2
                    faxCommonInfo.common_setting.local_fax_name_for_communication.port_2_local_fax_name_for_communication
                        = faxSchema.FAXNamePort2.value;
                }

                //置数
                faxInfo.fax_setting.local_phone_number.port_2_phone_number = faxSchema.FAXNumberPort2.value;
            }

            //ダイヤルイン
            if (!faxSchema.DialinMode.value.Equals(""))
            {
                // An empty DialinMode leaves the template's dial-in state alone; otherwise exactly
                // "False" gives OFF and any other text gives ON.
                faxInfo.fax_setting.dial_in.dial_in = faxSchema.DialinMode.value.Equals("False") ?
                    telbelia_fax_setting.ON_OFF_TYPE.OFF : telbelia_fax_setting.ON_OFF_TYPE.ON;

                // The Specified flag follows AllowDialIn, which DeviceFaxToSchema sets to "True"
                // only for country code "000".
                faxInfo.fax_setting.dial_in.dial_inSpecified = faxSchema.AllowDialIn.value.Contains("True");
            }
            // Dial-in numbers overwrite the template only when non-empty, so clearing them in the
            // XML does not clear them in the entry.
            if (!faxSchema.DialinPhoneNumber.value.Equals(""))
            {
                faxInfo.fax_setting.dial_in.dial_in_number = faxSchema.DialinPhoneNumber.value.ToString();
            }
            if (!faxSchema.DialinFAXNumber.value.Equals(""))
            {
                faxInfo.fax_setting.dial_in.dial_in_fax_number = faxSchema.DialinFAXNumber.value.ToString();
            }

            //回線1
            int tmp_port1_line;
            // Reverse of the line type table: 1 gives DIAL_10PPS, 2 gives DIAL_20PPS and any other
            // integer gives TONE_DIAL. Text that is not a number, such as "", keeps the template's
            // line.
            if (int.TryParse(faxSchema.LineSettingPort1.value, out tmp_port1_line))
            {
                switch (tmp_port1_line)
                {
                    case 1:
                        faxInfo.fax_setting.fax_line.port_1_line = telbelia_fax_setting.FAX_LINE_TYPE.DIAL_10PPS;
                        break;
                    case 2:
                        faxInfo.fax_setting.fax_line.port_1_line = telbelia_fax_setting.FAX_LINE_TYPE.DIAL_20PPS;
                        break;
                    default:
                        faxInfo.fax_setting.fax_line.port_1_line = telbelia_fax_setting.FAX_LINE_TYPE.TONE_DIAL;
                        break;

                }
            }

            // The Specified flag is set from AllowLineSetting even when the line value did not
            // parse.
            faxInfo.fax_setting.fax_line.port_1_lineSpecified = faxSchema.AllowLineSetting.value.Contains("True");

            //回線2
            if (faxSchema.MaxPort.value.Equals("2"))
            {
                int tmp_port2_line;
                // Port 2 uses the same code table as port 1 and shares the AllowLineSetting flag.
                if (int.TryParse(faxSchema.LineSettingPort2.value, out tmp_port2_line))
                {
                    switch (tmp_port2_line)
                    {
                        case 1:
                            faxInfo.fax_setting.fax_line.port_2_line = telbelia_fax_setting.FAX_LINE_TYPE.DIAL_10PPS;
                            break;
                        case 2:
                            faxInfo.fax_setting.fax_line.port_2_line = telbelia_fax_setting.FAX_LINE_TYPE.DIAL_20PPS;
                            break;
                        default:
                            faxInfo.fax_setting.fax_line.port_2_line = telbelia_fax_setting.FAX_LINE_TYPE.TONE_DIAL;
                            break;

                    }
                }

                faxInfo.fax_setting.fax_line.port_2_lineSpecified = faxSchema.AllowLineSetting.value.Contains("True");
            }

            //受信設定
            int tmp_receiveSetting;
            // An unparsable ReceptionSetting, such as "", keeps the template's receive mode, yet
            // the mode is still marked specified below.
            if (int.TryParse(faxSchema.ReceptionSetting.value, out tmp_receiveSetting))

            {
                // The same pattern split as in DeviceFaxToSchema: code 3 is AUTO_RECEIVE under
                // pattern2 but MANUAL_RECEIVE under pattern1, and unknown codes give NONE.
                if (!string.IsNullOrEmpty(faxSchema.ReceptionPattern.value) && faxSchema.ReceptionPattern.value.Equals("pattern2"))
                {
                    switch (tmp_receiveSetting)
                    {
                        case 1:
                            faxInfo.fax_setting.receive_mode = telbelia_fax_setting.RECEIVE_MODE_TYPE.FAX_TELL_AUTO_CHANGE;
                            break;
                        case 2:
                            faxInfo.fax_setting.receive_mode = telbelia_fax_setting.RECEIVE_MODE_TYPE.TAD;
                            break;
                        case 3:
                            faxInfo.fax_setting.receive_mode = telbelia_fax_setting.RECEIVE_MODE_TYPE.AUTO_RECEIVE;
                            break;
                        case 4:
                            faxInfo.fax_setting.receive_mode = telbelia_fax_setting.RECEIVE_MODE_TYPE.MANUAL_RECEIVE;
                            break;
                        default:
                            faxInfo.fax_setting.receive_mode = telbelia_fax_setting.RECEIVE_MODE_TYPE.NONE;
                            break;
                    }
                }
                else
                {
                    switch (tmp_receiveSetting)
                    {
                        case 1:
                            faxInfo.fax_setting.receive_mode = telbelia_fax_setting.RECEIVE_MODE_TYPE.FAX_TELL_AUTO_CHANGE;
                            break;
                        case 2:
                            faxInfo.fax_setting.receive_mode = telbelia_fax_setting.RECEIVE_MODE_TYPE.TAD;
                            break;
                        case 3:
                            faxInfo.fax_setting.receive_mode = telbelia_fax_setting.RECEIVE_MODE_TYPE.MANUAL_RECEIVE;
                            break;
                        default:
                            faxInfo.fax_setting.receive_mode = telbelia_fax_setting.RECEIVE_MODE_TYPE.NONE;
                            break;
                    }
                    // For XML produced by DeviceFaxToSchema, "drd1-4" occurs only with pattern2,
                    // so this is false in that case; the DRD block below may set the flag again.
                    faxInfo.fax_setting.drd_patternSpecified = faxSchema.AutoDRDPattern.value.Equals("drd1-4");
                }
            }
            // The receive mode is always marked specified, whether or not a value was parsed.
            faxInfo.fax_setting.receive_modeSpecified = true;

            //ベルの鳴動回数
            int tmp_rings;
            // Each ring count replaces the template value only when it parses as an integer. The
            // Specified flag is always recomputed, so an empty Allow text gives false.
            if (int.TryParse(faxSchema.RingsAutoNormal.value, out tmp_rings))
                faxInfo.fax_setting.bell_setting.number_of_rings_normal = tmp_rings;
            faxInfo.fax_setting.bell_setting.number_of_rings_normalSpecified = faxSchema.AllowRingsAutoNormal.value.Contains("True");
            if (int.TryParse(faxSchema.RingsAutoTAD.value, out tmp_rings))
                faxInfo.fax_setting.bell_setting.number_of_rings_tad = tmp_rings;
            faxInfo.fax_setting.bell_setting.number_of_rings_tadSpecified = faxSchema.AllowRingsAutoTAD.value.Contains("True");
            if (int.TryParse(faxSchema.RingsAutoFAXTEL.value, out tmp_rings))
                faxInfo.fax_setting.bell_setting.number_of_rings_fax_tel = tmp_rings;
            faxInfo.fax_setting.bell_setting.number_of_rings_fax_telSpecified = faxSchema.AllowRingsAutoFAXTEL.value.Contains("True");

            //リダイアル間隔
            if (int.TryParse(faxSchema.RingsRetryTimes.value, out tmp_rings))
                faxInfo.fax_setting.redial_frequency = tmp_rings;
            // Redial frequency is always marked specified, even when the template value was kept.
            faxInfo.fax_setting.redial_frequencySpecified = true;

            // Reverse of the DRD table, applied only for "drd1-4": "1" gives PATTERN2, "2"
            // PATTERN3, "3" PATTERN4, and any other text, such as "0", gives NONE.
            if (!string.IsNullOrEmpty(faxSchema.AutoDRDPattern.value) && faxSchema.AutoDRDPattern.value.Equals("drd1-4"))
            {
                switch (faxSchema.AutoDRDSelectedPattern.value)
                {
                    case "1":
                        faxInfo.fax_setting.drd_pattern = telbelia_fax_setting.DRD_PATTERN_TYPE.PATTERN2;
                        break;
                    case "2":
                        faxInfo.fax_setting.drd_pattern = telbelia_fax_setting.DRD_PATTERN_TYPE.PATTERN3;
                        break;
                    case "3":
                        faxInfo.fax_setting.drd_pattern = telbelia_fax_setting.DRD_PATTERN_TYPE.PATTERN4;
                        break;
                    default:
                        faxInfo.fax_setting.drd_pattern = telbelia_fax_setting.DRD_PATTERN_TYPE.NONE;
                        break;
                }

                // Inside this block the condition is already true, so the pattern is always marked
                // specified here.
                faxInfo.fax_setting.drd_patternSpecified = faxSchema.AutoDRDPattern.value.Equals("drd1-4");
            }

            // The country code is copied unless it is empty or "unknown"; in those cases the
            // template's code stays.
            if (!string.IsNullOrEmpty(faxSchema.CountryCode.value) && !faxSchema.CountryCode.value.Equals("unknown"))
            {
                faxCountryInfo.fax_country_setting.country_code = faxSchema.CountryCode.value;
            }

            //シリアライズ情報の設定
            SerializeOption parm = new SerializeOption();
            // The header starts from the inherited setHeaderModelInfo, and its type and area
            // fields are set below.
            HeaderInfo headerModelInfo = setHeaderModelInfo();
            // The rebuilt entry file goes into the save folder under the IEP_FAX_S1 name.
            string strOpenFileName = createFilePath(FileInfomation.getInstance().SaveFolderPath, "IEP_FAX_S1");

            //エントリファイルを再作成
            faxConf.setFaxSettingEntry(faxCommonInfo, telbelia_fax_setting.FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_COMMON_SETTING);
            // Each entry is stored back under the same type it was fetched with, so the entry
            // types must match the getFaxSettingEntry calls above.
            faxConf.setFaxSettingEntry(faxInfo, telbelia_fax_setting.FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_FAX_SETTING);
            faxConf.setFaxSettingEntry(faxCountryInfo, telbelia_fax_setting.FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_COUNTRY_SETTING);
            // The receive and auto-DRD entries are written back exactly as they were fetched from
            // the template; nothing in this method changes them.
            faxConf.setFaxSettingEntry(faxReceiverInfo, telbelia_fax_setting.FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_RECEIVE_SETTING);
            faxConf.setFaxSettingEntry(faxReceptionInfo, telbelia_fax_setting.FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_AUTO_DRD_SETTING);

            parm.kcfg_header = KCFG_HEADER_SETTING.KCFG_HEADER_ON;
            headerModelInfo.file_type = FILE_TYPE.FILE_TYPE_FAX_CONFIGURATION;
            // The area code mirrors DeviceFaxToSchema, where KTU selects the Kana name layout when
            // the file is read back.
            if (isJapanModel)
                headerModelInfo.area_code = AREA_CODE.AREA_CODE_KTU;
            else
                headerModelInfo.area_code = AREA_CODE.AREA_CODE_NONE;
            headerModelInfo.category_type = CATEGORY_TYPE.C_SM;

            // The last argument is true only when the current model code is in ModelsWithPassword,
            // and zipPassword is the value xmlToEntry stored.
            CONVERT_RESULT savedResult = faxConf.serialize(strOpenFileName, headerModelInfo, parm, zipPassword, FileInfomation.getInstance().ModelsWithPassword.Contains(FileInfomation.getInstance().ConvInfo_ModelCode));

            // A failed save raises nothing here; the list is returned without the path, and that
            // missing path is how the caller can detect the failure.
            if (savedResult == CONVERT_RESULT.SUCCESS)
            {
                savedFilePathList.Add(strOpenFileName);
            }
            return savedFilePathList;
        }
    }
}
