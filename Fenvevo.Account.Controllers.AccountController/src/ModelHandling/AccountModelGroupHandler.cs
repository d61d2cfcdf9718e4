/*
 * Builds and caches AccountModel descriptions of device models from an XML file whose root element
 * is model-list. Each child element of that root describes one model, and its attributes are read
 * by the value of its name attribute. GetAcconutModel is the entry point. It loads a model once
 * through LoadAccountModel and then serves it from a dictionary. LoadAccountModel copies the raw
 * attributes into the model, then derives the counter list, the feature flags, the media lists and
 * the source/destination flags from them. The private fields IsMFP, IsColor, mediatype and
 * mediasize carry parsed values from the attribute loop into those derivation calls, and they are
 * reset at the start of each load.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Fenvevo.Account.Controllers.AccountController.ModelHandling
{
    /// <summary>
    /// Relies on the inherited document field, which holds the parsed configuration, and on the
    /// inherited HANDLER_FILENAME field and ThrowNotInitedException helper.
    /// </summary>
    public class AccountModelGroupHandler : BaseHandler
    {
        /// <summary>
        /// Attribute and element names used in XPath queries and attribute lookups against the
        /// model configuration XML.
        /// </summary>
        private const string name = "name";
        private const string AccountAdminCode = "accountcode";
        private const string UserId = "id";
        private const string UserPassWord = "pass";
        private const string model_list = "model-list";
        private const string MaxAccount = "maxaccount";
        private const string Caption = "caption";
        private const string SingleColor = "singlecolor";
        private const string Modeltype = "modeltype";
        private const string Group = "modelgroup";
        private const string MFP = "MFP";
        private const string Color = "color";
        private const string Mediatype = "mediatype";
        private const string Mwdiasize = "mediasize";
        private const string Maxfaxport = "maxfaxport";
        private const string JobAccountAccess = "jobaccountaccess";
        private const string MediaCounters = "mediacounters";
        #region --- Model Support List

        #region --- Tag Name
        //カウンタ種類
        private const string TOTAL_PRINT = "TotalPrint";
        /// <summary>
        /// Counter names that SupportHandle puts into Supportlist_balance, depending on whether the
        /// model is a multifunction device, whether it prints colour and what generation it is.
        /// </summary>
        private const string TOTAL_FULL_COLOR = "TotalFullColorPrint";
        private const string TOTAL_MONO_COLOR = "TotalMonoColorPrint";
        private const string COPY_TOTAL = "CopyTotal";
        private const string COPY_FULL_COLOR = "CopyFullColor";
        private const string COPY_MONO_COLOR = "CopyMonoColor";
        private const string PRINTER_TOTAL = "PrinterTotal";
        private const string PRINTER_FULL_COLOR = "PrinterFullColor";
        private const string SCAN_OTHER = "ScanOther";
        private const string SCAN_TOTAL = "ScanTotal";
        //FAX 送信
        private const string FAX_SEND = "FaxSend";
        #endregion

        #region --- MEDIA SIZE
        /// <summary>
        /// Media size names that SupportMediaHandle adds to Media_Size for mediasize codes 1 and 2.
        /// </summary>
        private const string NONE = "NONE";
        private const string A3 = "A3";
        private const string A4 = "A4";
        private const string A5 = "A5";
        private const string B4 = "B4";
        private const string B5 = "B5";
        private const string LEDGER = "LEDGER";
        private const string LETTER = "LETTER";
        private const string LEGAL = "LEGAL";
        private const string STATEMENT = "STATEMENT";
        private const string FOLIO = "FOLIO";
        private const string UNKNOWN = "Unknown";
        #endregion

        #region --- MEDIA TYPE
        /// <summary>
        /// Media type names that SupportMediaHandle adds to Media_Type for mediatype codes 1
        /// through 8.
        /// </summary>
        private const string ALL = "ALL";
        private const string PLAIN = "PLAIN";
        private const string TRANSPARENCY = "TRANSPARENCY";
        private const string PREPRINTED = "PREPRINTED";
        private const string LABELS = "LABELS";
        private const string BOND = "BOND";
        private const string RECYCLE = "RECYCLE";
        private const string VELLUM = "VELLUM";
        private const string ROUGH = "ROUGH";
        private const string LETTERHEAD = "LETTERHEAD";
        private const string COLOR = "COLOR";
        private const string PREPUNCHED = "PREPUNCHED";
        private const string ENVELOPE = "ENVELOPE";
        private const string CARDSTOCK = "CARDSTOCK";
        private const string COATED = "COATED";
        private const string INDEX_TAB_DIVIDERS = "INDEX_TAB_DIVIDERS";
        private const string _2ND_SIDE = "_2ND_SIDE";
        private const string THICK = "THICK";
        private const string HIGH_QUALITY = "HIGH_QUALITY";
        private const string CUSTOM1 = "CUSTOM1";
        private const string CUSTOM2 = "CUSTOM2";
        private const string CUSTOM3 = "CUSTOM3";
        private const string CUSTOM4 = "CUSTOM4";
        private const string CUSTOM5 = "CUSTOM5";
        private const string CUSTOM6 = "CUSTOM6";
        private const string CUSTOM7 = "CUSTOM7";
        private const string CUSTOM8 = "CUSTOM8";
        #endregion

        #endregion


        /// <summary>
        /// Cache keyed by the exact model name string, filled lazily by GetAcconutModel so that
        /// each name is parsed from XML at most once per handler instance.
        /// </summary>
        private Dictionary<string, AccountModel> modelDictionary;
        public AccountModelGroupHandler()
        {
            modelDictionary = new Dictionary<string, AccountModel>();
            // Relative path of the model configuration file, stored in the inherited
            // HANDLER_FILENAME field.
            HANDLER_FILENAME = "Conf\\AccountModelGroup.xml";
        }

        #region 加载账号管理对象
        public bool CheckModel(string modeName)
        {
            if (document == null)
            {
                ThrowNotInitedException(this);
            }
            // SelectSingleNode returns the first match or null, so several entries with the same
            // name still give true.
            XmlNode node = document.SelectSingleNode(string.Format("{0}/*[@{1}='{2}']", model_list, name, modeName));
            if (node == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the cached model for a name, or loads and caches it on first request. Whatever
        /// LoadAccountModel returns is stored, null included, so a later call with the same name
        /// returns that stored value without reading the XML again.
        /// </summary>
        public AccountModel GetAcconutModel(string modelName)
        {
            // ContainsKey followed by the indexer assignment runs the load only on a cache miss. A
            // second call for the same name skips LoadAccountModel entirely.
            if (!modelDictionary.ContainsKey(modelName)) modelDictionary[modelName] = LoadAccountModel(modelName);
            AccountModel am = modelDictionary[modelName];
            return am;
        }

        /// <summary>
        /// Looks for the first child of the model-list root whose name attribute equals modeName,
        /// copies its attributes into a new AccountModel, and derives the support lists and flags
        /// from them. The result is null when the root element is absent. When the root exists but
        /// no child matches, the result is an AccountModel with only ModelName set, because every
        /// other assignment happens inside the matching branch.
        /// </summary>
        private AccountModel LoadAccountModel(string modeName)
        {
            AccountModel am = null;
            if (document == null)
            {
                ThrowNotInitedException(this);
            }
            // The path is relative to the document node, so it resolves only when model-list is
            // the document's root element.
            XmlNode root = document.SelectSingleNode(model_list);
            if (root != null) //模板配置正确
            {
                // The model object is created as soon as the root is found, before the search,
                // which is why an unmatched name still yields a non-null model.
                am = new AccountModel();
                am.ModelName = modeName;
                IsMFP = IsColor = false; mediatype = mediasize = 0;    // not kept from the model read before
                foreach (XmlNode node in root.ChildNodes)
                {
                    XmlAttribute attr = node.Attributes[name];
                    // Names are compared with ordinal string equality, so "x200" does not match
                    // "X200".
                    if (attr.Value == modeName)
                    {
                        XmlAttribute accountCodeAttr = node.Attributes[AccountAdminCode];

                        XmlAttribute maxAccountAttr = node.Attributes[MaxAccount];
                        // Convert.ToInt32 throws FormatException on non-numeric text. A missing
                        // attribute leaves the AccountModel default in place.
                        if (maxAccountAttr != null) am.MaxAccount = Convert.ToInt32(maxAccountAttr.Value);

                        //是否有说明栏显示设置
                        XmlAttribute Caption_Attr = node.Attributes[Caption];
                        // Convert.ToBoolean accepts "True" or "False" in any letter case and
                        // throws FormatException on anything else, such as "1" or "yes".
                        if (Caption_Attr != null) am.Caption = Convert.ToBoolean(Caption_Attr.Value);

                        XmlAttribute modeltype_Attr = node.Attributes[Modeltype];
                        if (modeltype_Attr != null)
                        {
                            // Enum.Parse is case-sensitive here and throws ArgumentException when
                            // the text is not a member name of AccountModel.DeviceGenerations.
                            AccountModel.DeviceGenerations dg = (AccountModel.DeviceGenerations)Enum.Parse(typeof(AccountModel.DeviceGenerations), modeltype_Attr.Value);
                            // DeviceGeneration must be set before SupportHandle runs, because that
                            // method reads it to choose between ScanTotal and ScanOther and to
                            // decide the error-report and cancel flags.
                            am.DeviceGeneration = dg;
                        }
                        XmlAttribute modelGroup_Attr = node.Attributes[Group];
                        if (modelGroup_Attr != null) am.ModelGroup = modelGroup_Attr.Value;

                        XmlAttribute MFP_Attr = node.Attributes[MFP];
                        if (MFP_Attr != null)
                        {
                            // The parsed value goes into the IsMFP field as well as the model,
                            // because the field is what gets passed to SupportHandle. When the
                            // attribute is absent, the field keeps the false set just before the
                            // loop.
                            IsMFP = System.Convert.ToBoolean(MFP_Attr.Value);
                            am.IsMFP = IsMFP;
                        }

                        XmlAttribute Color_Attr = node.Attributes[Color];
                        if (Color_Attr != null)
                        {
                            // The chained assignment stores the same value in the model and in the
                            // IsColor field that is handed to SupportHandle.
                            am.IsColor = IsColor = System.Convert.ToBoolean(Color_Attr.Value);
                        }

                        XmlAttribute mediatype_Attr = node.Attributes[Mediatype];
                        // Convert.ToUInt32 throws OverflowException for negative text such as
                        // "-1". Only codes 1 through 8 produce media types in SupportMediaHandle,
                        // and any other value, including the reset value 0, adds none.
                        if (mediatype_Attr != null) mediatype = System.Convert.ToUInt32(mediatype_Attr.Value);

                        XmlAttribute mwdiasize_Attr = node.Attributes[Mwdiasize];
                        // The same parsing rules apply as for mediatype. SupportMediaHandle
                        // recognises only codes 1 and 2 for sizes.
                        if (mwdiasize_Attr != null) mediasize = System.Convert.ToUInt32(mwdiasize_Attr.Value);

                        #region 单色机
                        XmlAttribute singleColorAttr = node.Attributes[SingleColor];
                        // IsSingleColor has to be parsed before SupportHandle is called, because
                        // the mono-colour counters are added only when it is already true.
                        if (singleColorAttr != null) am.IsSingleColor = Convert.ToBoolean(singleColorAttr.Value);

                        #endregion

                        #region 最大FAX端口数设定
                        XmlAttribute maxfaxportAttr = node.Attributes[Maxfaxport];
                        // Convert.ToInt32 throws FormatException on non-numeric text. A missing
                        // attribute leaves the AccountModel default in place.
                        if (maxfaxportAttr != null) am.MaxFaxPortNum = Convert.ToInt32(maxfaxportAttr.Value);
                        #endregion

                        #region 添加Job账号管理模式
                        XmlAttribute jobAccessAttr = node.Attributes[JobAccountAccess];
                        if (jobAccessAttr != null)
                        {
                            am.Support_JobAccountAccess = Convert.ToBoolean(jobAccessAttr.Value);
                        }
                        #endregion

                        #region 添加记账类型
                        XmlAttribute mediaCounterAttr = node.Attributes[MediaCounters];
                        if (mediaCounterAttr != null) am.MediaCounters = Convert.ToInt32(mediaCounterAttr.Value);

                        #endregion

                        // The derivation runs after every attribute has been read. For example, an
                        // entry with MFP="true" and no color attribute is treated as a monochrome
                        // multifunction device, because IsColor keeps its reset value false.
                        SupportHandle(am, IsMFP, IsColor);
                        SupportMediaHandle(am, mediatype, mediasize);
                        // For SF-generation models the ModelGroup value decides the direction
                        // flags. Every other generation can act as both source and destination.
                        if (am.DeviceGeneration == AccountModel.DeviceGenerations.SF)
                        {
                            am.CanBeDestination = true;
                            am.CanBeSource = true;
                            // SF models in these listed groups remain usable as a source but not
                            // as a destination. The comparison is exact and case-sensitive, so
                            // "mf012" does not match.
                            if (am.ModelGroup.Equals("MF012") || am.ModelGroup.Equals("MF013") || am.ModelGroup.Equals("CP010")
                                || am.ModelGroup.Equals("CP011") || am.ModelGroup.Equals("MF014") || am.ModelGroup.Equals("CP013")
                                || am.ModelGroup.Equals("MF028") || am.ModelGroup.Equals("MF029") || am.ModelGroup.Equals("MF030")
                                || am.ModelGroup.Equals("CP015")
                                )
                            {
                                am.CanBeDestination = false;
                            }
                        }
                        else
                        {
                            am.CanBeDestination = true;
                            am.CanBeSource = true;
                        }

                        // Stops at the first matching entry, so a later element with the same name
                        // attribute is never read.
                        break;
                    }
                }

            }
            return am;
        }
        #endregion

        #region 读取设备的Generation信息
        /// <summary>
        /// Reads a modeltype attribute into the AccountController.DeviceGenerations enum, a
        /// different enum from the AccountModel one used in LoadAccountModel. It returns Unknown
        /// when no node or attribute is found, and Enum.Parse throws ArgumentException on a value
        /// that names no member.
        /// </summary>
        private AccountController.DeviceGenerations LoadModelGen(string modelName)
        {
            AccountController.DeviceGenerations dg = AccountController.DeviceGenerations.Unknown;
            if (document == null)
            {
                ThrowNotInitedException(this);
            }
            XmlNode node = document.SelectSingleNode(string.Format(model_list, modelName));
            if (node != null)
            {
                XmlAttribute modeltype_Attr = node.Attributes[Modeltype];
                if (modeltype_Attr != null)
                {
                    string value = modeltype_Attr.Value;
                    dg = (AccountController.DeviceGenerations)Enum.Parse(typeof(AccountController.DeviceGenerations), value);
                }
            }
            return dg;
        }
        #endregion

        #region 读取并添加设备支持信息

        /// <summary>
        /// Per-load scratch state that carries parsed attribute values from the attribute loop in
        /// LoadAccountModel into SupportHandle and SupportMediaHandle. The fields are reset at the
        /// start of each load, and because they are instance fields shared by every call,
        /// overlapping loads on one handler would overwrite each other's values.
        /// </summary>
        private bool IsMFP;
        private bool IsColor;
        private uint mediatype;
        private uint mediasize;

        #region --- Support Handling
        /// <summary>
        /// Fills the counter list and the feature flags from the multifunction and colour flags
        /// together with the already-set IsSingleColor and DeviceGeneration. The four if/else-if
        /// branches cover all four flag combinations, so exactly one counter set is written after
        /// the list is cleared.
        /// </summary>
        private AccountModel SupportHandle(AccountModel modelInfo, bool isMFP, bool isColor)
        {
            //添加Counter支持类型
            modelInfo.Supportlist_balance.Clear();
            // Colour multifunction device. An SF model with IsSingleColor gets 10 counters:
            // TotalPrint, TotalFullColorPrint, TotalMonoColorPrint, CopyTotal, CopyFullColor,
            // CopyMonoColor, PrinterTotal, PrinterFullColor, ScanTotal and FaxSend. A non-SF model
            // without IsSingleColor gets 8, with ScanOther in place of ScanTotal.
            if (isMFP && isColor)
            {
                modelInfo.Supportlist_balance.Add(TOTAL_PRINT);
                modelInfo.Supportlist_balance.Add(TOTAL_FULL_COLOR);

                // The mono-colour counters for total and copy are added only in this branch. The
                // monochrome multifunction branch ignores IsSingleColor.
                if (modelInfo.IsSingleColor)
                    modelInfo.Supportlist_balance.Add(TOTAL_MONO_COLOR);

                modelInfo.Supportlist_balance.Add(COPY_TOTAL);
                modelInfo.Supportlist_balance.Add(COPY_FULL_COLOR);
                if (modelInfo.IsSingleColor)
                    modelInfo.Supportlist_balance.Add(COPY_MONO_COLOR);

                modelInfo.Supportlist_balance.Add(PRINTER_TOTAL);
                modelInfo.Supportlist_balance.Add(PRINTER_FULL_COLOR);

                // The generation chooses which scan counter name is used. Exactly one of ScanTotal
                // or ScanOther is added.
                if (modelInfo.DeviceGeneration == AccountModel.DeviceGenerations.SF)
                { modelInfo.Supportlist_balance.Add(SCAN_TOTAL); }
                else
                {
                    modelInfo.Supportlist_balance.Add(SCAN_OTHER);
                }

                modelInfo.Supportlist_balance.Add(FAX_SEND);
            }
            else if (isMFP && !isColor)
            {
                // Monochrome multifunction device. It gets 5 counters: total, copy, printer, one
                // scan counter chosen by generation, and FaxSend.
                modelInfo.Supportlist_balance.Add(TOTAL_PRINT);
                modelInfo.Supportlist_balance.Add(COPY_TOTAL);
                modelInfo.Supportlist_balance.Add(PRINTER_TOTAL);

                if (modelInfo.DeviceGeneration == AccountModel.DeviceGenerations.SF)
                { modelInfo.Supportlist_balance.Add(SCAN_TOTAL); }
                else
                {
                    modelInfo.Supportlist_balance.Add(SCAN_OTHER);
                }

                modelInfo.Supportlist_balance.Add(FAX_SEND);
            }
            else if (!isMFP && isColor)
            {
                // A colour device that is not multifunction gets only the two printer counters.
                modelInfo.Supportlist_balance.Add(PRINTER_TOTAL);
                modelInfo.Supportlist_balance.Add(PRINTER_FULL_COLOR);
            }
            else if (!isMFP && !isColor)
            {
                // A monochrome device that is not multifunction gets the single PrinterTotal
                // counter.
                modelInfo.Supportlist_balance.Add(PRINTER_TOTAL);
            }

            //添加AccountMode支持模式
            if (isMFP)
            {
                // The main account mode is supported exactly when the device is multifunction.
                modelInfo.Support_AccountModeMain = true;
            }
            else
            {
                modelInfo.Support_AccountModeMain = false;
            }

            //添加ErrorReport支持设定
            if (modelInfo.DeviceGeneration.Equals(AccountModel.DeviceGenerations.SF))
            {
                // Error reporting is on for every SF model. The per-setting variant is on only
                // when the SF model is not multifunction.
                modelInfo.Support_ErrorReport = true;
                if (isMFP)
                { modelInfo.Support_ErrorReport_EachSetting = false; }
                else
                { modelInfo.Support_ErrorReport_EachSetting = true; }
            }
            else
            {
                // No model of another generation supports either error-report option.
                modelInfo.Support_ErrorReport = false;
                modelInfo.Support_ErrorReport_EachSetting = false;
            }

            //添加Cancel If Exceede Limit Or Illegal Account.支持
            if (isMFP)
            {
                // Every multifunction model, whatever its generation, gets alert-only handling for
                // exceeded limits and no cancel for illegal accounts.
                modelInfo.Support_Cancel_IllegalAccount = false;
                modelInfo.Support_Cancel_Exceeded_AlertOnly = true;
            }
            else
            {
                // Among models that are not multifunction, SF gets both cancel options and every
                // other generation gets neither.
                if (modelInfo.DeviceGeneration.Equals(AccountModel.DeviceGenerations.SF))
                {
                    modelInfo.Support_Cancel_IllegalAccount = true;
                    modelInfo.Support_Cancel_Exceeded_AlertOnly = true;

                }
                else
                {
                    modelInfo.Support_Cancel_IllegalAccount = false;
                    modelInfo.Support_Cancel_Exceeded_AlertOnly = false;
                }
            }
            return modelInfo;
        }

        /// <summary>
        /// Appends media types and sizes chosen by numeric codes. Neither list is cleared first, so
        /// it relies on LoadAccountModel passing each newly created model exactly once. Codes
        /// outside the listed cases, including 0, leave the list unchanged.
        /// </summary>
        private AccountModel SupportMediaHandle(AccountModel modelInfo, uint mediatype, uint mediasize)
        {
            // The media type codes select fixed lists. Code 1 gives 25 entries, and codes 2 to 8
            // are variations of that list.
            switch (mediatype)
            {
                // This is the base list of 25: ALL, 16 named media types including ROUGH and
                // COATED, and CUSTOM1 to CUSTOM8.
                case 1:
                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(TRANSPARENCY);
                    modelInfo.Media_Type.Add(PREPRINTED);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(ROUGH);
                    modelInfo.Media_Type.Add(LETTERHEAD);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(PREPUNCHED);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(COATED);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
                // Same as code 1 without COATED, which gives 24 entries.
                case 2:
                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(TRANSPARENCY);
                    modelInfo.Media_Type.Add(PREPRINTED);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(ROUGH);
                    modelInfo.Media_Type.Add(LETTERHEAD);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(PREPUNCHED);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
                // Same as code 1 without ROUGH, which gives 24 entries.
                case 3:
                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(TRANSPARENCY);
                    modelInfo.Media_Type.Add(PREPRINTED);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(LETTERHEAD);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(PREPUNCHED);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(COATED);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
                // Same as code 1 without ROUGH and COATED, which gives 23 entries.
                case 4:
                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(TRANSPARENCY);
                    modelInfo.Media_Type.Add(PREPRINTED);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(LETTERHEAD);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(PREPUNCHED);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
                // Same as code 1 plus INDEX_TAB_DIVIDERS, which is inserted before THICK, giving
                // 26 entries.
                case 5:
                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(TRANSPARENCY);
                    modelInfo.Media_Type.Add(PREPRINTED);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(ROUGH);
                    modelInfo.Media_Type.Add(LETTERHEAD);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(PREPUNCHED);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(COATED);
                    modelInfo.Media_Type.Add(INDEX_TAB_DIVIDERS);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
                // Same as code 5 without ROUGH, which gives 25 entries.
                case 6:
                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(TRANSPARENCY);
                    modelInfo.Media_Type.Add(PREPRINTED);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(LETTERHEAD);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(PREPUNCHED);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(COATED);
                    modelInfo.Media_Type.Add(INDEX_TAB_DIVIDERS);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
                // This reduced list drops TRANSPARENCY, PREPRINTED, LETTERHEAD and PREPUNCHED from
                // code 1, which gives 21 entries.
                case 7:
                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(ROUGH);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(COATED);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
                // Same as code 7 without ROUGH, which gives 20 entries.
                case 8:
                    modelInfo.Media_Type.Add(ALL);
                    modelInfo.Media_Type.Add(PLAIN);
                    modelInfo.Media_Type.Add(LABELS);
                    modelInfo.Media_Type.Add(BOND);
                    modelInfo.Media_Type.Add(RECYCLE);
                    modelInfo.Media_Type.Add(VELLUM);
                    modelInfo.Media_Type.Add(COLOR);
                    modelInfo.Media_Type.Add(ENVELOPE);
                    modelInfo.Media_Type.Add(CARDSTOCK);
                    modelInfo.Media_Type.Add(COATED);
                    modelInfo.Media_Type.Add(THICK);
                    modelInfo.Media_Type.Add(HIGH_QUALITY);
                    modelInfo.Media_Type.Add(CUSTOM1);
                    modelInfo.Media_Type.Add(CUSTOM2);
                    modelInfo.Media_Type.Add(CUSTOM3);
                    modelInfo.Media_Type.Add(CUSTOM4);
                    modelInfo.Media_Type.Add(CUSTOM5);
                    modelInfo.Media_Type.Add(CUSTOM6);
                    modelInfo.Media_Type.Add(CUSTOM7);
                    modelInfo.Media_Type.Add(CUSTOM8);
                    break;
            }

            // The media size codes select fixed lists. Each list starts with NONE and is added in
            // the order shown.
            switch (mediasize)
            {
                // Eleven sizes, covering A3 down to A5 plus the folio, ledger, legal, letter and
                // statement sizes.
                case 1:
                    modelInfo.Media_Size.Add(NONE);
                    modelInfo.Media_Size.Add(A3);
                    modelInfo.Media_Size.Add(B4);
                    modelInfo.Media_Size.Add(A4);
                    modelInfo.Media_Size.Add(B5);
                    modelInfo.Media_Size.Add(A5);
                    modelInfo.Media_Size.Add(FOLIO);
                    modelInfo.Media_Size.Add(LEDGER);
                    modelInfo.Media_Size.Add(LEGAL);
                    modelInfo.Media_Size.Add(LETTER);
                    modelInfo.Media_Size.Add(STATEMENT);
                    break;
                // Eight sizes: the same as code 1 without A3, B4 and LEDGER.
                case 2:
                    modelInfo.Media_Size.Add(NONE);
                    modelInfo.Media_Size.Add(A4);
                    modelInfo.Media_Size.Add(B5);
                    modelInfo.Media_Size.Add(A5);
                    modelInfo.Media_Size.Add(FOLIO);
                    modelInfo.Media_Size.Add(LEGAL);
                    modelInfo.Media_Size.Add(LETTER);
                    modelInfo.Media_Size.Add(STATEMENT);
                    break;
            }

            return modelInfo;
        }
        #endregion

        #endregion
    }
}
