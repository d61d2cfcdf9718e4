/*
 * Converts group authorization settings between a binary entry file and a PACGroups_v5_2 XML
 * document, in both directions. entryToXML deserializes the entry file through
 * GroupAuthorizationInformation, copies each GROUP_AUTHORIZATION_PROPERTY_ENTRY into a PACGroup
 * with setGAuthInfoToSchema, serializes the result to a temp XML file and records that path in the
 * FileInfomation singleton. xmlToEntry reads such an XML and stores the password in the inherited
 * zipPassword field. createPACGroupListFile then rebuilds each entry on top of a template taken
 * from a dummy file and serializes them all into the save folder. Private converters map PACBool
 * and PACPrintCombinationRestriction values to and from the entry-side enums.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace InportExportDataController.EntryParser
{
    /// <summary>
    /// Inherits zipPassword and the header and path helpers from EntryParser, and keeps no state of
    /// its own beyond them.
    /// </summary>
    class DeviceNetworkGroupEntryParsser : EntryParser
    {
        public DeviceNetworkGroupEntryParsser() : base()
        {
        }

        /// <summary>
        /// Xmlファイルスキーマの初期化
        /// PACGroups_v5_2.xml
        /// </summary>
        /// <returns>Xmlファイルスキーマ</returns>
        private PACGroups_v5_2 InitializationSchema()
        {
            // Returns an empty schema whose Group array stays unset until entryToXML assigns it.
            PACGroups_v5_2 PACGroupSchema = new PACGroups_v5_2();

            return PACGroupSchema;
        }

        /// <summary>
        /// entry　⇒　xml変換
        /// </summary>
        /// <param name="U917FilePath">entryファイルパス</param>
        /// <param name="password">パスワード</param>
        /// <param name="headerInfo">ヘッダー情報</param>
        public void entryToXML(string U917FilePath, string password, ObjectConverter.HeaderInfo headerInfo)
        {
            // Stays 0 when deserialization fails, which yields an empty Group array and an XML
            // file with no groups instead of an exception.
            int enrtyLength = 0;
            PACGroups_v5_2 PACGroupSchema = InitializationSchema();

            #region entryからPACGroupModel(PACGroupModel[])を作成
            ObjectConverter.User.GroupAuthorizationInformation GAuthInfoOperater
                = new ObjectConverter.User.GroupAuthorizationInformation();

            kdc_authentication_authorization_setting.GROUP_AUTHORIZATION_PROPERTY_ENTRY[] gAuthInfo = null;
            // deserialize fills this HeaderInfo by ref with the header it reads from the entry
            // file.
            ObjectConverter.HeaderInfo headerInfo4IsPassword = new ObjectConverter.HeaderInfo();
            ObjectConverter.CONVERT_RESULT result
                = GAuthInfoOperater.deserialize(U917FilePath, ref headerInfo4IsPassword, password, true);

            // Entries are fetched only on SUCCESS; any other CONVERT_RESULT leaves gAuthInfo null
            // and the length at 0.
            if (result == ObjectConverter.CONVERT_RESULT.SUCCESS)
            {
                gAuthInfo = GAuthInfoOperater.getGroupAuthorizationProperty();
                enrtyLength = gAuthInfo.Length + enrtyLength;
            }

            // Sized exactly to the entry count. For example, 3 entries give slots 0 to 2, all
            // null, and setGAuthInfoToSchema fills them from index 0.
            PACGroup[] PACGroupModelList = new PACGroup[enrtyLength];

            if (gAuthInfo != null)
            {
                // setGAuthInfoToSchema fills the slots of this same array and returns it.
                PACGroupModelList = setGAuthInfoToSchema(gAuthInfo, PACGroupModelList);
            }
            #endregion

            #region 指定のオブジェクトを XML ドキュメントにシリアル化
            PACGroupSchema.Group = PACGroupModelList;

            // Fixed file name in the user's temp folder; FileMode.Create below overwrites any file
            // left there by an earlier export.
            string xmlFilePath = Path.GetTempPath() + "PACGroups_v5_2.xml";

            // The serializer is built for the root type PACGroups_v5_2, and xmlToEntry reads the
            // file back with the same type.
            XmlSerializer PACDeviceSerializer = new XmlSerializer(typeof(PACGroups_v5_2));
            using (FileStream PACDeviceFs = new FileStream(xmlFilePath, FileMode.Create))
            {
                PACDeviceSerializer.Serialize(PACDeviceFs, PACGroupSchema);
            }

            // XmlPath 保存
            FileInfomation.getInstance().XMLTempFilePath = xmlFilePath;
            #endregion
        }

        /// <summary>
        /// xml　⇒　entry変換
        /// </summary>
        /// <param name="xmlFilePath">xmlファイルパス</param>
        /// <param name="password">パスワード</param>
        public ArrayList xmlToEntry(string xmlFilePath, string password)
        {
            ArrayList savedFilePathList = new ArrayList();

            // Must be set before createPACGroupListFile runs, because that method passes
            // zipPassword to serialize.
            zipPassword = password;

            #region XMLからobjectを作成
            XmlSerializer PACDeviceSerializer = new XmlSerializer(typeof(PACGroups_v5_2));
            PACGroups_v5_2 PACGroupSchema;
            // FileMode.Open throws FileNotFoundException when the path does not exist, and
            // Deserialize throws InvalidOperationException when the document does not match
            // PACGroups_v5_2.
            using (FileStream PACDeviceFs = new FileStream(xmlFilePath, FileMode.Open))
            {
                PACGroupSchema = (PACGroups_v5_2)PACDeviceSerializer.Deserialize(PACDeviceFs);
            }
            #endregion

            #region entryファイルの作成
            // The list receives the written entry file path only when serialization succeeded;
            // otherwise it comes back empty.
            savedFilePathList = createPACGroupListFile(PACGroupSchema, savedFilePathList);
            #endregion

            return savedFilePathList;
        }

        #region XML → entry変換
        /// <summary>
        ///  XML　⇒　entryファイル出力
        /// </summary>
        /// <param name="PACGroupSchema">PACGroups_v5_2スキーマ(設定ファイルから取得した情報)</param>
        /// <param name="savedFilePathList">保存しているファイルリストをチェックするため</param>
        /// <returns>保存しているファイルリスト</returns>
        private ArrayList createPACGroupListFile(PACGroups_v5_2 PACGroupSchema, ArrayList savedFilePathList)
        {
            #region PACGroupModel[]をList変換
            // Collects one entry per XML group, in document order. It stays empty when Group is
            // null, and an entry file with zero groups is still written.
            List<kdc_authentication_authorization_setting.GROUP_AUTHORIZATION_PROPERTY_ENTRY> gAuth4NCList
                = new List<kdc_authentication_authorization_setting.GROUP_AUTHORIZATION_PROPERTY_ENTRY>();

            if (PACGroupSchema.Group != null)
            {
                foreach (PACGroup PACGroupModel in PACGroupSchema.Group)
                {
                    kdc_authentication_authorization_setting.GROUP_AUTHORIZATION_PROPERTY_ENTRY groupInfoWork
                        = new kdc_authentication_authorization_setting.GROUP_AUTHORIZATION_PROPERTY_ENTRY();

                    // The IEP_UA_S7 dummy file is deserialized again for every group, and its
                    // first entry becomes the starting record. Any field the XML leaves
                    // unspecified keeps the template's value rather than a default.
                    ObjectConverter.User.GroupAuthorizationInformation oGrpAuthInfoDummyFile
                        = new ObjectConverter.User.GroupAuthorizationInformation();
                    kdc_authentication_authorization_setting.GROUP_AUTHORIZATION_PROPERTY_ENTRY[] GAuthInfo = null;
                    ObjectConverter.HeaderInfo headerInfo = new ObjectConverter.HeaderInfo();
                    ObjectConverter.CONVERT_RESULT result
                        = oGrpAuthInfoDummyFile.deserialize(getDummyFile("IEP_UA_S7"), ref headerInfo, "", false);

                    // When the result is not SUCCESS, groupInfoWork remains the newly constructed
                    // entry from above.
                    if (result == ObjectConverter.CONVERT_RESULT.SUCCESS)
                    {
                        GAuthInfo = oGrpAuthInfoDummyFile.getGroupAuthorizationProperty();
                        groupInfoWork = GAuthInfo[0];
                    }

                    #region 基本情報
                    // isOther counts only when isOtherSpecified is also set. Then group_id becomes
                    // 0 whatever id holds, mirroring setGAuthInfoToSchema, which marks group_id 0
                    // as isOther.
                    if (PACGroupModel.isOtherSpecified && PACGroupModel.isOther == PACBool.True)
                    {
                        groupInfoWork.group_id = 0;
                    }
                    else
                    {
                        // uint.Parse throws FormatException for an id such as "abc",
                        // OverflowException for "-1" or for values above 4294967295, and
                        // ArgumentNullException when id is null.
                        groupInfoWork.group_id = uint.Parse(PACGroupModel.id);
                    }
                    groupInfoWork.group_name = PACGroupModel.name;

                    // True maps to ACCESS_LEVEL_TYPE.ON and False to OFF. When unspecified, the
                    // template's access level is kept.
                    if (PACGroupModel.isAdministratorSpecified)
                    {
                        groupInfoWork.access_levelSpecified = true;
                        groupInfoWork.access_level = convertAccessLevelValueToEntry(PACGroupModel.isAdministrator);
                    }
                    #endregion

                    #region ジョブ制限内容
                    // Each job permission below follows the same pattern: only attributes marked
                    // Specified in the XML overwrite the template, and each one also sets the
                    // matching Specified flag on the entry.
                    if (PACGroupModel.printBlackAndWhiteSpecified)
                    {
                        groupInfoWork.job_authorization.print_black_and_whiteSpecified = true;
                        // True becomes Perimit and False becomes Prohibit; other values also
                        // become Perimit.
                        groupInfoWork.job_authorization.print_black_and_white = getPermitProhibitType(PACGroupModel.printBlackAndWhite);
                    }

                    if (PACGroupModel.printFullColorSpecified)
                    {
                        groupInfoWork.job_authorization.print_full_colorSpecified = true;
                        groupInfoWork.job_authorization.print_full_color = getPermitProhibitType(PACGroupModel.printFullColor);
                    }

                    if (PACGroupModel.copyBlackAndWhiteSpecified)
                    {
                        groupInfoWork.job_authorization.copy_black_and_whiteSpecified = true;
                        groupInfoWork.job_authorization.copy_black_and_white = getPermitProhibitType(PACGroupModel.copyBlackAndWhite);
                    }

                    if (PACGroupModel.copySingleColorSpecified)
                    {
                        groupInfoWork.job_authorization.copy_single_colorSpecified = true;
                        groupInfoWork.job_authorization.copy_single_color = getPermitProhibitType(PACGroupModel.copySingleColor);
                    }

                    if (PACGroupModel.copyFullColorSpecified)
                    {
                        groupInfoWork.job_authorization.copy_full_colorSpecified = true;
                        groupInfoWork.job_authorization.copy_full_color = getPermitProhibitType(PACGroupModel.copyFullColor);
                    }

                    if (PACGroupModel.sendSpecified)
                    {
                        groupInfoWork.job_authorization.sendSpecified = true;
                        groupInfoWork.job_authorization.send = getPermitProhibitType(PACGroupModel.send);
                    }

                    if (PACGroupModel.faxTXSpecified)
                    {
                        groupInfoWork.job_authorization.fax_sendSpecified = true;
                        groupInfoWork.job_authorization.fax_send = getPermitProhibitType(PACGroupModel.faxTX);
                    }

                    if (PACGroupModel.storeInBoxSpecified)
                    {
                        groupInfoWork.job_authorization.storing_in_boxSpecified = true;
                        groupInfoWork.job_authorization.storing_in_box = getPermitProhibitType(PACGroupModel.storeInBox);
                    }

                    if (PACGroupModel.storingInMemorySpecified)
                    {
                        groupInfoWork.job_authorization.storing_in_memorySpecified = true;
                        groupInfoWork.job_authorization.storing_in_memory = getPermitProhibitType(PACGroupModel.storingInMemory);
                    }

                    if (PACGroupModel.copyprintDuplexSpecified)
                    {
                        groupInfoWork.job_authorization.copy_print_duplexSpecified = true;
                        // Duplex uses an inverted sense: True means No_Limitation, and False
                        // restricts to Only_Use_Duplex.
                        groupInfoWork.job_authorization.copy_print_duplex = getDuplexTypey(PACGroupModel.copyprintDuplex);
                    }

                    if (PACGroupModel.copyprintEcoPrintSpecified)
                    {
                        groupInfoWork.job_authorization.copy_print_ecoprintSpecified = true;
                        // EcoPrint follows the same inversion: False restricts to
                        // Only_Use_EcoPrint, and True gives No_Limitation.
                        groupInfoWork.job_authorization.copy_print_ecoprint = getEcoprintType(PACGroupModel.copyprintEcoPrint);
                    }

                    if (PACGroupModel.copyprintcombinationSpecified)
                    {
                        groupInfoWork.job_authorization.copy_print_combineSpecified = true;
                        // This attribute is a three-valued PACPrintCombinationRestriction, not a
                        // PACBool, so it goes through getCombineType.
                        groupInfoWork.job_authorization.copy_print_combine = getCombineType(PACGroupModel.copyprintcombination);
                    }
                    #endregion

                    // The finished entry is appended in the same order as the XML groups.
                    gAuth4NCList.Add(groupInfoWork);
                }

            }
            #endregion

            #region serialize
            ObjectConverter.User.GroupAuthorizationInformation GAuthInfoOperater
                = new ObjectConverter.User.GroupAuthorizationInformation();

            ObjectConverter.SerializeOption option = new ObjectConverter.SerializeOption();

            // Model, colour and machine code come from the current conversion settings, and the
            // next lines set file type, area and category for a group-authorization backup.
            ObjectConverter.HeaderInfo headerInfoModelModelInfo = setHeaderModelInfo();
            // ファイル名
            string filePath = createFilePath(FileInfomation.getInstance().SaveFolderPath, "IEP_UA_S7");

            // Every rebuilt group is handed over as one array before serialize writes them
            // together into a single file.
            GAuthInfoOperater.setGroupAuthorizationProperty(gAuth4NCList.ToArray());
            // Turns off the KCFG header for this output.
            option.kcfg_header = ObjectConverter.KCFG_HEADER_SETTING.KCFG_HEADER_OFF;
            headerInfoModelModelInfo.file_type = ObjectConverter.FILE_TYPE.FILE_TYPE_USER_AUTH_GROUP;
            headerInfoModelModelInfo.area_code = ObjectConverter.AREA_CODE.ALL;
            headerInfoModelModelInfo.category_type = ObjectConverter.CATEGORY_TYPE.BACKUP;

            // The final argument is true only when the current model code appears in
            // ModelsWithPassword. zipPassword holds whatever xmlToEntry stored.
            ObjectConverter.CONVERT_RESULT savedResult
                = GAuthInfoOperater.serialize(filePath, headerInfoModelModelInfo, option, zipPassword, FileInfomation.getInstance().ModelsWithPassword.Contains(FileInfomation.getInstance().ConvInfo_ModelCode));

            #region 保存ファイルチェック
            // Only a SUCCESS result adds the path, so callers detect a failed save by the path's
            // absence from the list.
            if (savedResult == ObjectConverter.CONVERT_RESULT.SUCCESS)
            {
                savedFilePathList.Add(filePath);
            }
            else
            {

            }
            #endregion
            #endregion

            return savedFilePathList;
        }
        #endregion

        #region entry →　XML変換
        /// <summary>
        /// entry → XML変換処理
        /// </summary>
        /// <param name="gAuthInfoEntry">제어권한그룹KDC스킴사이즈(Entryから取得した情報)</param>
        /// <param name="gAuthInfoItemList">PACGroup配列(XML入力値)</param>
        /// <returns>出力設定用スキーマ配列</returns>
        private PACGroup[] setGAuthInfoToSchema(kdc_authentication_authorization_setting.GROUP_AUTHORIZATION_PROPERTY_ENTRY[] gAuthInfoEntry, PACGroup[] gAuthInfoItemList)
        {
            // z becomes the index of the first null slot, so new groups are placed after any slots
            // already filled. For example, [A, null, null] gives z = 1. If no slot is null, z
            // stays 0. With the freshly allocated array from entryToXML, every slot is null and z
            // is 0.
            int z = 0;
            for (int i = 0; i < gAuthInfoItemList.Length; i++)
            {
                if (gAuthInfoItemList[i] == null)
                {
                    z = i;
                    break;
                }
            }

            // If there are more entries than free slots from z onward, the write to
            // gAuthInfoItemList[z] throws IndexOutOfRangeException. entryToXML sizes the array to
            // match the entry count.
            foreach (kdc_authentication_authorization_setting.GROUP_AUTHORIZATION_PROPERTY_ENTRY entryInfo in gAuthInfoEntry)
            {
                PACGroup gInngAuth = new PACGroup();

                #region 基本情報
                // group_id 0 denotes the "other" group. Its id is still written as "0", so
                // createPACGroupListFile maps it back to 0.
                if (entryInfo.group_id == 0)
                {
                    gInngAuth.isOtherSpecified = true;
                    gInngAuth.isOther = PACBool.True;
                    gInngAuth.id = entryInfo.group_id.ToString();
                }
                else
                    gInngAuth.id = entryInfo.group_id.ToString();

                gInngAuth.name = entryInfo.group_name;

                // Unspecified access level leaves isAdministrator unspecified in the XML, so the
                // reverse conversion keeps the template value.
                if (entryInfo.access_levelSpecified)
                {
                    gInngAuth.isAdministratorSpecified = true;
                    gInngAuth.isAdministrator = convertAccessLevel(entryInfo.access_level);
                }
                #endregion

                #region ジョブ制限内容
                // When job_authorization is null, every permission attribute stays unspecified in
                // the XML.
                if (entryInfo.job_authorization != null)
                {
                    // 白黒プリント
                    if (entryInfo.job_authorization.print_black_and_whiteSpecified)
                    {
                        gInngAuth.printBlackAndWhiteSpecified = true;
                        // The getPACBool overload is chosen by the argument's enum type. Permit
                        // types and duplex or eco-print types give PACBool, while the combine type
                        // gives PACPrintCombinationRestriction.
                        gInngAuth.printBlackAndWhite = getPACBool(entryInfo.job_authorization.print_black_and_white);
                    }

                    // フルカラープリント
                    if (entryInfo.job_authorization.print_full_colorSpecified)
                    {
                        gInngAuth.printFullColorSpecified = true;
                        gInngAuth.printFullColor = getPACBool(entryInfo.job_authorization.print_full_color);
                    }

                    // 白黒コピー
                    if (entryInfo.job_authorization.copy_black_and_whiteSpecified)
                    {
                        gInngAuth.copyBlackAndWhiteSpecified = true;
                        gInngAuth.copyBlackAndWhite = getPACBool(entryInfo.job_authorization.copy_black_and_white);
                    }

                    // シングルカラーコピー
                    if (entryInfo.job_authorization.copy_single_colorSpecified)
                    {
                        gInngAuth.copySingleColorSpecified = true;
                        gInngAuth.copySingleColor = getPACBool(entryInfo.job_authorization.copy_single_color);
                    }

                    // フルカラーコピー
                    if (entryInfo.job_authorization.copy_full_colorSpecified)
                    {
                        gInngAuth.copyFullColorSpecified = true;
                        gInngAuth.copyFullColor = getPACBool(entryInfo.job_authorization.copy_full_color);
                    }

                    // 送信
                    if (entryInfo.job_authorization.sendSpecified)
                    {
                        gInngAuth.sendSpecified = true;
                        gInngAuth.send = getPACBool(entryInfo.job_authorization.send);
                    }

                    // FAX送信
                    if (entryInfo.job_authorization.fax_sendSpecified)
                    {
                        gInngAuth.faxTXSpecified = true;
                        gInngAuth.faxTX = getPACBool(entryInfo.job_authorization.fax_send);
                    }

                    // BOX保存
                    if (entryInfo.job_authorization.storing_in_boxSpecified)
                    {
                        gInngAuth.storeInBoxSpecified = true;
                        gInngAuth.storeInBox = getPACBool(entryInfo.job_authorization.storing_in_box);
                    }

                    // 内部メモリ保存
                    if (entryInfo.job_authorization.storing_in_memorySpecified)
                    {
                        gInngAuth.storingInMemorySpecified = true;
                        gInngAuth.storingInMemory = getPACBool(entryInfo.job_authorization.storing_in_memory);
                    }

                    // 片面/両面
                    if (entryInfo.job_authorization.copy_print_duplexSpecified)
                    {
                        gInngAuth.copyprintDuplexSpecified = true;
                        // No_Limitation becomes True, and Only_Use_Duplex becomes False.
                        gInngAuth.copyprintDuplex = getPACBool(entryInfo.job_authorization.copy_print_duplex);
                    }

                    // 省エネプリント
                    if (entryInfo.job_authorization.copy_print_ecoprintSpecified)
                    {
                        gInngAuth.copyprintEcoPrintSpecified = true;
                        // No_Limitation becomes True, and Only_Use_EcoPrint becomes False.
                        gInngAuth.copyprintEcoPrint = getPACBool(entryInfo.job_authorization.copy_print_ecoprint);
                    }

                    // マージプリント
                    if (entryInfo.job_authorization.copy_print_combineSpecified)
                    {
                        gInngAuth.copyprintcombinationSpecified = true;
                        // This overload returns PACPrintCombinationRestriction to match the type
                        // of copyprintcombination.
                        gInngAuth.copyprintcombination = getPACBool(entryInfo.job_authorization.copy_print_combine);
                    }
                }
                #endregion

                // Fills slots consecutively from the first free index found above.
                gAuthInfoItemList[z] = gInngAuth;
                z++;
            }

            return gAuthInfoItemList;
        }

        #region 変換処理
        /// <summary>
        /// PERMIT_PROHIBIT_TYPE ⇒ PACBool変換
        /// </summary>
        /// <param name="type">PERMIT_PROHIBIT_TYPEタイプ</param>
        /// <returns>PACBool（XMLタイプ）</returns>
        private PACBool getPACBool(kdc_authentication_authorization_setting.PERMIT_PROHIBIT_TYPE type)
        {
            // Only Perimit yields True; Prohibit and any other value yield False.
            switch (type)
            {
                case kdc_authentication_authorization_setting.PERMIT_PROHIBIT_TYPE.Perimit:
                    return PACBool.True;

                case kdc_authentication_authorization_setting.PERMIT_PROHIBIT_TYPE.Prohibit:
                    return PACBool.False;

                default:
                    return PACBool.False;
            }
        }

        /// <summary>
        /// PACBool ⇒ PERMIT_PROHIBIT_TYPE変換
        /// </summary>
        /// <param name="pacBool">PACBool（XMLタイプ）</param>
        /// <returns>PERMIT_PROHIBIT_TYPEタイプ</returns>
        private kdc_authentication_authorization_setting.PERMIT_PROHIBIT_TYPE getPermitProhibitType(PACBool pacBool)
        {
            // Any PACBool outside True and False maps to Perimit.
            switch (pacBool)
            {
                case PACBool.True:
                    return kdc_authentication_authorization_setting.PERMIT_PROHIBIT_TYPE.Perimit;

                case PACBool.False:
                    return kdc_authentication_authorization_setting.PERMIT_PROHIBIT_TYPE.Prohibit;

                default:
                    return kdc_authentication_authorization_setting.PERMIT_PROHIBIT_TYPE.Perimit;
            }
        }

        /// <summary>
        /// Administrator ⇒ PACBool変換
        /// </summary>
        /// <param name="level">ACCESS_LEVEL_TYPE</param>
        /// <returns>PACBool</returns>
        private PACBool convertAccessLevel(kdc_authentication_authorization_setting.ACCESS_LEVEL_TYPE level)
        {
            // Only ON yields True; OFF and any other level yield False.
            switch (level)
            {
                case kdc_authentication_authorization_setting.ACCESS_LEVEL_TYPE.ON:
                    return PACBool.True;

                case kdc_authentication_authorization_setting.ACCESS_LEVEL_TYPE.OFF:
                    return PACBool.False;

                default:
                    return PACBool.False;
            }
        }

        /// <summary>
        /// PACBool ⇒ Administrator変換
        /// </summary>
        /// <param name="level">PACBool</param>
        /// <returns>ACCESS_LEVEL_TYPE</returns>
        private kdc_authentication_authorization_setting.ACCESS_LEVEL_TYPE convertAccessLevelValueToEntry(PACBool level)
        {
            // Only True yields ON; everything else yields OFF.
            switch (level)
            {
                case PACBool.True:
                    return kdc_authentication_authorization_setting.ACCESS_LEVEL_TYPE.ON;

                case PACBool.False:
                    return kdc_authentication_authorization_setting.ACCESS_LEVEL_TYPE.OFF;

                default:
                    return kdc_authentication_authorization_setting.ACCESS_LEVEL_TYPE.OFF;
            }
        }

        /// <summary>
        /// DUPLEX_PERMIT_PROHIBIT_TYPE ⇒ PACBool変換
        /// </summary>
        /// <param name="type">DUPLEX_PERMIT_PROHIBIT_TYPE</param>
        /// <returns>PACBool</returns>
        private PACBool getPACBool(kdc_authentication_authorization_setting.DUPLEX_PERMIT_PROHIBIT_TYPE type)
        {
            // Only No_Limitation yields True; Only_Use_Duplex and any other value yield False.
            switch (type)
            {
                case kdc_authentication_authorization_setting.DUPLEX_PERMIT_PROHIBIT_TYPE.No_Limitation:
                    return PACBool.True;

                case kdc_authentication_authorization_setting.DUPLEX_PERMIT_PROHIBIT_TYPE.Only_Use_Duplex:
                    return PACBool.False;

                default:
                    return PACBool.False;
            }
        }

        /// <summary>
        /// ECOPRINT_PERMIT_PROHIBIT_TYPE ⇒ PACBool変換
        /// </summary>
        /// <param name="type">ECOPRINT_PERMIT_PROHIBIT_TYPE</param>
        /// <returns>PACBool</returns>
        private PACBool getPACBool(kdc_authentication_authorization_setting.ECOPRINT_PERMIT_PROHIBIT_TYPE type)
        {
            // Only No_Limitation yields True; Only_Use_EcoPrint and any other value yield False.
            switch (type)
            {
                case kdc_authentication_authorization_setting.ECOPRINT_PERMIT_PROHIBIT_TYPE.No_Limitation:
                    return PACBool.True;

                case kdc_authentication_authorization_setting.ECOPRINT_PERMIT_PROHIBIT_TYPE.Only_Use_EcoPrint:
                    return PACBool.False;

                default:
                    return PACBool.False;
            }
        }

        /// <summary>
        /// COMBINE_PERMIT_PROHIBIT_TYPE ⇒ PACPrintCombinationRestriction変換
        /// </summary>
        /// <param name="type">COMBINE_PERMIT_PROHIBIT_TYPE</param>
        /// <returns>PACPrintCombinationRestriction</returns>
        private PACPrintCombinationRestriction getPACBool(kdc_authentication_authorization_setting.COMBINE_PERMIT_PROHIBIT_TYPE type)
        {
            // For example, Only_Use_4_In_1 gives Permit_4_1_only. Unlisted values fall back to
            // Off, which getCombineType maps back to No_Limitation.
            switch (type)
            {
                case kdc_authentication_authorization_setting.COMBINE_PERMIT_PROHIBIT_TYPE.No_Limitation:
                    return PACPrintCombinationRestriction.Off;

                case kdc_authentication_authorization_setting.COMBINE_PERMIT_PROHIBIT_TYPE.Only_Use_2_In_1_And_4_In_1:
                    return PACPrintCombinationRestriction.Permit_2_1_and_4_1_only;

                case kdc_authentication_authorization_setting.COMBINE_PERMIT_PROHIBIT_TYPE.Only_Use_4_In_1:
                    return PACPrintCombinationRestriction.Permit_4_1_only;

                default:
                    return PACPrintCombinationRestriction.Off;
            }
        }

        /// <summary>
        /// DUPLEX_PERMIT_PROHIBIT_TYPE変換
        /// </summary>
        /// <param name="pacBool">PACBool</param>
        /// <returns>DUPLEX_PERMIT_PROHIBIT_TYPE</returns>
        private kdc_authentication_authorization_setting.DUPLEX_PERMIT_PROHIBIT_TYPE getDuplexTypey(PACBool pacBool)
        {
            // Inverse of the duplex getPACBool: False restricts to Only_Use_Duplex, while True and
            // undefined values give No_Limitation.
            switch (pacBool)
            {
                case PACBool.False:
                    return kdc_authentication_authorization_setting.DUPLEX_PERMIT_PROHIBIT_TYPE.Only_Use_Duplex;

                case PACBool.True:
                    return kdc_authentication_authorization_setting.DUPLEX_PERMIT_PROHIBIT_TYPE.No_Limitation;

                default:
                    return kdc_authentication_authorization_setting.DUPLEX_PERMIT_PROHIBIT_TYPE.No_Limitation;
            }
        }

        /// <summary>
        /// ECOPRINT_PERMIT_PROHIBIT_TYPE変換
        /// </summary>
        /// <param name="pacBool">PACBool</param>
        /// <returns>ECOPRINT_PERMIT_PROHIBIT_TYPE</returns>
        private kdc_authentication_authorization_setting.ECOPRINT_PERMIT_PROHIBIT_TYPE getEcoprintType(PACBool pacBool)
        {
            // Inverse of the eco-print getPACBool: False restricts to Only_Use_EcoPrint, while
            // True and undefined values give No_Limitation.
            switch (pacBool)
            {
                case PACBool.False:
                    return kdc_authentication_authorization_setting.ECOPRINT_PERMIT_PROHIBIT_TYPE.Only_Use_EcoPrint;

                case PACBool.True:
                    return kdc_authentication_authorization_setting.ECOPRINT_PERMIT_PROHIBIT_TYPE.No_Limitation;

                default:
                    return kdc_authentication_authorization_setting.ECOPRINT_PERMIT_PROHIBIT_TYPE.No_Limitation;
            }
        }

        /// <summary>
        /// COMBINE_PERMIT_PROHIBIT_TYPE変換
        /// </summary>
        /// <param name="pacBool">PACPrintCombinationRestriction</param>
        /// <returns>COMBINE_PERMIT_PROHIBIT_TYPE</returns>
        private kdc_authentication_authorization_setting.COMBINE_PERMIT_PROHIBIT_TYPE getCombineType(PACPrintCombinationRestriction pacBool)
        {
            // Inverse of the combine getPACBool for its three named values; any other value gives
            // No_Limitation.
            switch (pacBool)
            {
                case PACPrintCombinationRestriction.Off:
                    return kdc_authentication_authorization_setting.COMBINE_PERMIT_PROHIBIT_TYPE.No_Limitation;

                case PACPrintCombinationRestriction.Permit_2_1_and_4_1_only:
                    return kdc_authentication_authorization_setting.COMBINE_PERMIT_PROHIBIT_TYPE.Only_Use_2_In_1_And_4_In_1;

                case PACPrintCombinationRestriction.Permit_4_1_only:
                    return kdc_authentication_authorization_setting.COMBINE_PERMIT_PROHIBIT_TYPE.Only_Use_4_In_1;

                default:
                    return kdc_authentication_authorization_setting.COMBINE_PERMIT_PROHIBIT_TYPE.No_Limitation;
            }
        }
        #endregion
        #endregion
    }
}
