/*
 * Converts the device's user authentication and authorization settings between five encoded entry
 * files and one XML document of type AuthenticationSettingsType_DomainNamesList. On export,
 * entryToXML loads each entry file with its ObjectConverter class, copies the specified fields
 * into the schema through the set...ToSchema methods, and serializes the schema to a temporary XML
 * file whose path goes into the FileInfomation singleton. On import, xmlToEntry deserializes that
 * XML, then five create...File methods each build one entry, serialize it into the save folder and
 * append the written path to a shared list. Paired Convert... overloads translate each enum to its
 * schema form and back, with a fallback for unmatched values.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using kdc_authentication_authorization_setting;
using ObjectConverter;
using ObjectConverter.User.AuthenticationAuthorizationConfiguration;

namespace InportExportDataController.EntryParser
{
    /// <summary>
    /// Holds no state of its own besides zipPassword inherited from EntryParser, which xmlToEntry
    /// must set before any create...File method runs because each of them passes it to serialize;
    /// getFIlePath, getDummyFile, createFilePath and setHeaderModelInfo are also inherited and are
    /// used to locate input files, base entries, output paths and file headers.
    /// </summary>
    class DeviceAuthSettingEntryParser : EntryParser
    {
        /// <summary>
        /// Adds no setup of its own; everything the methods below use is initialised by the
        /// EntryParser base constructor.
        /// </summary>
        public DeviceAuthSettingEntryParser()
            : base()
        {
        }

        /// <summary>
        /// Returns an empty schema object for entryToXML to fill; any section whose entry file
        /// fails to load is simply never assigned, so its schema members stay null.
        /// </summary>
        AuthenticationSettingsType_DomainNamesList InitializationSchema()
        {
            AuthenticationSettingsType_DomainNamesList resultSchema = new AuthenticationSettingsType_DomainNamesList();

            return resultSchema;
        }

        /// <summary>
        /// Builds the export XML from five entry files found through getFIlePath(U917FilePath,
        /// code), loaded in the order S2, S5, S3, S4, S6 with the caller's password and the last
        /// flag true. Each set...ToSchema call writes its own group of schema members and none
        /// writes another's, so the order of the five steps does not change the result. A load that
        /// does not return SUCCESS is skipped without an error, leaving that section absent from
        /// the XML instead of stopping the export.
        /// </summary>
        public void entryToXML(String U917FilePath, String password, ObjectConverter.HeaderInfo headerInfo)
        {
            AuthenticationSettingsType_DomainNamesList deviceAuthSchema = InitializationSchema();

            UserAuthentication userAuthentication = new UserAuthentication();
            kdc_authentication_authorization_setting.USER_AUTHENTICATION_SETTING_ENTRY userAuthEntry;
            // headerInf is passed by ref and may be filled by deserialize; its contents are not
            // read afterwards, so it is only a receiver for the call.
            ObjectConverter.HeaderInfo headerInf = new ObjectConverter.HeaderInfo();
            // The IEP_UA_S2 entry feeds most of the schema: login methods, authentication mode,
            // network server and domain list, user information handling, default user job
            // permissions, batch output and local authorization.
            CONVERT_RESULT resultDeserialize = userAuthentication.deserialize(getFIlePath(U917FilePath, "IEP_UA_S2"), ref headerInf, password, true);

            // Only on SUCCESS is the parsed entry fetched; otherwise every field that
            // setDeviceAuthToSchema would set remains null in the schema.
            if (resultDeserialize == CONVERT_RESULT.SUCCESS)
            {
                userAuthEntry = userAuthentication.getUserAuthorizationSetting();
                // The schema is returned and reassigned, but it is the same object that was passed
                // in; each set...ToSchema mutates it and hands it back.
                deviceAuthSchema = setDeviceAuthToSchema(userAuthEntry, deviceAuthSchema);
            }

            SimpleLogin simpleLoginSetting = new SimpleLogin();
            // Reset before each load so one file's header cannot carry over into the next call
            // through the ref parameter.
            headerInf = new ObjectConverter.HeaderInfo();
            // The IEP_UA_S5 entry carries only the simple login mode.
            resultDeserialize = simpleLoginSetting.deserialize(getFIlePath(U917FilePath, "IEP_UA_S5"), ref headerInf, password, true);
            SIMPLE_LOGIN_SETTING_ENTRY simpleLoginEntry;

            if (resultDeserialize == CONVERT_RESULT.SUCCESS)
            {
                simpleLoginEntry = simpleLoginSetting.getSimpleLoginSetting();
                deviceAuthSchema = setSimpleLoginSettingToSchema(simpleLoginEntry, deviceAuthSchema);
            }

            NetworkUserProperty networkUserPropentry = new NetworkUserProperty();
            headerInf = new ObjectConverter.HeaderInfo();
            // The IEP_UA_S3 entry supplies the obtain-property switch, the LDAP connection
            // settings and the attribute names exported as Name1, Name2 and EmailAddress.
            resultDeserialize = networkUserPropentry.deserialize(getFIlePath(U917FilePath, "IEP_UA_S3"), ref headerInf, password, true);
            NETWORK_USER_PROPERTY_SETTING_ENTRY networkUserPropEntry;

            if (resultDeserialize == CONVERT_RESULT.SUCCESS)
            {
                networkUserPropEntry = networkUserPropentry.getNetworkUserPropertySetting();
                deviceAuthSchema = setNetworkUserPropToSchema(networkUserPropEntry, deviceAuthSchema);
            }

            GroupAuthorization gAuthSettingentry = new GroupAuthorization();
            headerInf = new ObjectConverter.HeaderInfo();
            // The IEP_UA_S4 entry supplies the single group authorization switch, exported under
            // the name LocalJobPermission.
            resultDeserialize = gAuthSettingentry.deserialize(getFIlePath(U917FilePath, "IEP_UA_S4"), ref headerInf, password, true);
            GROUP_AUTHORIZATION_SETTING_ENTRY gAuthSettingEntry;

            if (resultDeserialize == CONVERT_RESULT.SUCCESS)
            {
                gAuthSettingEntry = gAuthSettingentry.getGroupAuthorizationSetting();
                deviceAuthSchema = setGAuthSettingToSchema(gAuthSettingEntry, deviceAuthSchema);
            }

            EachFunctionLogin functionLoginSetting = new EachFunctionLogin();
            headerInf = new ObjectConverter.HeaderInfo();
            // The IEP_UA_S6 entry supplies the function login mode and the two guest user blocks
            // exported under the FL_ and FL2_ prefixes.
            resultDeserialize = functionLoginSetting.deserialize(getFIlePath(U917FilePath, "IEP_UA_S6"), ref headerInf, password, true);
            EACH_FUNCTION_LOGIN_SETTING_ENTRY functionLoginEntry;

            if (resultDeserialize == CONVERT_RESULT.SUCCESS)
            {
                functionLoginEntry = functionLoginSetting.getEachFunctionLoginSetting();
                deviceAuthSchema = setFunctionLoginToSchema(functionLoginEntry, deviceAuthSchema);
            }

            // The output name is fixed inside the user's temp folder, so every export writes to
            // the same path; FileMode.Create truncates whatever an earlier run left there.
            String filePath = Path.GetTempPath() + "DeviceAuthenticationSettings_v5_2.xml";
            // The serializer type must be the same one xmlToEntry deserializes, otherwise an
            // exported file could not be read back on import.
            XmlSerializer serializer = new XmlSerializer(typeof(AuthenticationSettingsType_DomainNamesList));
            FileStream fs = new FileStream(filePath , FileMode.Create);
            // If Serialize throws here, Close below is not reached; the exception leaves the
            // method with the stream still open.
            serializer.Serialize(fs, deviceAuthSchema);
            fs.Close();
            // The result is handed on through the FileInfomation singleton rather than returned,
            // so callers read XMLTempFilePath after this method finishes.
            FileInfomation.getInstance().XMLTempFilePath = filePath;
        }

        /// <summary>
        /// Reverse direction: reads the XML at xmlFilePath and writes up to five entry files into
        /// FileInfomation's SaveFolderPath, returning the paths that were written successfully. A
        /// missing file throws from the FileStream constructor and XML that does not match the
        /// schema throws from Deserialize; in both cases nothing is written. A file whose serialize
        /// call fails is simply left out of the returned list.
        /// </summary>
        public ArrayList xmlToEntry(String xmlFilePath, String password)
        {
            ArrayList savedFilePathList = new ArrayList();
            // Must happen before the create...File calls, because each of them passes zipPassword
            // to serialize; without this step they would use whatever value the inherited field
            // held before.
            this.zipPassword = password;
            XmlSerializer serializer = new XmlSerializer(typeof(AuthenticationSettingsType_DomainNamesList));
            FileStream fs = new FileStream(xmlFilePath, FileMode.Open);
            AuthenticationSettingsType_DomainNamesList deviceAuthSchema;
            // The finally block closes the stream even when the XML does not match the schema type
            // and Deserialize throws, so the input file is not left locked.
            try
            {
                deviceAuthSchema = (AuthenticationSettingsType_DomainNamesList)serializer.Deserialize(fs);
            }
            finally
            {
                fs.Close();
            }


            // Each create...File method appends to and returns the same list, so the result names
            // written files in the order S2, S5, S3, S4, S6; a failure in one does not stop the
            // ones after it.
            savedFilePathList = createDeviceAuthFile(deviceAuthSchema, savedFilePathList);
            savedFilePathList = createSimpleLoginSettingFile(deviceAuthSchema, savedFilePathList);
            savedFilePathList = createNetworkUserPropSettingFile(deviceAuthSchema, savedFilePathList);
            savedFilePathList = createGAuthSettingSettingFile(deviceAuthSchema, savedFilePathList);
            savedFilePathList = createFunctionLoginSettingFile(deviceAuthSchema, savedFilePathList);

            return savedFilePathList;
        }

        /// <summary>
        /// Builds the user authentication entry (code IEP_UA_S2) from the schema. It starts from
        /// the base entry read through getDummyFile, so every field the XML does not set keeps that
        /// entry's value. The fields below fall into three groups: copied only when the element is
        /// present, forced to a default when it is absent, or left to the base entry. Nested
        /// objects such as network_authentication_setting, its user_information_setting and
        /// my_job_batch_output_setting are written in place, so the base entry has to supply them.
        /// </summary>
        private ArrayList createDeviceAuthFile(AuthenticationSettingsType_DomainNamesList deviceAuthSchema, ArrayList savedFilePathList)
        {
            kdc_authentication_authorization_setting.USER_AUTHENTICATION_SETTING_ENTRY userAuthEntry = new kdc_authentication_authorization_setting.USER_AUTHENTICATION_SETTING_ENTRY();
            UserAuthentication userAuthentication = new UserAuthentication();
            kdc_authentication_authorization_setting.USER_AUTHENTICATION_SETTING_ENTRY tempUserAuthEntry;
            ObjectConverter.HeaderInfo headerInf = new ObjectConverter.HeaderInfo();
            // The base entry is read with an empty password and the last flag false, unlike the
            // export loads; if this read fails, the bare constructed entry is used instead.
            CONVERT_RESULT resultDeserialize = userAuthentication.deserialize(getDummyFile("IEP_UA_S2"), ref headerInf, "", false);

            if (resultDeserialize == CONVERT_RESULT.SUCCESS)
            {
                // Replaces the constructed entry with the parsed one, so later assignments change
                // the parsed object that is finally serialized.
                tempUserAuthEntry = userAuthentication.getUserAuthorizationSetting();
                userAuthEntry = tempUserAuthEntry;
            }

            // Absent means the base value is kept. The sense is inverted compared with the other
            // permit fields: the text True becomes Prohibit and anything else, including null,
            // becomes Perimit.
            if (deviceAuthSchema.PermitUnknownJob != null)
            {
                userAuthEntry.permit_no_login_id_print = ConvertPermitProhibit_StringValue(deviceAuthSchema.PermitUnknownJob);
                userAuthEntry.permit_no_login_id_printSpecified = true;
            }

            // Keyboard login is never left to the base entry: a missing element or one whose
            // valueSpecified is false both give Perimit, so importing an XML without this element
            // always enables it.
            if (deviceAuthSchema.KeyboardLogin != null)
            {
                if (deviceAuthSchema.KeyboardLogin.valueSpecified)
                {
                    // With a specified value, True gives Perimit and False gives Prohibit through
                    // ConvertPermitProhibit.
                    userAuthEntry.keybord_login = ConvertPermitProhibit(deviceAuthSchema.KeyboardLogin);
                    userAuthEntry.keybord_loginSpecified = true;
                }
                else
                {
                    userAuthEntry.keybord_login = PERMIT_PROHIBIT_TYPE.Perimit;
                    userAuthEntry.keybord_loginSpecified = true;
                }
            }
            else
            {
                userAuthEntry.keybord_login = PERMIT_PROHIBIT_TYPE.Perimit;
                userAuthEntry.keybord_loginSpecified = true;
            }
            // Same rule as keyboard login: only an element with a specified False value can
            // produce Prohibit; every other case writes Perimit.
            if (deviceAuthSchema.PinLogin != null)
            {
                if (deviceAuthSchema.PinLogin.valueSpecified)
                {
                    userAuthEntry.pin_login = ConvertPermitProhibit(deviceAuthSchema.PinLogin);
                    userAuthEntry.pin_loginSpecified = true;
                }
                else
                {
                    userAuthEntry.pin_login = PERMIT_PROHIBIT_TYPE.Perimit;
                    userAuthEntry.pin_loginSpecified = true;
                }
            }
            else
            {
                userAuthEntry.pin_login = PERMIT_PROHIBIT_TYPE.Perimit;
                userAuthEntry.pin_loginSpecified = true;
            }
            // The schema's PasswordLogin member maps onto ic_card_login_method; any text other
            // than OFF, USE_PASSWORD or USE_PIN, including null, becomes OFF.
            if (deviceAuthSchema.PasswordLogin != null)
            {
                userAuthEntry.ic_card_login_method = ConvertLogicMethodType(deviceAuthSchema.PasswordLogin);
                userAuthEntry.ic_card_login_methodSpecified = true;
            }

            // Unknown text, including a null value, falls back to Local inside
            // ConvertAuthenticationMode; an absent element keeps the base entry's mode.
            if (deviceAuthSchema.AuthenticationType != null)
            {
                userAuthEntry.authentication_mode = ConvertAuthenticationMode(deviceAuthSchema.AuthenticationType);
                userAuthEntry.authentication_modeSpecified = true;
            }

            //Local  Authorization
            if (deviceAuthSchema.LocalAuthorization != null)
            {
                // An element present without a specified value leaves the base entry's job
                // authorization mode unchanged, as does an absent one.
                if (deviceAuthSchema.LocalAuthorization.valueSpecified)
                {
                    userAuthEntry.job_authorization_modeSpecified = true;
                    userAuthEntry.job_authorization_mode = ConvertOnOff(deviceAuthSchema.LocalAuthorization);
                }
            }

            // Takes a reference to the base entry's nested network object, so assignments through
            // networkSetting change userAuthEntry directly and need no copy back.
            NETWORK_AUTHENTICATION_SETTING_ENTRY networkSetting = userAuthEntry.network_authentication_setting;

            if (deviceAuthSchema.AuthenticationServerMode != null)
            {
                if (deviceAuthSchema.AuthenticationServerMode.valueSpecified)
                {
                    networkSetting.authentication_server_modeSpecified = true;
                    networkSetting.authentication_server_mode = ConvertOnOff(deviceAuthSchema.AuthenticationServerMode);
                }
            }

            // This switch and the next two follow the same rule: written only when the element
            // exists and its value is specified; otherwise the base entry's value stays.
            if (deviceAuthSchema.RegisterLoginNetworkUser != null)
            {
                if (deviceAuthSchema.RegisterLoginNetworkUser.valueSpecified)
                {
                    networkSetting.user_information_setting.user_registration_to_deviceSpecified = true;
                    networkSetting.user_information_setting.user_registration_to_device = ConvertOnOff(deviceAuthSchema.RegisterLoginNetworkUser);
                }
            }
            if (deviceAuthSchema.DeleteOldNetworkUser != null)
            {
                if (deviceAuthSchema.DeleteOldNetworkUser.valueSpecified)
                {
                    networkSetting.user_information_setting.overwritingSpecified = true;
                    networkSetting.user_information_setting.overwriting = ConvertOnOff(deviceAuthSchema.DeleteOldNetworkUser);
                }
            }
            if (deviceAuthSchema.AllowExpirationSetting != null)
            {
                if (deviceAuthSchema.AllowExpirationSetting.valueSpecified)
                {
                    networkSetting.user_information_setting.expiration_settingSpecified = true;
                    networkSetting.user_information_setting.expiration_setting = ConvertOnOff(deviceAuthSchema.AllowExpirationSetting);
                }
            }
            // Parsed with Int32.Parse and no catch: a non-numeric value throws FormatException out
            // of xmlToEntry, unlike the LDAP numbers in createNetworkUserPropSettingFile, which
            // fall back without an exception.
            if (deviceAuthSchema.NetworkUserValidityPeriod != null)
            {
                networkSetting.user_information_setting.expiration_timeSpecified = true;
                networkSetting.user_information_setting.expiration_time = Int32.Parse(deviceAuthSchema.NetworkUserValidityPeriod.value);
            }

            // Replaces the base entry's default user authority block with a fresh one, discarding
            // its values; this is why every job permission below has an else branch that writes
            // Perimit or No_Limitation explicitly instead of keeping a base value.
            userAuthEntry.default_user_authority_setting = new DEFAULT_USER_AUTHORITY_SETTING_ENTRY();
            userAuthEntry.default_user_authority_setting.job_authorization_information = new JOB_AUTHORIZATION_ENTRY();

            // Every default-user job permission is marked Specified whatever the XML holds, so the
            // written entry always carries all nine permit flags plus duplex, EcoPrint and
            // combine.
            if (deviceAuthSchema.PermitPrintBlankAndWhite != null)
            {
                // valueSpecified is not checked for these fields: a present element with True
                // gives Perimit and any other value gives Prohibit.
                userAuthEntry.default_user_authority_setting.job_authorization_information.print_black_and_white = ConvertPermitProhibit(deviceAuthSchema.PermitPrintBlankAndWhite);
                userAuthEntry.default_user_authority_setting.job_authorization_information.print_black_and_whiteSpecified = true;
            }
            else
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.print_black_and_white = PERMIT_PROHIBIT_TYPE.Perimit;
                userAuthEntry.default_user_authority_setting.job_authorization_information.print_black_and_whiteSpecified = true;
            }
            if (deviceAuthSchema.PermitPrintFullColor != null)
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.print_full_color = ConvertPermitProhibit(deviceAuthSchema.PermitPrintFullColor);
                userAuthEntry.default_user_authority_setting.job_authorization_information.print_full_colorSpecified = true;
            }
            else
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.print_full_color = PERMIT_PROHIBIT_TYPE.Perimit;
                userAuthEntry.default_user_authority_setting.job_authorization_information.print_full_colorSpecified = true;
            }
            if (deviceAuthSchema.PermitCopyBlankAndWhite != null)
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_black_and_white = ConvertPermitProhibit(deviceAuthSchema.PermitCopyBlankAndWhite);
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_black_and_whiteSpecified = true;
            }
            else
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_black_and_white = PERMIT_PROHIBIT_TYPE.Perimit;
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_black_and_whiteSpecified = true;
            }
            if (deviceAuthSchema.PermitCopyFullColor != null)
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_full_color = ConvertPermitProhibit(deviceAuthSchema.PermitCopyFullColor);
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_full_colorSpecified = true;
            }
            else
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_full_color = PERMIT_PROHIBIT_TYPE.Perimit;
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_full_colorSpecified = true;
            }
            if (deviceAuthSchema.PermitCopySingleColor != null)
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_single_color = ConvertPermitProhibit(deviceAuthSchema.PermitCopySingleColor);
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_single_colorSpecified = true;
            }
            else
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_single_color = PERMIT_PROHIBIT_TYPE.Perimit;
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_single_colorSpecified = true;
            }
            if (deviceAuthSchema.PermitSend != null)
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.send = ConvertPermitProhibit(deviceAuthSchema.PermitSend);
                userAuthEntry.default_user_authority_setting.job_authorization_information.sendSpecified = true;
            }
            else
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.send = PERMIT_PROHIBIT_TYPE.Perimit;
                userAuthEntry.default_user_authority_setting.job_authorization_information.sendSpecified = true;
            }
            if (deviceAuthSchema.PermitFaxSend != null)
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.fax_send = ConvertPermitProhibit(deviceAuthSchema.PermitFaxSend);
                userAuthEntry.default_user_authority_setting.job_authorization_information.fax_sendSpecified = true;
            }
            else
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.fax_send = PERMIT_PROHIBIT_TYPE.Perimit;
                userAuthEntry.default_user_authority_setting.job_authorization_information.fax_sendSpecified = true;
            }
            if (deviceAuthSchema.PermitStoringInBox != null)
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.storing_in_box = ConvertPermitProhibit(deviceAuthSchema.PermitStoringInBox);
                userAuthEntry.default_user_authority_setting.job_authorization_information.storing_in_boxSpecified = true;
            }
            else
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.storing_in_box = PERMIT_PROHIBIT_TYPE.Perimit;
                userAuthEntry.default_user_authority_setting.job_authorization_information.storing_in_boxSpecified = true;
            }
            if (deviceAuthSchema.PermitStoringInMemory != null)
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.storing_in_memory = ConvertPermitProhibit(deviceAuthSchema.PermitStoringInMemory);
                userAuthEntry.default_user_authority_setting.job_authorization_information.storing_in_memorySpecified = true;
            }
            else
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.storing_in_memory = PERMIT_PROHIBIT_TYPE.Perimit;
                userAuthEntry.default_user_authority_setting.job_authorization_information.storing_in_memorySpecified = true;
            }

            // Text other than No_Limitation and Only_Use_Duplex resolves to No_Limitation in
            // ConvertCopyPrintDuplex, the same value used when the element is absent.
            if (deviceAuthSchema.PermitCopyPrintDuplex != null)
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_duplex = ConvertCopyPrintDuplex(deviceAuthSchema.PermitCopyPrintDuplex);
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_duplexSpecified = true;
            }
            else
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_duplex = DUPLEX_PERMIT_PROHIBIT_TYPE.No_Limitation;
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_duplexSpecified = true;
            }

            // Text other than No_Limitation and Only_Use_EcoPrint resolves to No_Limitation,
            // matching the absent case.
            if (deviceAuthSchema.PermitCopyPrintEcoPrint != null)
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_ecoprint = ConvertCopyPrintEcoprint(deviceAuthSchema.PermitCopyPrintEcoPrint);
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_ecoprintSpecified = true;
            }
            else
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_ecoprint = ECOPRINT_PERMIT_PROHIBIT_TYPE.No_Limitation;
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_ecoprintSpecified = true;
            }

            // Combine is carried as the enum's name in text: the string Only_Use_4_In_1 maps to
            // COMBINE_PERMIT_PROHIBIT_TYPE.Only_Use_4_In_1, while any other spelling or a null
            // value lands in default and becomes No_Limitation. The guest combine field in
            // createFunctionLoginSettingFile uses digits instead of names.
            if (deviceAuthSchema.PermitCopyPrintCombine != null)
            {
                switch (deviceAuthSchema.PermitCopyPrintCombine.value)
                {
                    case "No_Limitation":
                        userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_combine = COMBINE_PERMIT_PROHIBIT_TYPE.No_Limitation;
                        userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_combineSpecified = true;
                        break;
                    case "Only_Use_2_In_1_And_4_In_1":
                        userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_combine = COMBINE_PERMIT_PROHIBIT_TYPE.Only_Use_2_In_1_And_4_In_1;
                        userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_combineSpecified = true;
                        break;
                    case "Only_Use_4_In_1":
                        userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_combine = COMBINE_PERMIT_PROHIBIT_TYPE.Only_Use_4_In_1;
                        userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_combineSpecified = true;
                        break;
                    default:
                        userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_combine = COMBINE_PERMIT_PROHIBIT_TYPE.No_Limitation;
                        userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_combineSpecified = true;
                        break;

                }
            }
            else
            {
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_combine = COMBINE_PERMIT_PROHIBIT_TYPE.No_Limitation;
                userAuthEntry.default_user_authority_setting.job_authorization_information.copy_print_combineSpecified = true;
            }

            // Another reference into the base entry; batch output fields not present in the XML
            // keep the base entry's values.
            MY_JOB_BATCH_OUTPUT_SETTING_ENTRY myJobBatchOutputSetting = userAuthEntry.my_job_batch_output_setting;

            if (deviceAuthSchema.MyJobBatchOutput != null)
            {
                if (deviceAuthSchema.MyJobBatchOutput.valueSpecified)
                {
                    // Only an element with a specified value changes the mode; ConvertOnOff then
                    // gives On for True and Off otherwise.
                    myJobBatchOutputSetting.modeSpecified = true;
                    myJobBatchOutputSetting.mode = ConvertOnOff(deviceAuthSchema.MyJobBatchOutput);
                }
            }

            // Any text other than KEEP_LOGIN, including null, is read as LOGOUT; valueSpecified is
            // not involved because the member is plain text.
            if (deviceAuthSchema.AuthStatusAfterPrint != null)
            {
                myJobBatchOutputSetting.auth_status_after_printing = ConvertAuthStatusAfterPrintType(deviceAuthSchema.AuthStatusAfterPrint);
                myJobBatchOutputSetting.auth_status_after_printingSpecified = true;
            }

            // The omit-PIN-and-copies switch follows the same present-and-specified rule as the
            // batch output mode above.
            if (deviceAuthSchema.PinAndNumberOfPrints != null)
            {
                if (deviceAuthSchema.PinAndNumberOfPrints.valueSpecified)
                {
                    myJobBatchOutputSetting.omit_pin_and_copiesSpecified = true;
                    myJobBatchOutputSetting.omit_pin_and_copies = ConvertOnOff(deviceAuthSchema.PinAndNumberOfPrints);
                }
            }

            // The outer test only gates the block; each member inside is still checked separately,
            // so an XML with just ServerName changes host_name and leaves the other network fields
            // at their base values.
            if (deviceAuthSchema.DomainName != null ||
                deviceAuthSchema.ServerName != null ||
                deviceAuthSchema.PortNumber != null ||
                deviceAuthSchema.ServerType != null ||
                deviceAuthSchema.DomainNameEntry != null)
            {
                if (deviceAuthSchema.DomainNameEntry != null)
                {
                    // A present but empty DomainNameEntry array leaves the base entry's
                    // domain_name_list untouched; a non-empty one replaces the list entirely, with
                    // exactly as many slots as the XML has entries.
                    if (deviceAuthSchema.DomainNameEntry != null && deviceAuthSchema.DomainNameEntry.Length > 0)
                    {
                        networkSetting.domain_name_list = new DOMAIN_NAME_LIST_ENTRY[deviceAuthSchema.DomainNameEntry.Length];

                        for (int i = 0; i < deviceAuthSchema.DomainNameEntry.Length; i++)
                        {
                            DOMAIN_NAME_LIST_ENTRY domain_name_list = new DOMAIN_NAME_LIST_ENTRY();
                            // The domain name and both server names are copied as they stand,
                            // including null values.
                            domain_name_list.domain_name = deviceAuthSchema.DomainNameEntry[i].value;
                            domain_name_list.primary_authentication_server = deviceAuthSchema.DomainNameEntry[i].authServer1;
                            domain_name_list.secondary_authentication_server = deviceAuthSchema.DomainNameEntry[i].authServer2;

                            networkSetting.domain_name_list[i] = domain_name_list;

                            // default_domain_id is 1-based: the entry at i = 2 marked default
                            // yields id 3. If several entries are marked default, the last one
                            // wins; if none is, the id keeps the base entry's value.
                            if (deviceAuthSchema.DomainNameEntry[i].@default == boolValue.True)
                            {
                                networkSetting.default_domain_id = i + 1;
                                networkSetting.default_domain_idSpecified = true;
                            }
                        }
                    }
                }

                // Domain name and server name are copied only when present; a present element with
                // a null value writes null into the entry.
                if (deviceAuthSchema.DomainName != null)
                {
                    networkSetting.domain_name = deviceAuthSchema.DomainName.value;
                }

                if (deviceAuthSchema.ServerName != null)
                {
                    networkSetting.host_name = deviceAuthSchema.ServerName.value;
                }
                if (deviceAuthSchema.ServerType != null)
                {
                    // Unknown server type text, including null, becomes Net_Kerberos in
                    // ConvertAuthenticationType.
                    networkSetting.server_type = ConvertAuthenticationType(deviceAuthSchema.ServerType);
                    networkSetting.server_typeSpecified = true;
                }
                if (deviceAuthSchema.PortNumber != null)
                {
                    // No catch here: a non-numeric port throws FormatException and ends the import
                    // before any file is written.
                    networkSetting.port_number = Int32.Parse(deviceAuthSchema.PortNumber.value);
                    networkSetting.port_numberSpecified = true;
                }
            }

            // Writing goes through a new UserAuthentication holding the finished entry;
            // setHeaderModelInfo supplies the header, whose file type, area code and category are
            // then set for this entry type.
            UserAuthentication u = new UserAuthentication();
            SerializeOption so = new SerializeOption();
            ObjectConverter.HeaderInfo info_ua = setHeaderModelInfo();

            // The output is named from code IEP_UA_S2 inside SaveFolderPath; each create method
            // passes a different code.
            string filePath = createFilePath(FileInfomation.getInstance().SaveFolderPath, "IEP_UA_S2");
            u.setUserAuthenticationSetting(userAuthEntry);
            // All five create methods write their files with the KCFG header turned off.
            so.kcfg_header = KCFG_HEADER_SETTING.KCFG_HEADER_OFF;
            info_ua.file_type = FILE_TYPE.FILE_TYPE_USER_AUTH_SETTING;
            info_ua.area_code = AREA_CODE.Invalid_Area;
            info_ua.category_type = CATEGORY_TYPE.Multi_Function_Peripheral_Family;
            // The last argument is true only when the current ConvInfo_ModelCode appears in
            // ModelsWithPassword; the same expression is repeated in all five create methods.
            CONVERT_RESULT result = u.serialize(filePath, info_ua, so, zipPassword, FileInfomation.getInstance().ModelsWithPassword.Contains(FileInfomation.getInstance().ConvInfo_ModelCode));

            // Only successful writes are recorded; a failed result is not reported in any other
            // way here, so the caller sees it only as a missing path.
            if (result == CONVERT_RESULT.SUCCESS)
            {
                savedFilePathList.Add(filePath);
            }
            else
            { }

            return savedFilePathList;
        }

        /// <summary>
        /// Builds the simple login entry from scratch, without a base entry, so it carries only the
        /// mode. A missing SimpleLogin element gives Off; a present one goes through ConvertOnOff
        /// without a valueSpecified check, so anything but True is Off.
        /// </summary>
        private ArrayList createSimpleLoginSettingFile(AuthenticationSettingsType_DomainNamesList deviceAuthSchema, ArrayList savedFilePathList)
        {
            SIMPLE_LOGIN_SETTING_ENTRY simpleEntry = new SIMPLE_LOGIN_SETTING_ENTRY();

            if (deviceAuthSchema.SimpleLogin != null)
            {
                simpleEntry.simple_login_modeSpecified = true;
                simpleEntry.simple_login_mode = ConvertOnOff(deviceAuthSchema.SimpleLogin);
            }
            else
            {
                simpleEntry.simple_login_modeSpecified = true;
                simpleEntry.simple_login_mode = ON_OFF_TYPE.Off;
            }

            SimpleLogin simpleLog = new SimpleLogin();
            SerializeOption so = new SerializeOption();
            ObjectConverter.HeaderInfo info_ua = setHeaderModelInfo();

            // Code IEP_UA_S5 pairs with file type FILE_TYPE_SIMPLE_LOGIN_AUTH_SETTING below, and
            // the path joins the list only on SUCCESS.
            string filePath = createFilePath(FileInfomation.getInstance().SaveFolderPath, "IEP_UA_S5");
            simpleLog.setSimpleLoginSetting(simpleEntry);
            so.kcfg_header = KCFG_HEADER_SETTING.KCFG_HEADER_OFF;
            info_ua.file_type = FILE_TYPE.FILE_TYPE_SIMPLE_LOGIN_AUTH_SETTING;
            info_ua.area_code = AREA_CODE.Invalid_Area;
            info_ua.category_type = CATEGORY_TYPE.Multi_Function_Peripheral_Family;
            CONVERT_RESULT result = simpleLog.serialize(filePath, info_ua, so, zipPassword, FileInfomation.getInstance().ModelsWithPassword.Contains(FileInfomation.getInstance().ConvInfo_ModelCode));

            if (result == CONVERT_RESULT.SUCCESS)
            {
                savedFilePathList.Add(filePath);
            }
            else
            { }

            return savedFilePathList;
        }

        /// <summary>
        /// Starts from the IEP_UA_S3 base entry like the authentication entry, so LDAP and
        /// attribute fields missing from the XML keep the base values. It writes into ldap_setting
        /// and acquisition_of_user_information in place, so those nested objects have to come from
        /// the base entry.
        /// </summary>
        private ArrayList createNetworkUserPropSettingFile(AuthenticationSettingsType_DomainNamesList deviceAuthSchema, ArrayList savedFilePathList)
        {
            NETWORK_USER_PROPERTY_SETTING_ENTRY networkUserPropEntry = new NETWORK_USER_PROPERTY_SETTING_ENTRY();
            NetworkUserProperty networkUserProp = new NetworkUserProperty();
            NETWORK_USER_PROPERTY_SETTING_ENTRY tempNetworkUserPropEntry;
            ObjectConverter.HeaderInfo headerInf = new ObjectConverter.HeaderInfo();
            // As with the other base entries, an unsuccessful read leaves the freshly constructed
            // entry in use.
            CONVERT_RESULT resultDeserialize = networkUserProp.deserialize(getDummyFile("IEP_UA_S3"), ref headerInf, "", false);

            if (resultDeserialize == CONVERT_RESULT.SUCCESS)
            {
                tempNetworkUserPropEntry = networkUserProp.getNetworkUserPropertySetting();
                networkUserPropEntry = tempNetworkUserPropEntry;
            }

            // Only the exact, case-sensitive text True turns the property on; False, other text or
            // null give Off.
            if (deviceAuthSchema.ObtainNetworkUserProperty != null)
            {
                networkUserPropEntry.obtain_network_user_property = ConvertObtainNetworkUserProperty(deviceAuthSchema.ObtainNetworkUserProperty);
                networkUserPropEntry.obtain_network_user_propertySpecified = true;
            }

            // The outer test only gates the block; each LDAP member inside is still applied on its
            // own.
            if (deviceAuthSchema.LDAPServerName != null ||
                deviceAuthSchema.LDAPPortNumber != null ||
                deviceAuthSchema.LDAPAuthenticationType != null ||
                deviceAuthSchema.LDAPEncryption != null ||
                deviceAuthSchema.SearchTimeout != null)
            {
                if (deviceAuthSchema.LDAPServerName != null)
                {
                    networkUserPropEntry.ldap_setting.server_name = deviceAuthSchema.LDAPServerName.value;
                }
                // Parse failures are swallowed here: port_numberSpecified becomes false and
                // port_number keeps whatever the base entry held, so text such as abc drops the
                // field from the output instead of aborting the import.
                if (deviceAuthSchema.LDAPPortNumber != null)
                {
                    try
                    {

                        networkUserPropEntry.ldap_setting.port_number = Int32.Parse(deviceAuthSchema.LDAPPortNumber.value);
                        networkUserPropEntry.ldap_setting.port_numberSpecified = true;
                    }
                    catch
                    {
                        networkUserPropEntry.ldap_setting.port_numberSpecified = false;
                    }
                }
                // Same tolerant parse as the port; a value beyond the Int32 range also lands in
                // the catch and only clears search_timeoutSpecified.
                if (deviceAuthSchema.SearchTimeout != null)
                {
                    try
                    {
                        networkUserPropEntry.ldap_setting.search_timeout = Int32.Parse(deviceAuthSchema.SearchTimeout.value);
                        networkUserPropEntry.ldap_setting.search_timeoutSpecified = true;
                    }
                    catch
                    {
                        networkUserPropEntry.ldap_setting.search_timeoutSpecified = false;
                    }
                }

                // Text other than OFF, LDAPoverSSL and LDAPv3TLS maps to Off; the match is
                // case-sensitive, and the export side writes the uppercase spelling OFF.
                if (deviceAuthSchema.LDAPEncryption != null)
                {
                    networkUserPropEntry.ldap_setting.encryption = ConvertLDAPEncryption(deviceAuthSchema.LDAPEncryption);
                    networkUserPropEntry.ldap_setting.encryptionSpecified = true;
                }
                // Enum values other than Simple, SASL and SASLWithSign fall back to Simple.
                if (deviceAuthSchema.LDAPAuthenticationType != null)
                {
                    networkUserPropEntry.ldap_setting.authentication_mode = ConvertLDAPAuthentication(deviceAuthSchema.LDAPAuthenticationType);
                    networkUserPropEntry.ldap_setting.authentication_modeSpecified = true;
                }
            }

            if (deviceAuthSchema.Name1 != null ||
                deviceAuthSchema.Name2 != null ||
                deviceAuthSchema.EmailAddress != null)
            {
                // Unlike most members, a present element with a null value is skipped, so the base
                // entry's attribute name survives. An empty string, which getStringValue writes on
                // export for a null source, is copied through as empty.
                if (deviceAuthSchema.Name1 != null && deviceAuthSchema.Name1.value != null)
                {
                    networkUserPropEntry.acquisition_of_user_information.name1 = deviceAuthSchema.Name1.value;
                }
                if (deviceAuthSchema.Name2 != null && deviceAuthSchema.Name2.value != null)
                {
                    networkUserPropEntry.acquisition_of_user_information.name2 = deviceAuthSchema.Name2.value;
                }
                if (deviceAuthSchema.EmailAddress != null && deviceAuthSchema.EmailAddress.value != null)
                {
                    networkUserPropEntry.acquisition_of_user_information.email = deviceAuthSchema.EmailAddress.value;
                }
            }

            NetworkUserProperty networkUserProperty = new NetworkUserProperty();
            SerializeOption so = new SerializeOption();
            ObjectConverter.HeaderInfo info_ua = setHeaderModelInfo();

            // Code IEP_UA_S3 pairs with file type FILE_TYPE_AUTH_NETWORK_SETTING below.
            string filePath = createFilePath(FileInfomation.getInstance().SaveFolderPath, "IEP_UA_S3");
            networkUserProperty.setNetworkUserPropertySetting(networkUserPropEntry);
            so.kcfg_header = KCFG_HEADER_SETTING.KCFG_HEADER_OFF;
            info_ua.file_type = FILE_TYPE.FILE_TYPE_AUTH_NETWORK_SETTING;
            info_ua.area_code = AREA_CODE.Invalid_Area;
            info_ua.category_type = CATEGORY_TYPE.Multi_Function_Peripheral_Family;
            CONVERT_RESULT result = networkUserProperty.serialize(filePath, info_ua, so, zipPassword, FileInfomation.getInstance().ModelsWithPassword.Contains(FileInfomation.getInstance().ConvInfo_ModelCode));

            if (result == CONVERT_RESULT.SUCCESS)
            {
                savedFilePathList.Add(filePath);
            }
            else
            { }
            return savedFilePathList;
        }

        /// <summary>
        /// Built from scratch with no base entry; it holds only the group authorization switch. A
        /// missing LocalJobPermission gives Off, and a present one is On only for boolValue.True,
        /// with valueSpecified not checked.
        /// </summary>
        private ArrayList createGAuthSettingSettingFile(AuthenticationSettingsType_DomainNamesList deviceAuthSchema, ArrayList savedFilePathList)
        {
            GROUP_AUTHORIZATION_SETTING_ENTRY gAuthSettingEntry = new GROUP_AUTHORIZATION_SETTING_ENTRY();

            if (deviceAuthSchema.LocalJobPermission != null)
            {
                gAuthSettingEntry.group_authorization = ConvertOnOff(deviceAuthSchema.LocalJobPermission);
                gAuthSettingEntry.group_authorizationSpecified = true;
            }
            else
            {
                gAuthSettingEntry.group_authorization = ON_OFF_TYPE.Off;
                gAuthSettingEntry.group_authorizationSpecified = true;
            }

            GroupAuthorization gAuthSetting = new GroupAuthorization();
            SerializeOption so = new SerializeOption();
            ObjectConverter.HeaderInfo info_ua = setHeaderModelInfo();

            // Code IEP_UA_S4 pairs with file type FILE_TYPE_GROUP_AUTH_SETTING below.
            string filePath = createFilePath(FileInfomation.getInstance().SaveFolderPath, "IEP_UA_S4");
            gAuthSetting.setGroupAuthorizationSetting(gAuthSettingEntry);
            so.kcfg_header = KCFG_HEADER_SETTING.KCFG_HEADER_OFF;
            info_ua.file_type = FILE_TYPE.FILE_TYPE_GROUP_AUTH_SETTING;
            info_ua.area_code = AREA_CODE.Invalid_Area;
            info_ua.category_type = CATEGORY_TYPE.Multi_Function_Peripheral_Family;
            CONVERT_RESULT result = gAuthSetting.serialize(filePath, info_ua, so, zipPassword, FileInfomation.getInstance().ModelsWithPassword.Contains(FileInfomation.getInstance().ConvInfo_ModelCode));

            if (result == CONVERT_RESULT.SUCCESS)
            {
                savedFilePathList.Add(filePath);
            }
            else
            { }
            return savedFilePathList;
        }

        /// <summary>
        /// Builds the function login entry from the IEP_UA_S6 base entry. The mode, guest names and
        /// account codes follow keep-the-base rules, while every first-guest job permission and
        /// both second-guest print permissions are forced to a value, as the default-user
        /// permissions are in createDeviceAuthFile. It writes into guest_user_setting,
        /// guest2_user_setting and their job_authorization objects, which have to come from the
        /// base entry.
        /// </summary>
        private ArrayList createFunctionLoginSettingFile(AuthenticationSettingsType_DomainNamesList deviceAuthSchema, ArrayList savedFilePathList)
        {
            EACH_FUNCTION_LOGIN_SETTING_ENTRY functionLoginEntry = new EACH_FUNCTION_LOGIN_SETTING_ENTRY();
            EachFunctionLogin functionLogin = new EachFunctionLogin();
            EACH_FUNCTION_LOGIN_SETTING_ENTRY tempFunctionLoginEntry;
            ObjectConverter.HeaderInfo headerInf = new ObjectConverter.HeaderInfo();
            CONVERT_RESULT resultDeserialize = functionLogin.deserialize(getDummyFile("IEP_UA_S6"), ref headerInf, "", false);

            if (resultDeserialize == CONVERT_RESULT.SUCCESS)
            {
                tempFunctionLoginEntry = functionLogin.getEachFunctionLoginSetting();
                functionLoginEntry = tempFunctionLoginEntry;
            }

            // An absent element keeps the base mode; a present one gives On only for
            // boolValue.True, so False or an unspecified value turns it Off.
            if (deviceAuthSchema.FunctionLogin != null)
            {
                if (deviceAuthSchema.FunctionLogin.value == boolValue.True)
                {
                    functionLoginEntry.modeSpecified = true;
                    functionLoginEntry.mode = ON_OFF_TYPE.On;
                }
                else
                {
                    functionLoginEntry.modeSpecified = true;
                    functionLoginEntry.mode = ON_OFF_TYPE.Off;
                }
            }
            if (deviceAuthSchema.FL_DefaultUserName != null ||
                deviceAuthSchema.FL_DefaultUserNameFurigana != null ||
                deviceAuthSchema.FL_AccountCode != null)
            {
                // As with Name1 and Name2, a present element with a null value is skipped so the
                // base entry's name or furigana survives.
                if (deviceAuthSchema.FL_DefaultUserName != null && deviceAuthSchema.FL_DefaultUserName.value != null)
                {
                    functionLoginEntry.guest_user_setting.user_name = deviceAuthSchema.FL_DefaultUserName.value;
                }
                if (deviceAuthSchema.FL_DefaultUserNameFurigana != null && deviceAuthSchema.FL_DefaultUserNameFurigana.value != null)
                {
                    functionLoginEntry.guest_user_setting.furigana = deviceAuthSchema.FL_DefaultUserNameFurigana.value;
                }
                // The XML uses 100000000 where the entry uses the text OTHER, the reverse of the
                // mapping in setFunctionLoginToSchema; any other code, including null, passes
                // through unchanged.
                if (deviceAuthSchema.FL_AccountCode != null)
                {
                    functionLoginEntry.guest_user_setting.account_code = deviceAuthSchema.FL_AccountCode.value;
                    if (functionLoginEntry.guest_user_setting.account_code == "100000000")
                    {
                        functionLoginEntry.guest_user_setting.account_code = "OTHER";

                    }
                }
            }
            // Runs even when no FL_ element was present, so a base entry account code of 100000000
            // is also rewritten to OTHER before saving.
            if (functionLoginEntry.guest_user_setting.account_code == "100000000")
            {
                functionLoginEntry.guest_user_setting.account_code = "OTHER";

            }
            // From here each first-guest permission is always written: absent means Perimit,
            // present True means Perimit, present with any other value means Prohibit.
            if (deviceAuthSchema.FL_CopyRestriction != null)
            {
                functionLoginEntry.guest_user_setting.job_authorization.copy_black_and_white = ConvertPermitProhibit(deviceAuthSchema.FL_CopyRestriction);
                functionLoginEntry.guest_user_setting.job_authorization.copy_black_and_whiteSpecified = true;
            }
            else
            {
                functionLoginEntry.guest_user_setting.job_authorization.copy_black_and_white = PERMIT_PROHIBIT_TYPE.Perimit;
                functionLoginEntry.guest_user_setting.job_authorization.copy_black_and_whiteSpecified = true;
            }
            if (deviceAuthSchema.FL_CopyRestrictionColor != null)
            {
                functionLoginEntry.guest_user_setting.job_authorization.copy_single_color = ConvertPermitProhibit(deviceAuthSchema.FL_CopyRestrictionColor);
                functionLoginEntry.guest_user_setting.job_authorization.copy_single_colorSpecified = true;
            }
            else
            {
                functionLoginEntry.guest_user_setting.job_authorization.copy_single_color = PERMIT_PROHIBIT_TYPE.Perimit;
                functionLoginEntry.guest_user_setting.job_authorization.copy_single_colorSpecified = true;
            }
            if (deviceAuthSchema.FL_CopyRestrictionFullColor != null)
            {
                functionLoginEntry.guest_user_setting.job_authorization.copy_full_color = ConvertPermitProhibit(deviceAuthSchema.FL_CopyRestrictionFullColor);
                functionLoginEntry.guest_user_setting.job_authorization.copy_full_colorSpecified = true;
            }
            else
            {
                functionLoginEntry.guest_user_setting.job_authorization.copy_full_color = PERMIT_PROHIBIT_TYPE.Perimit;
                functionLoginEntry.guest_user_setting.job_authorization.copy_full_colorSpecified = true;
            }
            if (deviceAuthSchema.FL_PrintRestrictionColor != null)
            {
                functionLoginEntry.guest_user_setting.job_authorization.print_full_color = ConvertPermitProhibit(deviceAuthSchema.FL_PrintRestrictionColor);
                functionLoginEntry.guest_user_setting.job_authorization.print_full_colorSpecified = true;
            }
            else
            {
                functionLoginEntry.guest_user_setting.job_authorization.print_full_color = PERMIT_PROHIBIT_TYPE.Perimit;
                functionLoginEntry.guest_user_setting.job_authorization.print_full_colorSpecified = true;
            }
            if (deviceAuthSchema.FL_PrintRestriction != null)
            {
                functionLoginEntry.guest_user_setting.job_authorization.print_black_and_white = ConvertPermitProhibit(deviceAuthSchema.FL_PrintRestriction);
                functionLoginEntry.guest_user_setting.job_authorization.print_black_and_whiteSpecified = true;
            }
            else
            {
                functionLoginEntry.guest_user_setting.job_authorization.print_black_and_white = PERMIT_PROHIBIT_TYPE.Perimit;
                functionLoginEntry.guest_user_setting.job_authorization.print_black_and_whiteSpecified = true;
            }
            // Guest duplex is a yes/no flag in the XML: True means Only_Use_Duplex, anything else
            // No_Limitation; absent also gives No_Limitation.
            if (deviceAuthSchema.FL_RestrictionDuplex != null)
            {
                if (deviceAuthSchema.FL_RestrictionDuplex.value == boolValue.True)
                    functionLoginEntry.guest_user_setting.job_authorization.copy_print_duplex = DUPLEX_PERMIT_PROHIBIT_TYPE.Only_Use_Duplex;
                else
                    functionLoginEntry.guest_user_setting.job_authorization.copy_print_duplex = DUPLEX_PERMIT_PROHIBIT_TYPE.No_Limitation;

                functionLoginEntry.guest_user_setting.job_authorization.copy_print_duplexSpecified = true;
            }
            else
            {
                functionLoginEntry.guest_user_setting.job_authorization.copy_print_duplex = DUPLEX_PERMIT_PROHIBIT_TYPE.No_Limitation;
                functionLoginEntry.guest_user_setting.job_authorization.copy_print_duplexSpecified = true;
            }
            // Guest EcoPrint follows the duplex rule: True means Only_Use_EcoPrint, anything else
            // or absence means No_Limitation.
            if (deviceAuthSchema.FL_RestrictionEcoPrint != null)
            {
                if (deviceAuthSchema.FL_RestrictionEcoPrint.value == boolValue.True)
                    functionLoginEntry.guest_user_setting.job_authorization.copy_print_ecoprint = ECOPRINT_PERMIT_PROHIBIT_TYPE.Only_Use_EcoPrint;
                else
                    functionLoginEntry.guest_user_setting.job_authorization.copy_print_ecoprint = ECOPRINT_PERMIT_PROHIBIT_TYPE.No_Limitation;

                functionLoginEntry.guest_user_setting.job_authorization.copy_print_ecoprintSpecified = true;
            }
            else
            {
                functionLoginEntry.guest_user_setting.job_authorization.copy_print_ecoprint = ECOPRINT_PERMIT_PROHIBIT_TYPE.No_Limitation;
                functionLoginEntry.guest_user_setting.job_authorization.copy_print_ecoprintSpecified = true;
            }
            // Guest combine uses digits rather than enum names: "1" gives
            // Only_Use_2_In_1_And_4_In_1, "2" gives Only_Use_4_In_1, and "0", other text or null
            // give No_Limitation.
            if (deviceAuthSchema.FL_RestrictionCombine != null)
            {
                switch (deviceAuthSchema.FL_RestrictionCombine.value)
                {
                    case "0":
                        functionLoginEntry.guest_user_setting.job_authorization.copy_print_combine = COMBINE_PERMIT_PROHIBIT_TYPE.No_Limitation;
                        functionLoginEntry.guest_user_setting.job_authorization.copy_print_combineSpecified = true;
                        break;
                    case "1":
                        functionLoginEntry.guest_user_setting.job_authorization.copy_print_combine = COMBINE_PERMIT_PROHIBIT_TYPE.Only_Use_2_In_1_And_4_In_1;
                        functionLoginEntry.guest_user_setting.job_authorization.copy_print_combineSpecified = true;
                        break;
                    case "2":
                        functionLoginEntry.guest_user_setting.job_authorization.copy_print_combine = COMBINE_PERMIT_PROHIBIT_TYPE.Only_Use_4_In_1;
                        functionLoginEntry.guest_user_setting.job_authorization.copy_print_combineSpecified = true;
                        break;
                    default:
                        functionLoginEntry.guest_user_setting.job_authorization.copy_print_combine = COMBINE_PERMIT_PROHIBIT_TYPE.No_Limitation;
                        functionLoginEntry.guest_user_setting.job_authorization.copy_print_combineSpecified = true;
                        break;

                }
            }
            else
            {
                functionLoginEntry.guest_user_setting.job_authorization.copy_print_combine = COMBINE_PERMIT_PROHIBIT_TYPE.No_Limitation;
                functionLoginEntry.guest_user_setting.job_authorization.copy_print_combineSpecified = true;
            }
            // Fax, send and both storing permissions use the same rule as the copy and print ones
            // above: absent or True gives Perimit.
            if (deviceAuthSchema.FL_FaxTxRestriction != null)
            {
                functionLoginEntry.guest_user_setting.job_authorization.fax_send = ConvertPermitProhibit(deviceAuthSchema.FL_FaxTxRestriction);
                functionLoginEntry.guest_user_setting.job_authorization.fax_sendSpecified = true;
            }
            else
            {
                functionLoginEntry.guest_user_setting.job_authorization.fax_send = PERMIT_PROHIBIT_TYPE.Perimit;
                functionLoginEntry.guest_user_setting.job_authorization.fax_sendSpecified = true;
            }
            if (deviceAuthSchema.FL_SendRestriction != null)
            {
                functionLoginEntry.guest_user_setting.job_authorization.send = ConvertPermitProhibit(deviceAuthSchema.FL_SendRestriction);
                functionLoginEntry.guest_user_setting.job_authorization.sendSpecified = true;
            }
            else
            {
                functionLoginEntry.guest_user_setting.job_authorization.send = PERMIT_PROHIBIT_TYPE.Perimit;
                functionLoginEntry.guest_user_setting.job_authorization.sendSpecified = true;
            }
            if (deviceAuthSchema.FL_SendRestrictionInBox != null)
            {
                functionLoginEntry.guest_user_setting.job_authorization.storing_in_box = ConvertPermitProhibit(deviceAuthSchema.FL_SendRestrictionInBox);
                functionLoginEntry.guest_user_setting.job_authorization.storing_in_boxSpecified = true;
            }
            else
            {
                functionLoginEntry.guest_user_setting.job_authorization.storing_in_box = PERMIT_PROHIBIT_TYPE.Perimit;
                functionLoginEntry.guest_user_setting.job_authorization.storing_in_boxSpecified = true;
            }
            if (deviceAuthSchema.FL_SendRestrictionInMemory != null)
            {
                functionLoginEntry.guest_user_setting.job_authorization.storing_in_memory = ConvertPermitProhibit(deviceAuthSchema.FL_SendRestrictionInMemory);
                functionLoginEntry.guest_user_setting.job_authorization.storing_in_memorySpecified = true;
            }
            else
            {
                functionLoginEntry.guest_user_setting.job_authorization.storing_in_memory = PERMIT_PROHIBIT_TYPE.Perimit;
                functionLoginEntry.guest_user_setting.job_authorization.storing_in_memorySpecified = true;
            }

            // GUEST 2
            if (deviceAuthSchema.FL2_DefaultUserName != null ||
                deviceAuthSchema.FL2_DefaultUserNameFurigana != null ||
                deviceAuthSchema.FL2_AccountCode != null)
            {
                // Guest 2 follows the first guest's rules for name, furigana and account code, but
                // only its two print permissions are written; its other job permissions keep the
                // base entry's values.
                if (deviceAuthSchema.FL2_DefaultUserName != null && deviceAuthSchema.FL2_DefaultUserName.value != null)
                {
                    functionLoginEntry.guest2_user_setting.user_name = deviceAuthSchema.FL2_DefaultUserName.value;
                }
                if (deviceAuthSchema.FL2_DefaultUserNameFurigana != null && deviceAuthSchema.FL2_DefaultUserNameFurigana.value != null)
                {
                    functionLoginEntry.guest2_user_setting.furigana = deviceAuthSchema.FL2_DefaultUserNameFurigana.value;
                }
                if (deviceAuthSchema.FL2_AccountCode != null)
                {
                    functionLoginEntry.guest2_user_setting.account_code = deviceAuthSchema.FL2_AccountCode.value;
                    if (functionLoginEntry.guest2_user_setting.account_code == "100000000")
                    {
                        functionLoginEntry.guest2_user_setting.account_code = "OTHER";

                    }
                }
            }
            // As for the first guest, an account code of 100000000 that came from the base entry
            // is also turned into OTHER.
            if (functionLoginEntry.guest2_user_setting.account_code == "100000000")
            {
                functionLoginEntry.guest2_user_setting.account_code = "OTHER";

            }
            // Both second-guest print permissions are always written, with Perimit when the
            // element is absent.
            if (deviceAuthSchema.FL2_PrintRestrictionColor != null)
            {
                functionLoginEntry.guest2_user_setting.job_authorization.print_full_color = ConvertPermitProhibit(deviceAuthSchema.FL2_PrintRestrictionColor);
                functionLoginEntry.guest2_user_setting.job_authorization.print_full_colorSpecified = true;
            }
            else
            {
                functionLoginEntry.guest2_user_setting.job_authorization.print_full_color = PERMIT_PROHIBIT_TYPE.Perimit;
                functionLoginEntry.guest2_user_setting.job_authorization.print_full_colorSpecified = true;
            }
            if (deviceAuthSchema.FL2_PrintRestriction != null)
            {
                functionLoginEntry.guest2_user_setting.job_authorization.print_black_and_white = ConvertPermitProhibit(deviceAuthSchema.FL2_PrintRestriction);
                functionLoginEntry.guest2_user_setting.job_authorization.print_black_and_whiteSpecified = true;
            }
            else
            {
                functionLoginEntry.guest2_user_setting.job_authorization.print_black_and_white = PERMIT_PROHIBIT_TYPE.Perimit;
                functionLoginEntry.guest2_user_setting.job_authorization.print_black_and_whiteSpecified = true;
            }

            // Code IEP_UA_S6 pairs with file type FILE_TYPE_INDIVISUAL_AUTH_SETTING below, and the
            // same header and password flag rules apply as in the other create methods.
            EachFunctionLogin efl = new EachFunctionLogin();
            SerializeOption so = new SerializeOption();
            ObjectConverter.HeaderInfo info_ua = setHeaderModelInfo();

            string filePath = createFilePath(FileInfomation.getInstance().SaveFolderPath, "IEP_UA_S6");
            efl.setEachFunctionLoginSetting(functionLoginEntry);
            so.kcfg_header = KCFG_HEADER_SETTING.KCFG_HEADER_OFF;
            info_ua.file_type = FILE_TYPE.FILE_TYPE_INDIVISUAL_AUTH_SETTING;
            info_ua.area_code = AREA_CODE.Invalid_Area;
            info_ua.category_type = CATEGORY_TYPE.Multi_Function_Peripheral_Family;
            CONVERT_RESULT result = efl.serialize(filePath, info_ua, so, zipPassword, FileInfomation.getInstance().ModelsWithPassword.Contains(FileInfomation.getInstance().ConvInfo_ModelCode));

            if (result == CONVERT_RESULT.SUCCESS)
            {
                savedFilePathList.Add(filePath);
            }
            else
            { }

            return savedFilePathList;
        }


        /// <summary>
        /// Copies the function login entry into the FL_ and FL2_ schema members, the inverse of
        /// createFunctionLoginSettingFile. Each job permission is exported only when its Specified
        /// flag is set, and an unexported one comes back as Perimit on import. Nothing is written
        /// for a null guest block, and the FunctionLogin mode itself sits inside the first guest
        /// check, so it is exported only when guest_user_setting exists.
        /// </summary>
        private AuthenticationSettingsType_DomainNamesList setFunctionLoginToSchema(EACH_FUNCTION_LOGIN_SETTING_ENTRY functionLoginEntry, AuthenticationSettingsType_DomainNamesList deviceAuthSchema)
        {
            if (functionLoginEntry.guest_user_setting != null)
            {
                deviceAuthSchema.FunctionLogin = new boolValueComplex();
                deviceAuthSchema.FunctionLogin.valueSpecified = true;
                // An unspecified mode is exported as False, so after a round trip it becomes Off.
                if (functionLoginEntry.modeSpecified)
                {
                    if (functionLoginEntry.mode == ON_OFF_TYPE.On)
                    {
                        deviceAuthSchema.FunctionLogin.value = boolValue.True;
                    }
                    else
                    {
                        deviceAuthSchema.FunctionLogin.value = boolValue.False;
                    }
                }
                else
                {
                    deviceAuthSchema.FunctionLogin.value = boolValue.False;
                }

                // getStringValue turns a null name into an empty string, so these two members are
                // always present once the first guest block exists.
                deviceAuthSchema.FL_DefaultUserName = getStringValue(functionLoginEntry.guest_user_setting.user_name);
                deviceAuthSchema.FL_DefaultUserNameFurigana = getStringValue(functionLoginEntry.guest_user_setting.furigana);

                if (functionLoginEntry.guest_user_setting.account_code != null)
                {
                    stringValue account = new stringValue();
                    // OTHER is exported as 100000000 and turned back on import: account code OTHER
                    // goes to the XML as 100000000 and returns as OTHER; any other code is copied
                    // unchanged.
                    if (functionLoginEntry.guest_user_setting.account_code == "OTHER")
                    {
                        account.value = "100000000";
                    }
                    else
                    {
                        account.value = functionLoginEntry.guest_user_setting.account_code;
                    }
                    deviceAuthSchema.FL_AccountCode = account;
                }

            }
            // With a null guest block this yields null, so the whole permission section below is
            // skipped instead of dereferencing it.
            kdc_authentication_authorization_setting.JOB_AUTHORIZATION_ENTRY job_authorization = functionLoginEntry.guest_user_setting != null ? functionLoginEntry.guest_user_setting.job_authorization : null;
            if (job_authorization != null)
            {
                if (job_authorization.copy_black_and_whiteSpecified)
                    deviceAuthSchema.FL_CopyRestriction = ConvertPermitProhibit(job_authorization.copy_black_and_white);
                if (job_authorization.copy_single_colorSpecified)
                    deviceAuthSchema.FL_CopyRestrictionColor = ConvertPermitProhibit(job_authorization.copy_single_color);
                if (job_authorization.copy_full_colorSpecified)
                    deviceAuthSchema.FL_CopyRestrictionFullColor = ConvertPermitProhibit(job_authorization.copy_full_color);

                if (job_authorization.fax_sendSpecified)
                    deviceAuthSchema.FL_FaxTxRestriction = ConvertPermitProhibit(job_authorization.fax_send);
                if (job_authorization.print_black_and_whiteSpecified)
                    deviceAuthSchema.FL_PrintRestriction = ConvertPermitProhibit(job_authorization.print_black_and_white);
                if (job_authorization.print_full_colorSpecified)
                    deviceAuthSchema.FL_PrintRestrictionColor = ConvertPermitProhibit(job_authorization.print_full_color);
                if (job_authorization.sendSpecified)
                    deviceAuthSchema.FL_SendRestriction = ConvertPermitProhibit(job_authorization.send);
                if (job_authorization.storing_in_boxSpecified)
                    deviceAuthSchema.FL_SendRestrictionInBox = ConvertPermitProhibit(job_authorization.storing_in_box);
                if (job_authorization.storing_in_memorySpecified)
                    deviceAuthSchema.FL_SendRestrictionInMemory = ConvertPermitProhibit(job_authorization.storing_in_memory);

                // Duplex collapses to a flag: Only_Use_Duplex is True, while No_Limitation and any
                // other value are False.
                if (job_authorization.copy_print_duplexSpecified)
                {
                    deviceAuthSchema.FL_RestrictionDuplex = new boolValueComplex();
                    deviceAuthSchema.FL_RestrictionDuplex.valueSpecified = true;
                    switch (job_authorization.copy_print_duplex)
                    {
                        case DUPLEX_PERMIT_PROHIBIT_TYPE.No_Limitation:
                            deviceAuthSchema.FL_RestrictionDuplex.value = boolValue.False;
                            break;
                        case DUPLEX_PERMIT_PROHIBIT_TYPE.Only_Use_Duplex:
                            deviceAuthSchema.FL_RestrictionDuplex.value = boolValue.True;
                            break;
                        default:
                            deviceAuthSchema.FL_RestrictionDuplex.value = boolValue.False;
                            break;
                    }

                }

                // EcoPrint collapses the same way: Only_Use_EcoPrint is True, everything else
                // False.
                if (job_authorization.copy_print_ecoprintSpecified)
                {
                    deviceAuthSchema.FL_RestrictionEcoPrint = new boolValueComplex();
                    deviceAuthSchema.FL_RestrictionEcoPrint.valueSpecified = true;
                    switch (job_authorization.copy_print_ecoprint)
                    {
                        case ECOPRINT_PERMIT_PROHIBIT_TYPE.No_Limitation:
                            deviceAuthSchema.FL_RestrictionEcoPrint.value = boolValue.False;
                            break;
                        case ECOPRINT_PERMIT_PROHIBIT_TYPE.Only_Use_EcoPrint:
                            deviceAuthSchema.FL_RestrictionEcoPrint.value = boolValue.True;
                            break;
                        default:
                            deviceAuthSchema.FL_RestrictionEcoPrint.value = boolValue.False;
                            break;
                    }
                }

                // No default branch: an enum value outside the three listed leaves the new
                // IntegerProperty's value as constructed. The digits written here (0, 1, 2) are
                // the ones createFunctionLoginSettingFile reads back.
                if (job_authorization.copy_print_combineSpecified)
                {
                    deviceAuthSchema.FL_RestrictionCombine = new IntegerProperty();
                    switch (job_authorization.copy_print_combine)
                    {
                        case COMBINE_PERMIT_PROHIBIT_TYPE.No_Limitation:
                            deviceAuthSchema.FL_RestrictionCombine.value = "0";
                            break;
                        case COMBINE_PERMIT_PROHIBIT_TYPE.Only_Use_2_In_1_And_4_In_1:
                            deviceAuthSchema.FL_RestrictionCombine.value = "1";
                            break;
                        case COMBINE_PERMIT_PROHIBIT_TYPE.Only_Use_4_In_1:
                            deviceAuthSchema.FL_RestrictionCombine.value = "2";
                            break;
                    }
                }
            }

            //GUEST 2
            if (functionLoginEntry.guest2_user_setting != null)
            {
                // Guest 2 is exported with the same null-to-empty name handling and OTHER to
                // 100000000 mapping as the first guest.
                deviceAuthSchema.FL2_DefaultUserName = getStringValue(functionLoginEntry.guest2_user_setting.user_name);
                deviceAuthSchema.FL2_DefaultUserNameFurigana = getStringValue(functionLoginEntry.guest2_user_setting.furigana);

                if (functionLoginEntry.guest2_user_setting.account_code != null)
                {
                    stringValue account = new stringValue();
                    if (functionLoginEntry.guest2_user_setting.account_code == "OTHER")
                    {
                        account.value = "100000000";
                    }
                    else
                    {
                        account.value = functionLoginEntry.guest2_user_setting.account_code;
                    }
                    deviceAuthSchema.FL2_AccountCode = account;
                }

                // Only the two print permissions of guest 2 are exported, matching what the import
                // side writes for that guest.
                kdc_authentication_authorization_setting.JOB_AUTHORIZATION_ENTRY job_authorization2 = functionLoginEntry.guest2_user_setting.job_authorization;
                if (job_authorization2 != null)
                {
                    if (job_authorization2.print_black_and_whiteSpecified)
                        deviceAuthSchema.FL2_PrintRestriction = ConvertPermitProhibit(job_authorization2.print_black_and_white);
                    if (job_authorization2.print_full_colorSpecified)
                        deviceAuthSchema.FL2_PrintRestrictionColor = ConvertPermitProhibit(job_authorization2.print_full_color);
                }
            }

            return deviceAuthSchema;
        }

        /// <summary>
        /// Exports the group authorization switch only when the entry marks it Specified; otherwise
        /// LocalJobPermission stays null and the import side writes Off.
        /// </summary>
        private AuthenticationSettingsType_DomainNamesList setGAuthSettingToSchema(GROUP_AUTHORIZATION_SETTING_ENTRY gAuthSettingEntry, AuthenticationSettingsType_DomainNamesList deviceAuthSchema)
        {
            if (gAuthSettingEntry.group_authorizationSpecified)
            {
                deviceAuthSchema.LocalJobPermission = ConvertOnOff(gAuthSettingEntry.group_authorization);
            }
            return deviceAuthSchema;
        }

        /// <summary>
        /// Exports the network user property entry. Each LDAP member and each attribute name is
        /// copied only when it is non-null or marked Specified, and numbers become decimal text, so
        /// port_number 10 is written as "10" and parsed back by createNetworkUserPropSettingFile.
        /// </summary>
        private AuthenticationSettingsType_DomainNamesList setNetworkUserPropToSchema(NETWORK_USER_PROPERTY_SETTING_ENTRY networkUserPropEntry, AuthenticationSettingsType_DomainNamesList deviceAuthSchema)
        {
            if (networkUserPropEntry.obtain_network_user_propertySpecified)
            {
                deviceAuthSchema.ObtainNetworkUserProperty = ConvertObtainNetworkUserProperty(networkUserPropEntry.obtain_network_user_property);
            }
            if (networkUserPropEntry.ldap_setting != null)
            {
                // The null checks mean getStringValue's empty-string fallback never applies to
                // these members; a missing server name stays absent rather than becoming empty.
                if (networkUserPropEntry.ldap_setting.server_name != null)
                {
                    deviceAuthSchema.LDAPServerName = getStringValue(networkUserPropEntry.ldap_setting.server_name);
                }
                if (networkUserPropEntry.ldap_setting.port_numberSpecified)
                {
                    nonNegativeIntegerValue npvalue = new nonNegativeIntegerValue();
                    npvalue.value = networkUserPropEntry.ldap_setting.port_number.ToString();
                    deviceAuthSchema.LDAPPortNumber = npvalue;
                }
                if (networkUserPropEntry.ldap_setting.search_timeoutSpecified)
                {
                    nonNegativeIntegerValue npvalue = new nonNegativeIntegerValue();
                    npvalue.value = networkUserPropEntry.ldap_setting.search_timeout.ToString();
                    deviceAuthSchema.SearchTimeout = npvalue;
                }
                if (networkUserPropEntry.ldap_setting.encryptionSpecified)
                {
                    deviceAuthSchema.LDAPEncryption = ConvertLDAPEncryption(networkUserPropEntry.ldap_setting.encryption);
                }
                if (networkUserPropEntry.ldap_setting.authentication_modeSpecified)
                {
                    deviceAuthSchema.LDAPAuthenticationType = ConvertLDAPAuthentication(networkUserPropEntry.ldap_setting.authentication_mode);
                }
            }
            // The three attribute names are exported only when set, so on import a missing one
            // keeps the base entry's value.
            if (networkUserPropEntry.acquisition_of_user_information != null)
            {
                if (networkUserPropEntry.acquisition_of_user_information.name1 != null)
                {
                    deviceAuthSchema.Name1 = getStringValue(networkUserPropEntry.acquisition_of_user_information.name1);
                }
                if (networkUserPropEntry.acquisition_of_user_information.name2 != null)
                {
                    deviceAuthSchema.Name2 = getStringValue(networkUserPropEntry.acquisition_of_user_information.name2);
                }
                if (networkUserPropEntry.acquisition_of_user_information.email != null)
                {
                    deviceAuthSchema.EmailAddress = getStringValue(networkUserPropEntry.acquisition_of_user_information.email);
                }
            }
            return deviceAuthSchema;
        }

        /// <summary>
        /// Exports the simple login mode only when the entry is non-null and its mode is Specified;
        /// otherwise the import side writes Off.
        /// </summary>
        private AuthenticationSettingsType_DomainNamesList setSimpleLoginSettingToSchema(SIMPLE_LOGIN_SETTING_ENTRY sinmpleLoginSettingEntry, AuthenticationSettingsType_DomainNamesList deviceAuthSchema)
        {
            if (sinmpleLoginSettingEntry != null)
            {
                if (sinmpleLoginSettingEntry.simple_login_modeSpecified)
                {
                    deviceAuthSchema.SimpleLogin = ConvertOnOff(sinmpleLoginSettingEntry.simple_login_mode);
                }
            }
            return deviceAuthSchema;
        }

        /// <summary>
        /// Exports the user authentication entry, the inverse of createDeviceAuthFile. Each member
        /// is copied only when its Specified flag is set or its reference is non-null, so fields
        /// the device file lacks stay null in the schema; on re-import those are either kept from
        /// the base entry or forced to the defaults in createDeviceAuthFile.
        /// </summary>
        private AuthenticationSettingsType_DomainNamesList setDeviceAuthToSchema(kdc_authentication_authorization_setting.USER_AUTHENTICATION_SETTING_ENTRY userAuthSettingsEntry, AuthenticationSettingsType_DomainNamesList deviceAuthSchema)
        {
            if (userAuthSettingsEntry.authentication_modeSpecified)
            {
                deviceAuthSchema.AuthenticationType = ConvertAuthenticationMode(userAuthSettingsEntry.authentication_mode);
            }

            // The network setting may be null here; every use of it below sits behind a null
            // check.
            NETWORK_AUTHENTICATION_SETTING_ENTRY networkSetting = userAuthSettingsEntry.network_authentication_setting;
            if (networkSetting != null)
            {
                if (networkSetting.server_typeSpecified)
                {
                    deviceAuthSchema.ServerType = ConvertAuthenticationType(networkSetting.server_type);
                }

                if (networkSetting.host_name != null)
                {
                    deviceAuthSchema.ServerName = getStringValue(networkSetting.host_name);
                }
                if (networkSetting.port_numberSpecified)
                {
                    nonNegativeIntegerValue npvalue = new nonNegativeIntegerValue();
                    npvalue.value = networkSetting.port_number.ToString();
                    deviceAuthSchema.PortNumber = npvalue;
                }
                if (networkSetting.domain_name_list != null)
                {
                    // The export array always has ten slots; entries are filled from index 0 in
                    // list order and the remaining slots stay null.
                    domainNameEntryValue[] domainNameEntry = new domainNameEntryValue[10];
                    int domainIndex = 0;
                    foreach (DOMAIN_NAME_LIST_ENTRY domainEntry in networkSetting.domain_name_list)
                    {
                        domainNameEntryValue deValue = new domainNameEntryValue();
                        deValue.defaultSpecified = true;
                        deValue.value = domainEntry.domain_name;
                        // index is the 0-based position as text, while default_domain_id on the
                        // device side is 1-based: with default_domain_id 2, the entry whose index
                        // is "1" is marked default.
                        deValue.index = domainIndex.ToString();
                        deValue.authServer1 = domainEntry.primary_authentication_server;
                        deValue.authServer2 = domainEntry.secondary_authentication_server;
                        deValue.@default = boolValue.False;
                        // If the id is unspecified or 0, every entry keeps default False, and on
                        // import no entry then sets a default id.
                        if (networkSetting.default_domain_idSpecified)
                        {
                            if (networkSetting.default_domain_id != 0)
                            {
                                if ((domainIndex + 1) == networkSetting.default_domain_id)
                                {
                                    deValue.@default = boolValue.True;
                                }
                                else
                                {
                                    deValue.@default = boolValue.False;
                                }
                            }
                        }

                        domainNameEntry[domainIndex] = deValue;
                        domainIndex += 1;
                    }

                    deviceAuthSchema.DomainNameEntry = domainNameEntry;
                }

                // The single domain name is exported separately from the domain list and is
                // restored to domain_name on import.
                if (networkSetting.domain_name != null)
                {
                    stringValue sValue = new stringValue();
                    sValue.value = networkSetting.domain_name;
                    deviceAuthSchema.DomainName = sValue;
                }
            }

            if (networkSetting != null && networkSetting.authentication_server_modeSpecified)
            {
                deviceAuthSchema.AuthenticationServerMode = ConvertOnOff(networkSetting.authentication_server_mode);
            }

            if (userAuthSettingsEntry.permit_no_login_id_printSpecified)
            {
                // Inverted mapping for this field only: Prohibit exports as the text True, Perimit
                // and any other value as False.
                deviceAuthSchema.PermitUnknownJob = ConvertPermitProhibit_StringValue(userAuthSettingsEntry.permit_no_login_id_print);
            }

            if (userAuthSettingsEntry.permit_no_login_id_printSpecified)
            {
                deviceAuthSchema.PermitUnknownJob = ConvertPermitProhibit_StringValue(userAuthSettingsEntry.permit_no_login_id_print);
            }
            if (userAuthSettingsEntry.keybord_loginSpecified)
            {
                deviceAuthSchema.KeyboardLogin = ConvertPermitProhibit(userAuthSettingsEntry.keybord_login);
            }
            if (userAuthSettingsEntry.pin_loginSpecified)
            {
                deviceAuthSchema.PinLogin = ConvertPermitProhibit(userAuthSettingsEntry.pin_login);
            }
            if (userAuthSettingsEntry.ic_card_login_methodSpecified)
            {
                deviceAuthSchema.PasswordLogin = ConvertLogicMethodType(userAuthSettingsEntry.ic_card_login_method);
            }

            // These four values come from the user information block inside the network setting
            // and are exported only when present and Specified.
            if (userAuthSettingsEntry.network_authentication_setting != null && userAuthSettingsEntry.network_authentication_setting.user_information_setting != null)
            {
                if (userAuthSettingsEntry.network_authentication_setting.user_information_setting.user_registration_to_deviceSpecified)
                {
                    deviceAuthSchema.RegisterLoginNetworkUser = ConvertOnOff(userAuthSettingsEntry.network_authentication_setting.user_information_setting.user_registration_to_device);
                }
                if (userAuthSettingsEntry.network_authentication_setting.user_information_setting.overwritingSpecified)
                {
                    deviceAuthSchema.DeleteOldNetworkUser = ConvertOnOff(userAuthSettingsEntry.network_authentication_setting.user_information_setting.overwriting);
                }
                if (userAuthSettingsEntry.network_authentication_setting.user_information_setting.expiration_settingSpecified)
                {
                    deviceAuthSchema.AllowExpirationSetting = ConvertOnOff(userAuthSettingsEntry.network_authentication_setting.user_information_setting.expiration_setting);
                }
                if (userAuthSettingsEntry.network_authentication_setting.user_information_setting.expiration_timeSpecified)
                {
                    nonNegativeIntegerValue npvalue = new nonNegativeIntegerValue();
                    // Expiration time is written as decimal text and parsed with Int32.Parse on
                    // import, where non-numeric text throws.
                    npvalue.value = userAuthSettingsEntry.network_authentication_setting.user_information_setting.expiration_time.ToString();
                    deviceAuthSchema.NetworkUserValidityPeriod = npvalue;
                }
            }

            // Each default-user job permission is exported only when its Specified flag is set; on
            // import a missing one becomes Perimit or No_Limitation rather than keeping a base
            // value.
            if (userAuthSettingsEntry.default_user_authority_setting != null)
            {
                DEFAULT_USER_AUTHORITY_SETTING_ENTRY defaultAuthEntry = userAuthSettingsEntry.default_user_authority_setting;
                JOB_AUTHORIZATION_ENTRY JobAuth = defaultAuthEntry.job_authorization_information;

                if (JobAuth.print_black_and_whiteSpecified)
                {
                    deviceAuthSchema.PermitPrintBlankAndWhite = ConvertPermitProhibit(JobAuth.print_black_and_white);
                }
                if (JobAuth.print_full_colorSpecified)
                {
                    deviceAuthSchema.PermitPrintFullColor = ConvertPermitProhibit(JobAuth.print_full_color);
                }
                if (JobAuth.copy_black_and_whiteSpecified)
                {
                    deviceAuthSchema.PermitCopyBlankAndWhite = ConvertPermitProhibit(JobAuth.copy_black_and_white);
                }
                if (JobAuth.copy_full_colorSpecified)
                {
                    deviceAuthSchema.PermitCopyFullColor = ConvertPermitProhibit(JobAuth.copy_full_color);
                }
                if (JobAuth.copy_single_colorSpecified)
                {
                    deviceAuthSchema.PermitCopySingleColor = ConvertPermitProhibit(JobAuth.copy_single_color);
                }
                if (JobAuth.sendSpecified)
                {
                    deviceAuthSchema.PermitSend = ConvertPermitProhibit(JobAuth.send);
                }
                if (JobAuth.fax_sendSpecified)
                {
                    deviceAuthSchema.PermitFaxSend = ConvertPermitProhibit(JobAuth.fax_send);
                }
                if (JobAuth.storing_in_boxSpecified)
                {
                    deviceAuthSchema.PermitStoringInBox = ConvertPermitProhibit(JobAuth.storing_in_box);
                }
                if (JobAuth.storing_in_memorySpecified)
                {
                    deviceAuthSchema.PermitStoringInMemory = ConvertPermitProhibit(JobAuth.storing_in_memory);
                }

                if (JobAuth.copy_print_duplexSpecified)
                {
                    deviceAuthSchema.PermitCopyPrintDuplex = ConvertCopyPrintDuplex(JobAuth.copy_print_duplex);
                }

                if (JobAuth.copy_print_ecoprintSpecified)
                {
                    deviceAuthSchema.PermitCopyPrintEcoPrint = ConvertCopyPrintEcoprint(JobAuth.copy_print_ecoprint);
                }

                if (JobAuth.copy_print_combineSpecified)
                {
                    // Combine is exported as the enum's name, unlike the guest field, which uses
                    // digits; an enum value outside the three cases leaves value as constructed.
                    deviceAuthSchema.PermitCopyPrintCombine = new IntegerProperty();
                    switch (JobAuth.copy_print_combine)
                    {
                        case COMBINE_PERMIT_PROHIBIT_TYPE.No_Limitation:
                            deviceAuthSchema.PermitCopyPrintCombine.value = "No_Limitation";
                            break;
                        case COMBINE_PERMIT_PROHIBIT_TYPE.Only_Use_2_In_1_And_4_In_1:
                            deviceAuthSchema.PermitCopyPrintCombine.value = "Only_Use_2_In_1_And_4_In_1";
                            break;
                        case COMBINE_PERMIT_PROHIBIT_TYPE.Only_Use_4_In_1:
                            deviceAuthSchema.PermitCopyPrintCombine.value = "Only_Use_4_In_1";
                            break;
                    }
                }
            }

            // Batch output values map back one to one in createDeviceAuthFile, where absent ones
            // keep the base entry's values.
            if (userAuthSettingsEntry.my_job_batch_output_setting != null)
            {
                MY_JOB_BATCH_OUTPUT_SETTING_ENTRY myJobBatchOutputSetting = userAuthSettingsEntry.my_job_batch_output_setting;

                if (myJobBatchOutputSetting.modeSpecified)
                {
                    deviceAuthSchema.MyJobBatchOutput = ConvertOnOff(myJobBatchOutputSetting.mode);
                }

                if (myJobBatchOutputSetting.auth_status_after_printingSpecified)
                {
                    deviceAuthSchema.AuthStatusAfterPrint = ConvertAuthStatusAfterPrintType(myJobBatchOutputSetting.auth_status_after_printing);
                }

                if (myJobBatchOutputSetting.omit_pin_and_copiesSpecified)
                {
                    deviceAuthSchema.PinAndNumberOfPrints = ConvertOnOff(myJobBatchOutputSetting.omit_pin_and_copies);
                }
            }

            // LocalAuthorization carries job_authorization_mode and is restored only when its
            // value is specified on import.
            if (userAuthSettingsEntry.job_authorization_modeSpecified)
            {
                deviceAuthSchema.LocalAuthorization = ConvertOnOff(userAuthSettingsEntry.job_authorization_mode);
            }

            return deviceAuthSchema;
        }

        /// <summary>
        /// Export side of the obtain-property switch: On becomes the text True, while Off and any
        /// other value become False.
        /// </summary>
        stringValue ConvertObtainNetworkUserProperty(kdc_authentication_authorization_setting.ON_OFF_TYPE type)
        {
            stringValue sValue = new stringValue();
            switch (type)
            {
                case ON_OFF_TYPE.On:
                    sValue.value = "True";
                    return sValue;
                case ON_OFF_TYPE.Off:
                    sValue.value = "False";
                    return sValue;
                default:
                    sValue.value = "False";
                    return sValue;
            }
        }

        /// <summary>
        /// Import side: only the exact, case-sensitive text True gives On; lower-case true, other
        /// text or a null value give Off.
        /// </summary>
        kdc_authentication_authorization_setting.ON_OFF_TYPE ConvertObtainNetworkUserProperty(stringValue type)
        {
            switch (type.value)
            {
                case "True":
                    return ON_OFF_TYPE.On;
                case "False":
                    return ON_OFF_TYPE.Off;
                default:
                    return ON_OFF_TYPE.Off;
            }
        }

        /// <summary>
        /// Writes the mode as its name; any value outside Off, Local and Network is exported as
        /// Local, the same fallback the import overload uses.
        /// </summary>
        stringValue ConvertAuthenticationMode(kdc_authentication_authorization_setting.AUTHENTICATION_MODE_TYPE mode)
        {
            stringValue sValue = new stringValue();
            switch (mode)
            {
                case AUTHENTICATION_MODE_TYPE.Off:
                    sValue.value = "Off";
                    return sValue;
                case AUTHENTICATION_MODE_TYPE.Local:
                    sValue.value = "Local";
                    return sValue;
                case AUTHENTICATION_MODE_TYPE.Network:
                    sValue.value = "Network";
                    return sValue;
                default:
                    sValue.value = "Local";
                    return sValue;
            }
        }

        /// <summary>
        /// Case-sensitive match on the names written by the export overload; anything else,
        /// including null, becomes Local.
        /// </summary>
        kdc_authentication_authorization_setting.AUTHENTICATION_MODE_TYPE ConvertAuthenticationMode(stringValue mode)
        {
            switch (mode.value)
            {
                case "Off":
                    return AUTHENTICATION_MODE_TYPE.Off;
                case "Local":
                    return AUTHENTICATION_MODE_TYPE.Local;
                case "Network":
                    return AUTHENTICATION_MODE_TYPE.Network;
                default:
                    return AUTHENTICATION_MODE_TYPE.Local;
            }
        }

        /// <summary>
        /// Server types are exported by name; unknown values fall back to Net_Kerberos, as in the
        /// import overload below.
        /// </summary>
        stringValue ConvertAuthenticationType(NETWORK_AUTHENTICATION_SERVER_TYPE type)
        {
            stringValue sValue = new stringValue();
            switch (type)
            {
                case NETWORK_AUTHENTICATION_SERVER_TYPE.Net_NTLM:
                    sValue.value = "Net_NTLM";
                    return sValue;
                case NETWORK_AUTHENTICATION_SERVER_TYPE.Net_Kerberos:
                    sValue.value = "Net_Kerberos";
                    return sValue;
                case NETWORK_AUTHENTICATION_SERVER_TYPE.Account_Agency:
                    sValue.value = "Account_Agency";
                    return sValue;
                default:
                    sValue.value = "Net_Kerberos";
                    return sValue;
            }
        }

        /// <summary>
        /// Case-sensitive; text that is not one of the three names, or null, becomes Net_Kerberos.
        /// </summary>
        NETWORK_AUTHENTICATION_SERVER_TYPE ConvertAuthenticationType(stringValue type)
        {
            switch (type.value)
            {
                case "Net_NTLM":
                    return NETWORK_AUTHENTICATION_SERVER_TYPE.Net_NTLM;
                case "Net_Kerberos":
                    return NETWORK_AUTHENTICATION_SERVER_TYPE.Net_Kerberos;
                case "Account_Agency":
                    return NETWORK_AUTHENTICATION_SERVER_TYPE.Account_Agency;
                default:
                    return NETWORK_AUTHENTICATION_SERVER_TYPE.Net_Kerberos;
            }
        }

        /// <summary>
        /// Used only for PermitUnknownJob. The sense is opposite to ConvertPermitProhibit: here
        /// Prohibit is the text True and Perimit is False.
        /// </summary>
        stringValue ConvertPermitProhibit_StringValue(kdc_authentication_authorization_setting.PERMIT_PROHIBIT_TYPE val)
        {
            stringValue permitVal = new stringValue();
            if (val == PERMIT_PROHIBIT_TYPE.Perimit)
            {
                permitVal.value = "False";
                return permitVal;
            }
            else if (val == PERMIT_PROHIBIT_TYPE.Prohibit)
            {
                permitVal.value = "True";
                return permitVal;
            }
            else
            {
                permitVal.value = "False";
                return permitVal;
            }
        }

        /// <summary>
        /// Only the exact text True gives Prohibit; False, other text and null all give Perimit.
        /// </summary>
        kdc_authentication_authorization_setting.PERMIT_PROHIBIT_TYPE ConvertPermitProhibit_StringValue(stringValue val)
        {
            if (val.value == "True")
            {
                return PERMIT_PROHIBIT_TYPE.Prohibit;
            }
            else
            {
                return PERMIT_PROHIBIT_TYPE.Perimit;
            }
        }

        /// <summary>
        /// Permission as a flag: Perimit is True, Prohibit is False, and any other value falls back
        /// to True. valueSpecified is always set, so the value is written out by the XML
        /// serializer.
        /// </summary>
        boolValueComplex ConvertPermitProhibit(kdc_authentication_authorization_setting.PERMIT_PROHIBIT_TYPE val)
        {
            boolValueComplex permitVal = new boolValueComplex();
            permitVal.valueSpecified = true;
            if (val == PERMIT_PROHIBIT_TYPE.Perimit)
            {
                permitVal.value = boolValue.True;
                return permitVal;
            }
            else if (val == PERMIT_PROHIBIT_TYPE.Prohibit)
            {
                permitVal.value = boolValue.False;
                return permitVal;
            }
            else
            {
                permitVal.value = boolValue.True;
                return permitVal;
            }
        }

        /// <summary>
        /// Reads value without checking valueSpecified: True gives Perimit, everything else
        /// Prohibit; callers that care check valueSpecified first, as the keyboard and PIN login
        /// code does.
        /// </summary>
        kdc_authentication_authorization_setting.PERMIT_PROHIBIT_TYPE ConvertPermitProhibit(boolValueComplex val)
        {
            if (val.value == boolValue.True)
            {
                return PERMIT_PROHIBIT_TYPE.Perimit;
            }
            else
            {
                return PERMIT_PROHIBIT_TYPE.Prohibit;
            }
        }

        /// <summary>
        /// On is True; Off and any other value are False, with valueSpecified always set.
        /// </summary>
        boolValueComplex ConvertOnOff(ON_OFF_TYPE val)
        {
            boolValueComplex permitVal = new boolValueComplex();
            permitVal.valueSpecified = true;
            if (val == ON_OFF_TYPE.On)
            {
                permitVal.value = boolValue.True;
                return permitVal;
            }
            else if (val == ON_OFF_TYPE.Off)
            {
                permitVal.value = boolValue.False;
                return permitVal;
            }
            else
            {
                permitVal.value = boolValue.False;
                return permitVal;
            }
        }

        /// <summary>
        /// Like ConvertPermitProhibit, ignores valueSpecified; callers that need to tell an
        /// unspecified value apart check it before calling.
        /// </summary>
        ON_OFF_TYPE ConvertOnOff(boolValueComplex val)
        {
            if (val.value == boolValue.True)
            {
                return ON_OFF_TYPE.On;
            }
            else
            {
                return ON_OFF_TYPE.Off;
            }
        }

        /// <summary>
        /// Off is written as uppercase OFF; the import overload matches that exact spelling.
        /// </summary>
        stringValue ConvertLDAPEncryption(LDAP_ENCRYPTION_TYPE encryption)
        {
            stringValue sValue = new stringValue();
            switch (encryption)
            {
                case kdc_authentication_authorization_setting.LDAP_ENCRYPTION_TYPE.Off:
                    sValue.value = "OFF";
                    return sValue;
                case kdc_authentication_authorization_setting.LDAP_ENCRYPTION_TYPE.LDAPoverSSL:
                    sValue.value = "LDAPoverSSL";
                    return sValue;
                case kdc_authentication_authorization_setting.LDAP_ENCRYPTION_TYPE.LDAPv3TLS:
                    sValue.value = "LDAPv3TLS";
                    return sValue;
                default:
                    sValue.value = "OFF";
                    return sValue;
            }
        }

        /// <summary>
        /// Unknown or null text becomes Off, so an export followed by an import keeps each of the
        /// three modes.
        /// </summary>
        LDAP_ENCRYPTION_TYPE ConvertLDAPEncryption(stringValue encryption)
        {
            switch (encryption.value)
            {
                case "OFF":
                    return LDAP_ENCRYPTION_TYPE.Off;
                case "LDAPoverSSL":
                    return LDAP_ENCRYPTION_TYPE.LDAPoverSSL;
                case "LDAPv3TLS":
                    return LDAP_ENCRYPTION_TYPE.LDAPv3TLS;
                default:
                    return LDAP_ENCRYPTION_TYPE.Off;
            }
        }

        /// <summary>
        /// valueSpecified is always set; modes other than Simple, SASL and SASLWithSign fall back
        /// to Simple.
        /// </summary>
        ldapAuthenticationTypeValueComplex ConvertLDAPAuthentication(LDAP_AUTHENTICATION_MODE_TYPE authentication)
        {
            ldapAuthenticationTypeValueComplex sValue = new ldapAuthenticationTypeValueComplex();
            sValue.valueSpecified = true;
            switch (authentication)
            {
                case kdc_authentication_authorization_setting.LDAP_AUTHENTICATION_MODE_TYPE.Simple:
                    sValue.value = ldapAuthenticationTypeValue.Simple;
                    return sValue;
                case kdc_authentication_authorization_setting.LDAP_AUTHENTICATION_MODE_TYPE.SASL:
                    sValue.value = ldapAuthenticationTypeValue.SASL;
                    return sValue;
                case kdc_authentication_authorization_setting.LDAP_AUTHENTICATION_MODE_TYPE.SASLWithSign:
                    sValue.value = ldapAuthenticationTypeValue.SASLWithSign;
                    return sValue;
                default:
                    sValue.value = ldapAuthenticationTypeValue.Simple;
                    return sValue;
            }
        }

        kdc_authentication_authorization_setting.LDAP_AUTHENTICATION_MODE_TYPE ConvertLDAPAuthentication(ldapAuthenticationTypeValueComplex authentication)
        {
            switch (authentication.value)
            {
                case ldapAuthenticationTypeValue.Simple:
                    return LDAP_AUTHENTICATION_MODE_TYPE.Simple;
                case ldapAuthenticationTypeValue.SASL:
                    return LDAP_AUTHENTICATION_MODE_TYPE.SASL;
                case ldapAuthenticationTypeValue.SASLWithSign:
                    return LDAP_AUTHENTICATION_MODE_TYPE.SASLWithSign;
                default:
                    return LDAP_AUTHENTICATION_MODE_TYPE.Simple;
            }
        }

        /// <summary>
        /// Exports ic_card_login_method under the schema's PasswordLogin member; values other than
        /// the three listed become OFF.
        /// </summary>
        stringValue ConvertLogicMethodType(IC_CARD_LOGIN_METHOD_TYPE type)
        {
            stringValue sValue = new stringValue();
            switch (type)
            {
                case IC_CARD_LOGIN_METHOD_TYPE.OFF:
                    sValue.value = "OFF";
                    return sValue;
                case IC_CARD_LOGIN_METHOD_TYPE.USE_PASSWORD:
                    sValue.value = "USE_PASSWORD";
                    return sValue;
                case IC_CARD_LOGIN_METHOD_TYPE.USE_PIN:
                    sValue.value = "USE_PIN";
                    return sValue;
                default:
                    sValue.value = "OFF";
                    return sValue;
            }
        }

        /// <summary>
        /// Case-sensitive; anything but OFF, USE_PASSWORD or USE_PIN, including null, becomes OFF.
        /// </summary>
        IC_CARD_LOGIN_METHOD_TYPE ConvertLogicMethodType(stringValue type)
        {
            switch (type.value)
            {
                case "OFF":
                    return IC_CARD_LOGIN_METHOD_TYPE.OFF;
                case "USE_PASSWORD":
                    return IC_CARD_LOGIN_METHOD_TYPE.USE_PASSWORD;
                case "USE_PIN":
                    return IC_CARD_LOGIN_METHOD_TYPE.USE_PIN;
                default:
                    return IC_CARD_LOGIN_METHOD_TYPE.OFF;
            }
        }

        /// <summary>
        /// Values outside KEEP_LOGIN and LOGOUT leave the switch without returning and fall through
        /// to LOGOUT below.
        /// </summary>
        stringValue ConvertAuthStatusAfterPrintType(AUTH_STATUS_AFTER_PRINTING_TYPE type)
        {
            stringValue sValue = new stringValue();
            switch (type)
            {
                case AUTH_STATUS_AFTER_PRINTING_TYPE.KEEP_LOGIN:
                    sValue.value = "KEEP_LOGIN";
                    return sValue;
                case AUTH_STATUS_AFTER_PRINTING_TYPE.LOGOUT:
                    sValue.value = "LOGOUT";
                    return sValue;
            }

            sValue.value = "LOGOUT";
            return sValue;
        }

        /// <summary>
        /// Unmatched or null text is read as LOGOUT, the same fallback the export overload uses.
        /// </summary>
        AUTH_STATUS_AFTER_PRINTING_TYPE ConvertAuthStatusAfterPrintType(stringValue type)
        {
            switch (type.value)
            {
                case "LOGOUT":
                    return AUTH_STATUS_AFTER_PRINTING_TYPE.LOGOUT;
                case "KEEP_LOGIN":
                    return AUTH_STATUS_AFTER_PRINTING_TYPE.KEEP_LOGIN;
                default:
                    return AUTH_STATUS_AFTER_PRINTING_TYPE.LOGOUT;
            }
        }

        /// <summary>
        /// Wraps a string for the schema and turns null into an empty string, so the element always
        /// has a value: a null furigana exports as "" and imports back as "" rather than null.
        /// </summary>
        stringValue getStringValue(String souceString)
        {
            stringValue sValue = new stringValue();
            if (souceString != null)
            {
                sValue.value = souceString;
            }
            else
            {
                sValue.value = "";
            }

            return sValue;
        }

        /// <summary>
        /// Writes the duplex enum as its name; other values fall through to No_Limitation.
        /// </summary>
        stringValue ConvertCopyPrintDuplex(kdc_authentication_authorization_setting.DUPLEX_PERMIT_PROHIBIT_TYPE cpDuplex)
        {
            stringValue sValue = new stringValue();
            switch (cpDuplex)
            {
                case kdc_authentication_authorization_setting.DUPLEX_PERMIT_PROHIBIT_TYPE.No_Limitation:
                    sValue.value = "No_Limitation";
                    return sValue;
                case kdc_authentication_authorization_setting.DUPLEX_PERMIT_PROHIBIT_TYPE.Only_Use_Duplex:
                    sValue.value = "Only_Use_Duplex";
                    return sValue;
            }

            sValue.value = "No_Limitation";
            return sValue;
        }

        /// <summary>
        /// Case-sensitive; anything but the two names, including null, gives No_Limitation.
        /// </summary>
        DUPLEX_PERMIT_PROHIBIT_TYPE ConvertCopyPrintDuplex(stringValue cpDuplex)
        {
            switch (cpDuplex.value)
            {
                case "No_Limitation":
                    return DUPLEX_PERMIT_PROHIBIT_TYPE.No_Limitation;
                case "Only_Use_Duplex":
                    return DUPLEX_PERMIT_PROHIBIT_TYPE.Only_Use_Duplex;
                default:
                    return DUPLEX_PERMIT_PROHIBIT_TYPE.No_Limitation;
            }
        }

        /// <summary>
        /// Writes the EcoPrint enum as its name; other values fall through to No_Limitation.
        /// </summary>
        stringValue ConvertCopyPrintEcoprint(kdc_authentication_authorization_setting.ECOPRINT_PERMIT_PROHIBIT_TYPE cpEcoprint)
        {
            stringValue sValue = new stringValue();
            switch (cpEcoprint)
            {
                case kdc_authentication_authorization_setting.ECOPRINT_PERMIT_PROHIBIT_TYPE.No_Limitation:
                    sValue.value = "No_Limitation";
                    return sValue;
                case kdc_authentication_authorization_setting.ECOPRINT_PERMIT_PROHIBIT_TYPE.Only_Use_EcoPrint:
                    sValue.value = "Only_Use_EcoPrint";
                    return sValue;
            }

            sValue.value = "No_Limitation";
            return sValue;
        }

        /// <summary>
        /// Case-sensitive; anything but the two names, including null, gives No_Limitation.
        /// </summary>
        ECOPRINT_PERMIT_PROHIBIT_TYPE ConvertCopyPrintEcoprint(stringValue cpEcoprint)
        {
            switch (cpEcoprint.value)
            {
                case "No_Limitation":
                    return ECOPRINT_PERMIT_PROHIBIT_TYPE.No_Limitation;
                case "Only_Use_EcoPrint":
                    return ECOPRINT_PERMIT_PROHIBIT_TYPE.Only_Use_EcoPrint;
                default:
                    return ECOPRINT_PERMIT_PROHIBIT_TYPE.No_Limitation;
            }
        }
    }
}
