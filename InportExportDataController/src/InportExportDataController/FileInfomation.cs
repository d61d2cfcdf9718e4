using System.Collections;
using System.Collections.Generic;

namespace InportExportDataController
{
    /// <summary>
    /// What the setup tool and the parsers share about the file being converted (one instance).
    /// </summary>
    public class FileInfomation
    {
        /// <summary>The element of the account settings in the model column maps.</summary>
        public const string ACCOUNT_SETTING_XML_TAG_AC2 = "AC2";

        private static readonly FileInfomation instance = new FileInfomation();

        /// <summary>The editor's XML file that the last open wrote.</summary>
        public string XMLTempFilePath;
        /// <summary>The model: 1..16 the older models (Constants.MODEL_INFO_*), 17 the newer ones.</summary>
        public int ModelInfo;
        /// <summary>The kind of data (Constants.FILE_TYPE_*).</summary>
        public int TypeInfo;
        /// <summary>The model header of an older model's files, e.g. "02H7v103".</summary>
        public string HeaderInfo;
        /// <summary>Where a save writes the device files.</summary>
        public string SaveFolderPath;
        /// <summary>The newer model's machine code, type ("4in1", "3in1", "Printer") and color type ("Color", "Mono").</summary>
        public string ConvInfo_ModelCode;
        public string ConvInfo_ModelType;
        public string ConvInfo_ColorType;
        /// <summary>The machine codes of the models whose files are protected by a password.</summary>
        public readonly List<string> ModelsWithPassword = new List<string> { "0C2N", "0C2G", "0C2L" };

        private FileInfomation()
        {
            setDefautVale();
        }

        public static FileInfomation getInstance()
        {
            return instance;
        }

        public void setDefautVale()
        {
            XMLTempFilePath = HeaderInfo = SaveFolderPath = ConvInfo_ModelCode = ConvInfo_ModelType = ConvInfo_ColorType = "";
            ModelInfo = TypeInfo = 0;
        }
    }

    /// <summary>
    /// The CSV data of one settings file of an older model: row 0 the header; rows read are string[], rows written
    /// ArrayLists of strings.
    /// </summary>
    public class CSVFile
    {
        /// <summary>The model (as FileInfomation.ModelInfo).</summary>
        public int ModelInfo;
        /// <summary>The kind of file (TypeInfomation).</summary>
        public int TypeInfo;
        public ArrayList CSVDataList = new ArrayList();
    }

    /// <summary>The older models (FileInfomation.ModelInfo), named by their development names.</summary>
    public enum ModelInfomation
    {
        MODEL_INFO_MIU = 1, MODEL_INFO_ARDEN_FX, MODEL_INFO_ARDEN_LT, MODEL_INFO_BRIE, MODEL_INFO_GOODAY, MODEL_INFO_QUOTE,
        MODEL_INFO_PANO_LT_FX, MODEL_INFO_PANO_LT, MODEL_INFO_ARDEN_5, MODEL_INFO_ARDEN_5_MIU_S, MODEL_INFO_ARDEN_5_BASIC,
        MODEL_INFO_RIPPLE_LT, MODEL_INFO_ARDEN_5_LITE, MODEL_INFO_RIPPLE_LT_3, MODEL_INFO_RIPPLE_LT_2, MODEL_INFO_CHROMIUM_A
    }

    /// <summary>The kinds of CSV file of the older models (CSVFile.TypeInfo): AD1, AD2, OT, AC1, AC2, UA1 .. UA7.</summary>
    public enum TypeInfomation
    {
        TYPE_INFO_AD = 1, TYPE_INFO_AD_MERGE, TYPE_INFO_ONETOUCH, TYPE_INFO_AC_FAX, TYPE_INFO_AC_SCAN, TYPE_INFO_USER_OLD,
        TYPE_INFO_USER_NEW, TYPE_INFO_USER_MUTI_OLD, TYPE_INFO_USER_MUTI_NEW, TYPE_INFO_USER_XL, TYPE_INFO_USER_XL_MERGE, TYPE_INFO_USER_SL
    }
}
