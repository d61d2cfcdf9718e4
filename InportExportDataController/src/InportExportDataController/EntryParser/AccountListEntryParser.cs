/*
 * Converts account lists in both directions between a device entry file, read and written through
 * AccountInformation, and XML in the DeviceAccountsList_v5_2 schema. entryToXML reads a
 * password-protected entry file and maps each account through AccountListToSchema and
 * AccountInformationConfig into schema objects. It writes the XML to the temp folder and publishes
 * that path on the FileInfomation singleton. xmlToEntry reads the XML, and createAccountFile
 * builds each entry on a template, parses "mode(count)" restriction strings back into counter
 * limits, and serializes one "IEP_AC_S2" file. Accounts coded "OTHER" or "Other" are dropped in
 * both directions.
 */
namespace InportExportDataController.EntryParser
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using telbelia_account_management;
    using gartedor_xml_schemata.xxkoxxkocxx001;
    using ObjectConverter;
    using ObjectConverter.JobAccount;
    using PRIVANO.InportExportDataController;

    /// <summary>
    /// The class stores the output password in the inherited zipPassword. It takes the template
    /// file, output path and header defaults from getDummyFile, createFilePath and
    /// setHeaderModelInfo of its EntryParser base.
    /// </summary>
    class AccountListEntryParser : EntryParser
    {
        /// <summary>
        /// Entry File Path
        /// </summary>
        private string OpenFilePath_U917;
        public AccountListEntryParser() { }
        /// <summary>
        /// This function is used to convert from Entry to XML
        /// </summary>
        /// <param name="U917FilePath"></param>
        /// <param name="password"></param>
        /// <param name="headerInfo"></param>
        public void entryToXML(string U917FilePath, string password, HeaderInfo headerInfo)
        {
            // The path is kept on the instance, while the conversion below works from the
            // parameter itself.
            OpenFilePath_U917 = U917FilePath;
            // Schema root that collects the converted accounts until it is serialized at the end.
            DeviceAccountsList_v5_2 accountListXML = new DeviceAccountsList_v5_2();

            AccountInformation accountObject = new AccountInformation();
            ACCOUNT_INFORMATION_ENTRY[] accountEntryList = null;
            HeaderInfo accountConfigHeaderInfo = new HeaderInfo();
            // Reads the entry file with the caller's password into accountObject; the header
            // returned by ref is not used further here.
            CONVERT_RESULT result = accountObject.deserialize(U917FilePath, ref accountConfigHeaderInfo, password, true);
            if (result == CONVERT_RESULT.SUCCESS)
            {
                // GetAccountInformation
                accountEntryList = accountObject.getAccountInformation();
            }
            else
            {
                // Any result other than SUCCESS ends the call silently: no XML is written and
                // XMLTempFilePath keeps its previous value, so callers cannot count on a fresh
                // path after this method.
                return;
            }

            // Sized to the full entry count, including accounts that AccountListToSchema skips, so
            // each skipped account leaves a null slot at the end; for example, 5 entries with one
            // "OTHER" fill slots 0 to 3 and leave slot 4 null.
            AccountValueType[] accountValueTypeList = new AccountValueType[accountEntryList.Length];

            accountListXML.AccountValue = AccountListToSchema(accountEntryList, accountValueTypeList);

            // The file name is fixed, so every export overwrites the previous one in the temp
            // folder; Path.GetTempPath ends with a separator, so plain concatenation yields a full
            // path.
            string savedPath = Path.GetTempPath() + "DeviceAccountsList_v5_2.xml";

            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DeviceAccountsList_v5_2));

            // FileMode.Create truncates any existing file of the same name before the new XML is
            // written.
            FileStream stream = new FileStream(savedPath, FileMode.Create);
            serializer.Serialize(stream, accountListXML);
            stream.Close();
            // The method returns nothing, so this shared singleton property is how the written
            // path reaches the rest of the program.
            FileInfomation.getInstance().XMLTempFilePath = savedPath;
        }
        /// <summary>
        /// This function is used to convert from XML to Entry
        /// </summary>
        /// <param name="filePath">xml file path</param>
        /// <param name="password">zip password</param>
        /// <returns></returns>
        public ArrayList xmlToEntry(string xmlFilePath, string password)
        {
            // Receives the paths of the entry files that were written; it stays empty if
            // serialization fails.
            ArrayList savedFilePathList = new ArrayList();
            // Stored on the instance because createAccountFile passes zipPassword, not this
            // parameter, when it serializes the output.
            zipPassword = password;
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DeviceAccountsList_v5_2));

            // FileMode.Open throws when the file does not exist, before the try block is entered,
            // so no stream is left open in that case.
            FileStream stream = new FileStream(xmlFilePath, FileMode.Open);
            DeviceAccountsList_v5_2 deserializedModel = null;
            try
            {
                // DTD processing is prohibited and no XmlResolver is set, so a DOCTYPE declaration
                // makes the reader throw and no external entities are fetched.
                System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null };
                deserializedModel = (DeviceAccountsList_v5_2)serializer.Deserialize(System.Xml.XmlReader.Create(stream, readerSettings));
            }
            finally
            {
                // Closing in finally releases the file even when the XML does not match the schema
                // and Deserialize throws.
                stream.Close();
            }
            // createAccountFile appends to the list it is given and returns that same list
            // instance.
            savedFilePathList = this.createAccountFile(deserializedModel, savedFilePathList);
            return savedFilePathList;
        }
        /// <summary>
        /// Builds one ACCOUNT_INFORMATION_ENTRY per schema account and writes them all into a
        /// single entry file. Each restriction field is a string such as "1(500)": the first
        /// character is the mode and the parenthesized number is the count. A value whose first two
        /// characters are "-1" marks the restriction as unset and produces no counter entry.
        /// </summary>
        private ArrayList createAccountFile(DeviceAccountsList_v5_2 accountSchema, ArrayList savedFilePathList)
        {
            // Kept accounts in input order; this becomes the entire content of the file written
            // below.
            List<ACCOUNT_INFORMATION_ENTRY> account_entry_array = new List<ACCOUNT_INFORMATION_ENTRY>();
            // Scratch holder for the count part of each restriction string, reused for every field
            // of every account.
            string setStr = string.Empty;

            // When AccountValue is null the loop is skipped entirely and a file with an empty
            // account list is still written.
            if (accountSchema.AccountValue != null)
            {
                foreach (AccountValueType accountEntry in accountSchema.AccountValue)
                {
                    // This default entry survives only if the template below fails to load.
                    ACCOUNT_INFORMATION_ENTRY AIE = new ACCOUNT_INFORMATION_ENTRY();
                    AccountInformation objAccountInformation = new AccountInformation();
                    ACCOUNT_INFORMATION_ENTRY[] accountInfoList = null;
                    HeaderInfo accountInfoheaderInfo = new HeaderInfo();
                    // Each account starts from the first entry of the template file from
                    // getDummyFile("IEP_AC_S2"), read with an empty password, so fields the XML
                    // does not carry keep the template's values.
                    CONVERT_RESULT accountInforesult = objAccountInformation.deserialize(

                           getDummyFile("IEP_AC_S2"),
                           ref accountInfoheaderInfo,
                           string.Empty,
                           false);

                    if (accountInforesult == CONVERT_RESULT.SUCCESS)
                    {
                        accountInfoList = objAccountInformation.getAccountInformation();
                        // Only the first template entry is used; its group code, name, furigana,
                        // fax port and limit list are overwritten below from the XML.
                        AIE = accountInfoList[0];
                    }

                    // The code is set before the skip test, which compares case-sensitively
                    // against exactly two spellings, so a code such as "other" is kept.
                    AIE.group.code = accountEntry.AccountID.value;

                    if (AIE.group.code == "Other" || AIE.group.code == "OTHER")
                    {
                        continue;
                    }

                    if (AIE.group.code != "OTHER")
                    {
                        // A missing or empty AccountName falls back to the account ID; for
                        // example, ID "100" with no name and no sub-name gives name "100" and
                        // furigana "100".
                        if (accountEntry.AccountName == null || accountEntry.AccountName.value == "")
                        {
                            AIE.group.name = accountEntry.AccountID.value;
                        }
                        else
                        {
                            AIE.group.name = accountEntry.AccountName.value;
                        }
                        // The furigana falls back to the already resolved name, not to the ID
                        // directly.
                        if (accountEntry.AccountSubName == null || accountEntry.AccountSubName.value == "")
                        {
                            AIE.group.furigana = AIE.group.name;
                        }
                        else
                        {
                            AIE.group.furigana = accountEntry.AccountSubName.value;
                        }

                        if (AIE.group.name == "")
                        {
                            AIE.group.name = AIE.group.code;
                        }
                        if (AIE.group.furigana == "")
                        {
                            AIE.group.furigana = AIE.group.name;
                        }
                    }
                    // Port strings map "2" to ONLY_PORT_0, "3" to ONLY_PORT_1 and "0" to ALL, the
                    // inverse of AccountInformationConfig; "-1", a null field or any other string
                    // leaves the template's port setting as it was.
                    if (accountEntry.FAXTransmissionPortR != null && accountEntry.FAXTransmissionPortR.value != Convert.ToString(-1))
                    {
                        switch (accountEntry.FAXTransmissionPortR.value)
                        {
                            case "2":
                                AIE.limit.limit_fax_port = LIMIT_FAX_PORT_TYPE.ONLY_PORT_0;
                                AIE.limit.limit_fax_portSpecified = true;
                                break;
                            case "3":
                                AIE.limit.limit_fax_port = LIMIT_FAX_PORT_TYPE.ONLY_PORT_1;
                                AIE.limit.limit_fax_portSpecified = true;
                                break;
                            case "0":
                                AIE.limit.limit_fax_port = LIMIT_FAX_PORT_TYPE.ALL;
                                AIE.limit.limit_fax_portSpecified = true;
                                break;
                        }
                    }

                    // Drops the template's limit list; it is rebuilt from the XML restriction
                    // fields below.
                    AIE.limit.limit_setting = null;

                    // This first pass only counts slots so the array can be sized exactly.
                    // PrintFullColorR and PrintTotalR add 2 because each expands into two
                    // counters, and the other six fields add 1. For example, PrintFullColorR
                    // "1(100)", FAXTransmissionR "-1(-1)" and CopyTotalR "0(-1)" give a count of
                    // 3.
                    int count = 0;
                    // Substring(0, 2) needs at least two characters, so a one-character value
                    // throws ArgumentOutOfRangeException; the same tests are repeated in the
                    // second pass and must match these to fit the array size.
                    if (accountEntry.PrintFullColorR != null && !accountEntry.PrintFullColorR.value.Equals("") && accountEntry.PrintFullColorR.value.Substring(0, 2) != Convert.ToString(-1))
                    {
                        count += 2;
                    }
                    if (accountEntry.FAXTransmissionR != null && !accountEntry.FAXTransmissionR.value.Equals("") && accountEntry.FAXTransmissionR.value.Substring(0, 2) != Convert.ToString(-1))
                    {
                        count += 1;
                    }
                    if (accountEntry.CopyFullColorR != null && !accountEntry.CopyFullColorR.value.Equals("") && accountEntry.CopyFullColorR.value.Substring(0, 2) != Convert.ToString(-1))
                    {
                        count += 1;
                    }
                    if (accountEntry.CopySinglecolorR != null && !accountEntry.CopySinglecolorR.value.Equals("") && accountEntry.CopySinglecolorR.value.Substring(0, 2) != Convert.ToString(-1))
                    {
                        count += 1;
                    }
                    if (accountEntry.ScanOtherR != null && !accountEntry.ScanOtherR.value.Equals("") && accountEntry.ScanOtherR.value.Substring(0, 2) != Convert.ToString(-1))
                    {
                        count += 1;
                    }
                    if (accountEntry.CopyTotalR != null && !accountEntry.CopyTotalR.value.Equals("") && accountEntry.CopyTotalR.value.Substring(0, 2) != Convert.ToString(-1))
                    {
                        count += 1;
                    }
                    if (accountEntry.PrintSingleColorR != null && !accountEntry.PrintSingleColorR.value.Equals("") && accountEntry.PrintSingleColorR.value.Substring(0, 2) != Convert.ToString(-1))
                    {
                        count += 1;
                    }
                    if (accountEntry.PrintTotalR != null && !accountEntry.PrintTotalR.value.Equals("") && accountEntry.PrintTotalR.value.Substring(0, 2) != Convert.ToString(-1))
                    {
                        count += 2;
                    }

                    AIE.limit.limit_setting = new RESTRICTION_SETTING_ENTRY[count];
                    // Next free slot in limit_setting, advanced after each counter written.
                    int index = 0;
                    // PrintFullColorR expands into a PRINT_COLOR_LARGE counter and a COLOR_LARGE
                    // counter that carry the same count and mode.
                    if (accountEntry.PrintFullColorR != null && !accountEntry.PrintFullColorR.value.Equals(""))
                    {
                        if (accountEntry.PrintFullColorR.value.Substring(0, 2) != Convert.ToString(-1))
                        {
                            AIE.limit.limit_setting[index] = new RESTRICTION_SETTING_ENTRY();
                            AIE.limit.limit_setting[index].kind = COUNTER_KIND_TYPE.PRINT_COLOR_LARGE;
                            // The count is parsed as in this example: "1(500)" with Substring(2)
                            // gives "500)", and Replace strips ")" to leave "500". A count of -1,
                            // as in "0(-1)", is stored as 9999999 because the field is unsigned; a
                            // non-numeric count makes Convert.ToInt32 throw FormatException.
                            setStr = accountEntry.PrintFullColorR.value.Substring(2).Replace(")", "");
                            if (Convert.ToInt32(setStr) == -1)
                            {
                                AIE.limit.limit_setting[index].count = 9999999;
                            }
                            else
                            {
                                AIE.limit.limit_setting[index].count = Convert.ToUInt32(setStr);
                            }


                            // The mode comes from the first character: "1" gives LIMITED, "2"
                            // gives LIMITED_ADMINISTRATOR and "0" gives UNLIMITED, while any other
                            // character leaves mode at its default.
                            if (accountEntry.PrintFullColorR.value.Substring(0, 1) == Convert.ToString(1)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED;
                            else if (accountEntry.PrintFullColorR.value.Substring(0, 1) == Convert.ToString(2)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED_ADMINISTRATOR;
                            else if (accountEntry.PrintFullColorR.value.Substring(0, 1) == Convert.ToString(0)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.UNLIMITED;
                            index++;

                            // Second counter from the same full-color print string, parsed
                            // identically.
                            AIE.limit.limit_setting[index] = new RESTRICTION_SETTING_ENTRY();
                            AIE.limit.limit_setting[index].kind = COUNTER_KIND_TYPE.COLOR_LARGE;
                            setStr = accountEntry.PrintFullColorR.value.Substring(2).Replace(")", "");
                            if (Convert.ToInt32(setStr) == -1)
                            {
                                AIE.limit.limit_setting[index].count = 9999999;
                            }
                            else
                            {
                                AIE.limit.limit_setting[index].count = Convert.ToUInt32(setStr);
                            }
                            if (accountEntry.PrintFullColorR.value.Substring(0, 1) == Convert.ToString(1)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED;
                            else if (accountEntry.PrintFullColorR.value.Substring(0, 1) == Convert.ToString(2)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED_ADMINISTRATOR;
                            else if (accountEntry.PrintFullColorR.value.Substring(0, 1) == Convert.ToString(0)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.UNLIMITED;
                            index++;
                        }
                    }
                    // FAXTransmissionR becomes a single FAX_EXEC counter, which
                    // AccountInformationConfig writes back to the same field.
                    if (accountEntry.FAXTransmissionR != null && !accountEntry.FAXTransmissionR.value.Equals(""))
                    {
                        if (accountEntry.FAXTransmissionR.value.Substring(0, 2) != Convert.ToString(-1))
                        {
                            AIE.limit.limit_setting[index] = new RESTRICTION_SETTING_ENTRY();
                            AIE.limit.limit_setting[index].kind = COUNTER_KIND_TYPE.FAX_EXEC;
                            setStr = accountEntry.FAXTransmissionR.value.Substring(2).Replace(")", "");
                            if (Convert.ToInt32(setStr) == -1)
                            {
                                AIE.limit.limit_setting[index].count = 9999999;
                            }
                            else
                            {
                                AIE.limit.limit_setting[index].count = Convert.ToUInt32(setStr);
                            }
                            if (accountEntry.FAXTransmissionR.value.Substring(0, 1) == Convert.ToString(1)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED;
                            else if (accountEntry.FAXTransmissionR.value.Substring(0, 1) == Convert.ToString(2)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED_ADMINISTRATOR;
                            else if (accountEntry.FAXTransmissionR.value.Substring(0, 1) == Convert.ToString(0)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.UNLIMITED;
                            index++;
                        }
                    }
                    // CopyFullColorR becomes a single COPY_COLOR_LARGE counter.
                    if (accountEntry.CopyFullColorR != null && !accountEntry.CopyFullColorR.value.Equals(""))
                    {
                        if (accountEntry.CopyFullColorR.value.Substring(0, 2) != Convert.ToString(-1))
                        {
                            AIE.limit.limit_setting[index] = new RESTRICTION_SETTING_ENTRY();
                            AIE.limit.limit_setting[index].kind = COUNTER_KIND_TYPE.COPY_COLOR_LARGE;
                            setStr = accountEntry.CopyFullColorR.value.Substring(2).Replace(")", "");
                            if (Convert.ToInt32(setStr) == -1)
                            {
                                AIE.limit.limit_setting[index].count = 9999999;
                            }
                            else
                            {
                                AIE.limit.limit_setting[index].count = Convert.ToUInt32(setStr);
                            }
                            if (accountEntry.CopyFullColorR.value.Substring(0, 1) == Convert.ToString(1)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED;
                            else if (accountEntry.CopyFullColorR.value.Substring(0, 1) == Convert.ToString(2)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED_ADMINISTRATOR;
                            else if (accountEntry.CopyFullColorR.value.Substring(0, 1) == Convert.ToString(0)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.UNLIMITED;
                            index++;
                        }
                    }
                    // CopySinglecolorR becomes a single COPY_BLACK counter.
                    if (accountEntry.CopySinglecolorR != null && !accountEntry.CopySinglecolorR.value.Equals(""))
                    {
                        if (accountEntry.CopySinglecolorR.value.Substring(0, 2) != Convert.ToString(-1))
                        {
                            AIE.limit.limit_setting[index] = new RESTRICTION_SETTING_ENTRY();
                            AIE.limit.limit_setting[index].kind = COUNTER_KIND_TYPE.COPY_BLACK;
                            setStr = accountEntry.CopySinglecolorR.value.Substring(2).Replace(")", "");
                            if (Convert.ToInt32(setStr) == -1)
                            {
                                AIE.limit.limit_setting[index].count = 9999999;
                            }
                            else
                            {
                                AIE.limit.limit_setting[index].count = Convert.ToUInt32(setStr);
                            }
                            if (accountEntry.CopySinglecolorR.value.Substring(0, 1) == Convert.ToString(1)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED;
                            else if (accountEntry.CopySinglecolorR.value.Substring(0, 1) == Convert.ToString(2)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED_ADMINISTRATOR;
                            else if (accountEntry.CopySinglecolorR.value.Substring(0, 1) == Convert.ToString(0)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.UNLIMITED;
                            index++;
                        }
                    }
                    // ScanOtherR becomes a SCAN_DDOSEND_EXEC counter; ScanTotalR in the XML has no
                    // branch here and is not imported.
                    if (accountEntry.ScanOtherR != null && !accountEntry.ScanOtherR.value.Equals(""))
                    {
                        if (accountEntry.ScanOtherR.value.Substring(0, 2) != Convert.ToString(-1))
                        {
                            AIE.limit.limit_setting[index] = new RESTRICTION_SETTING_ENTRY();
                            AIE.limit.limit_setting[index].kind = COUNTER_KIND_TYPE.SCAN_DDOSEND_EXEC;
                            setStr = accountEntry.ScanOtherR.value.Substring(2).Replace(")", "");
                            if (Convert.ToInt32(setStr) == -1)
                            {
                                AIE.limit.limit_setting[index].count = 9999999;
                            }
                            else
                            {
                                AIE.limit.limit_setting[index].count = Convert.ToUInt32(setStr);
                            }
                            if (accountEntry.ScanOtherR.value.Substring(0, 1) == Convert.ToString(1)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED;
                            else if (accountEntry.ScanOtherR.value.Substring(0, 1) == Convert.ToString(2)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED_ADMINISTRATOR;
                            else if (accountEntry.ScanOtherR.value.Substring(0, 1) == Convert.ToString(0)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.UNLIMITED;
                            index++;
                        }
                    }
                    // CopyTotalR becomes a single COPY_EXEC counter.
                    if (accountEntry.CopyTotalR != null && !accountEntry.CopyTotalR.value.Equals(""))
                    {
                        if (accountEntry.CopyTotalR.value.Substring(0, 2) != Convert.ToString(-1))
                        {
                            AIE.limit.limit_setting[index] = new RESTRICTION_SETTING_ENTRY();
                            AIE.limit.limit_setting[index].kind = COUNTER_KIND_TYPE.COPY_EXEC;
                            setStr = accountEntry.CopyTotalR.value.Substring(2).Replace(")", "");
                            if (Convert.ToInt32(setStr) == -1)
                            {
                                AIE.limit.limit_setting[index].count = 9999999;
                            }
                            else
                            {
                                AIE.limit.limit_setting[index].count = Convert.ToUInt32(setStr);
                            }
                            if (accountEntry.CopyTotalR.value.Substring(0, 1) == Convert.ToString(1)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED;
                            else if (accountEntry.CopyTotalR.value.Substring(0, 1) == Convert.ToString(2)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED_ADMINISTRATOR;
                            else if (accountEntry.CopyTotalR.value.Substring(0, 1) == Convert.ToString(0)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.UNLIMITED;
                            index++;
                        }
                    }
                    // PrintSingleColorR becomes a single BLACK counter.
                    if (accountEntry.PrintSingleColorR != null && !accountEntry.PrintSingleColorR.value.Equals(""))
                    {
                        if (accountEntry.PrintSingleColorR.value.Substring(0, 2) != Convert.ToString(-1))
                        {
                            AIE.limit.limit_setting[index] = new RESTRICTION_SETTING_ENTRY();
                            AIE.limit.limit_setting[index].kind = COUNTER_KIND_TYPE.BLACK;
                            setStr = accountEntry.PrintSingleColorR.value.Substring(2).Replace(")", "");
                            if (Convert.ToInt32(setStr) == -1)
                            {
                                AIE.limit.limit_setting[index].count = 9999999;
                            }
                            else
                            {
                                AIE.limit.limit_setting[index].count = Convert.ToUInt32(setStr);
                            }
                            if (accountEntry.PrintSingleColorR.value.Substring(0, 1) == Convert.ToString(1)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED;
                            else if (accountEntry.PrintSingleColorR.value.Substring(0, 1) == Convert.ToString(2)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED_ADMINISTRATOR;
                            else if (accountEntry.PrintSingleColorR.value.Substring(0, 1) == Convert.ToString(0)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.UNLIMITED;
                            index++;
                        }
                    }
                    // PrintTotalR expands into a PRINT_EXEC counter and a TOTAL counter with the
                    // same count and mode.
                    if (accountEntry.PrintTotalR != null && !accountEntry.PrintTotalR.value.Equals(""))
                    {
                        if (accountEntry.PrintTotalR.value.Substring(0, 2) != Convert.ToString(-1))
                        {
                            AIE.limit.limit_setting[index] = new RESTRICTION_SETTING_ENTRY();
                            AIE.limit.limit_setting[index].kind = COUNTER_KIND_TYPE.PRINT_EXEC;
                            setStr = accountEntry.PrintTotalR.value.Substring(2).Replace(")", "");
                            if (Convert.ToInt32(setStr) == -1)
                            {
                                AIE.limit.limit_setting[index].count = 9999999;
                            }
                            else
                            {
                                AIE.limit.limit_setting[index].count = Convert.ToUInt32(setStr);
                            }
                            if (accountEntry.PrintTotalR.value.Substring(0, 1) == Convert.ToString(1)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED;
                            else if (accountEntry.PrintTotalR.value.Substring(0, 1) == Convert.ToString(2)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED_ADMINISTRATOR;
                            else if (accountEntry.PrintTotalR.value.Substring(0, 1) == Convert.ToString(0)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.UNLIMITED;
                            index++;

                            // No index++ follows this TOTAL counter, so index ends one below the
                            // filled-slot count whenever PrintTotalR is set; index is only
                            // compared with zero afterwards, and it is already nonzero by then.
                            AIE.limit.limit_setting[index] = new RESTRICTION_SETTING_ENTRY();
                            AIE.limit.limit_setting[index].kind = COUNTER_KIND_TYPE.TOTAL;
                            setStr = accountEntry.PrintTotalR.value.Substring(2).Replace(")", "");
                            if (Convert.ToInt32(setStr) == -1)
                            {
                                AIE.limit.limit_setting[index].count = 9999999;
                            }
                            else
                            {
                                AIE.limit.limit_setting[index].count = Convert.ToUInt32(setStr);
                            }
                            if (accountEntry.PrintTotalR.value.Substring(0, 1) == Convert.ToString(1)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED;
                            else if (accountEntry.PrintTotalR.value.Substring(0, 1) == Convert.ToString(2)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.LIMITED_ADMINISTRATOR;
                            else if (accountEntry.PrintTotalR.value.Substring(0, 1) == Convert.ToString(0)) AIE.limit.limit_setting[index].mode = LIMIT_TYPE.UNLIMITED;
                        }
                    }
                    // Reached when every restriction field was missing, empty or started with
                    // "-1"; for example, all eight fields set to "-1(-1)" give count 0, and the
                    // empty array is replaced by one unlimited PRINT_EXEC counter.
                    if (index == 0)
                    {
                        //すべての使用量制限を無いとする場合、
                        //使用量制限のLimit_setting中のRESTRICTION_SETTING_ENTRYの数は1を設定する必要がある。
                        AIE.limit.limit_setting = new RESTRICTION_SETTING_ENTRY[1];
                        AIE.limit.limit_setting[0] = new RESTRICTION_SETTING_ENTRY();
                        AIE.limit.limit_setting[0].kind = COUNTER_KIND_TYPE.PRINT_EXEC;
                        AIE.limit.limit_setting[0].mode = LIMIT_TYPE.UNLIMITED;
                        AIE.limit.limit_setting[0].count = 9999999;
                    }
                    // The entry is added even when the template failed to load, using the default
                    // entry created at the top of the loop.
                    account_entry_array.Add(AIE);
                }
            }

            AccountInformation accountObject = new AccountInformation();
            SerializeOption serializeOption = new SerializeOption();
            // Header defaults from setHeaderModelInfo, of which file type, area code and category
            // are overridden below.
            HeaderInfo accountConfigHeaderInfo = this.setHeaderModelInfo();

            //Serializes data to setting file.
            string savedFilePath_U917 = this.createFilePath(FileInfomation.getInstance().SaveFolderPath, "IEP_AC_S2");

            // All kept accounts go into this one object and therefore into one file.
            accountObject.setAccountInformation(account_entry_array.ToArray());
            // Turns the KCFG header off for the written file.
            serializeOption.kcfg_header = KCFG_HEADER_SETTING.KCFG_HEADER_OFF;

            accountConfigHeaderInfo.file_type = FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING_LIST;
            accountConfigHeaderInfo.area_code = AREA_CODE.ALL;
            accountConfigHeaderInfo.category_type = CATEGORY_TYPE.AUTHENTICATION_IDENTIFICATION_AUTHORITY;
            // Passes the zipPassword stored by xmlToEntry together with a flag that is true only
            // when FileInfomation's ConvInfo_ModelCode appears in its ModelsWithPassword list.
            CONVERT_RESULT result = accountObject.serialize(
                    savedFilePath_U917,
                    accountConfigHeaderInfo,
                    serializeOption,
                    zipPassword,
                    FileInfomation.getInstance().ModelsWithPassword.Contains(FileInfomation.getInstance().ConvInfo_ModelCode));

            // On failure no path is added and no error is raised, so the caller only sees an
            // unchanged list.
            if (result == CONVERT_RESULT.SUCCESS)
            {
                savedFilePathList.Add(savedFilePath_U917);
            }
            return savedFilePathList;
        }
        /// <summary>
        /// This function converts the account entry to schema
        /// </summary>
        /// <param name="accountInfoEntry"></param>
        /// <param name="accountValue"></param>
        /// <returns></returns>
        private AccountValueType[] AccountListToSchema(ACCOUNT_INFORMATION_ENTRY[] accountInfoEntry, AccountValueType[] accountValue)
        {
            HeaderInfo accountHeaderInfoEntryToDB = new HeaderInfo();
            AccountConfiguration accountConfigEntryToDB = new AccountConfiguration();
            // counterValue is the next free slot, so kept accounts are packed at the front of
            // accountValue in input order and skipped ones leave nulls at the end.
            int counterValue = 0;
            foreach (ACCOUNT_INFORMATION_ENTRY aie in accountInfoEntry)
            {
                // The same case-sensitive two-spelling test used on import keeps these accounts
                // out of the XML.
                if (aie.group.code == "OTHER" || aie.group.code == "Other")
                {
                    continue;
                }

                accountValue[counterValue] = new AccountValueType();
                // AccountInformationConfig fills the object it receives and returns that same
                // instance, which is stored back in the slot.
                accountValue[counterValue] = this.AccountInformationConfig(accountValue[counterValue], aie);
                counterValue++;
            }
            // Returns the caller's array itself rather than a new one.
            return accountValue;
        }
        /// <summary>
        /// This function is to convert the response into account model entry
        /// </summary>
        /// <param name="accountsValue"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        public AccountValueType AccountInformationConfig(AccountValueType accountsValue, ACCOUNT_INFORMATION_ENTRY response)
        {
            // Every child object is replaced, so any values already on accountsValue are discarded
            // before mapping.
            accountsValue.AccountID = new AccountIDType();
            accountsValue.AccountName = new stringValue();
            accountsValue.AccountSubName = new stringValue();

            accountsValue.CopyFullColorR = new RestrictionType();
            accountsValue.CopySinglecolorR = new RestrictionType();
            accountsValue.CopyTotalR = new RestrictionType();
            accountsValue.FAXTransmissionPortR = new PortType();
            accountsValue.FAXTransmissionR = new RestrictionType();

            accountsValue.PrintFullColorR = new RestrictionType();
            accountsValue.PrintSingleColorR = new RestrictionType();
            accountsValue.PrintTotalR = new RestrictionType();
            accountsValue.ScanOtherR = new RestrictionType();
            // ScanTotalR is only given a value when a SCAN_DDOSEND_EXEC counter is present below.
            accountsValue.ScanTotalR = new RestrictionType();


            // The group code is copied unchanged; "OTHER" codes never reach this point because
            // AccountListToSchema filters them first.
            accountsValue.AccountID.value = response.group.code;
            if (response.group.name != null)
            {
                // The literal name "others-department" is exported as "Other", and the same
                // furigana is exported as an empty sub-name below.
                if (response.group.name.Equals("others-department"))
                {
                    accountsValue.AccountName.value = "Other";
                }
                else
                {
                    accountsValue.AccountName.value = response.group.name;
                }
            }

            if (response.group.furigana != null)
            {
                if (response.group.furigana.Equals("others-department"))
                {
                    accountsValue.AccountSubName.value = "";
                }
                else
                {
                    accountsValue.AccountSubName.value = response.group.furigana;
                }
            }

            if (response.limit != null)
            {
                // Inverse of the import mapping: ONLY_PORT_1 gives "3", ONLY_PORT_0 gives "2" and
                // ALL gives "0", while other values give "-1", which createAccountFile treats as
                // unset.
                switch (response.limit.limit_fax_port)
                {
                    case LIMIT_FAX_PORT_TYPE.ONLY_PORT_1:
                        accountsValue.FAXTransmissionPortR.value = Convert.ToString(3);
                        break;
                    case LIMIT_FAX_PORT_TYPE.ONLY_PORT_0:
                        accountsValue.FAXTransmissionPortR.value = Convert.ToString(2);
                        break;
                    case LIMIT_FAX_PORT_TYPE.ALL:
                        accountsValue.FAXTransmissionPortR.value = Convert.ToString(0);
                        break;
                    default:
                        accountsValue.FAXTransmissionPortR.value = Convert.ToString(-1);
                        break;
                }
            }
            else
            {
                // Without a limit block the port is marked unset with "-1".
                accountsValue.FAXTransmissionPortR.value = Convert.ToString(-1);
            }

            // With no limit settings the restriction objects stay as created above, with no value
            // assigned.
            if (response.limit == null || response.limit.limit_setting == null)
            {
                return accountsValue;
            }

            // Each counter is written as "mode(count)", using the integer value of the LIMIT_TYPE
            // and the count cast to int; a count of 500 whose mode converts to 1 gives "1(500)",
            // which import reads back as LIMITED 500. A stored 9999999 is written as "9999999",
            // not "-1". Counter kinds not listed below leave every field untouched.
            foreach (RESTRICTION_SETTING_ENTRY rse in response.limit.limit_setting)
            {
                switch (rse.kind)
                {
                    // TOTAL and PRINT_EXEC both write PrintTotalR, so when both are present the
                    // later one in the list wins; import then recreates both counters from that
                    // single string.
                    case COUNTER_KIND_TYPE.TOTAL:
                        accountsValue.PrintTotalR.value = Convert.ToString((int)rse.mode) + "(" + Convert.ToString((int)rse.count) + ")";
                        break;
                    case COUNTER_KIND_TYPE.COLOR_LARGE:
                        // COLOR_LARGE shares PrintFullColorR with PRINT_COLOR_LARGE, so the later
                        // of the two in the list decides the value.
                        accountsValue.PrintFullColorR.value = Convert.ToString((int)rse.mode) + "(" + Convert.ToString((int)rse.count) + ")";
                        break;
                    case COUNTER_KIND_TYPE.BLACK:
                        accountsValue.PrintSingleColorR.value = Convert.ToString((int)rse.mode) + "(" + Convert.ToString((int)rse.count) + ")";
                        break;
                    case COUNTER_KIND_TYPE.COPY_EXEC:
                        accountsValue.CopyTotalR.value = Convert.ToString((int)rse.mode) + "(" + Convert.ToString((int)rse.count) + ")";
                        break;
                    case COUNTER_KIND_TYPE.COPY_COLOR_LARGE:
                        accountsValue.CopyFullColorR.value = Convert.ToString((int)rse.mode) + "(" + Convert.ToString((int)rse.count) + ")";
                        break;
                    case COUNTER_KIND_TYPE.COPY_BLACK:
                        accountsValue.CopySinglecolorR.value = Convert.ToString((int)rse.mode) + "(" + Convert.ToString((int)rse.count) + ")";
                        break;



                    case COUNTER_KIND_TYPE.PRINT_EXEC:
                        accountsValue.PrintTotalR.value = Convert.ToString((int)rse.mode) + "(" + Convert.ToString((int)rse.count) + ")";
                        break;
                    case COUNTER_KIND_TYPE.PRINT_COLOR_LARGE:
                        accountsValue.PrintFullColorR.value = Convert.ToString((int)rse.mode) + "(" + Convert.ToString((int)rse.count) + ")";
                        // Sets PrintSingleColorR to the unset marker "-1(-1)", overwriting a BLACK
                        // counter that came earlier in the list; a BLACK counter later in the list
                        // replaces the marker.
                        accountsValue.PrintSingleColorR.value = "-1(-1)";
                        break;
                    case COUNTER_KIND_TYPE.SCAN_DDOSEND_EXEC:
                        accountsValue.ScanOtherR.value = Convert.ToString((int)rse.mode) + "(" + Convert.ToString((int)rse.count) + ")";
                        // ScanTotalR gets the unset marker, and it has no other source in this
                        // method.
                        accountsValue.ScanTotalR.value = "-1(-1)";
                        break;
                    case COUNTER_KIND_TYPE.FAX_EXEC:
                        accountsValue.FAXTransmissionR.value = Convert.ToString((int)rse.mode) + "(" + Convert.ToString((int)rse.count) + ")";
                        break;
                }
            }
            // Returns the same instance that was passed in, now filled.
            return accountsValue;
        }
    }
}
