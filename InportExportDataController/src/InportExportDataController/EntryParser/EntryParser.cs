/*
 * Base class for the entry parsers, sharing a zipPassword field and helper methods. Subclasses
 * assign zipPassword before serializing entry files. setHeaderModelInfo derives model, colour and
 * machine code from the FileInfomation singleton's conversion settings. The path helpers join
 * strings with a backslash, and IsSetupTool and IsID_Register test for marker files in the
 * application base directory.
 */
using System;
using System.IO;
using System.Reflection;

namespace InportExportDataController.EntryParser
{
    abstract class EntryParser
    {
        /// <summary>
        /// Null until a subclass assigns it, as DeviceNetworkGroupEntryParsser.xmlToEntry does
        /// before serializing.
        /// </summary>
        public String zipPassword;

        #region 内部メソッド
        /// <summary>
        /// ヘッダー情報を設定
        /// </summary>
        /// <returns>ヘッダー情報</returns>
        public ObjectConverter.HeaderInfo setHeaderModelInfo()
        {
            ObjectConverter.HeaderInfo headerInfo = new ObjectConverter.HeaderInfo();

            // Comparisons are exact and case-sensitive. "4IN1", null or any other value falls
            // through to MODEL_ALL.
            if (FileInfomation.getInstance().ConvInfo_ModelType == "4in1")
            {
                headerInfo.model = ObjectConverter.MODEL_TYPE.MODEL_4IN1;
            }
            else if (FileInfomation.getInstance().ConvInfo_ModelType == "3in1")
            {
                headerInfo.model = ObjectConverter.MODEL_TYPE.MODEL_3IN1;
            }
            else if (FileInfomation.getInstance().ConvInfo_ModelType == "Printer")
            {
                headerInfo.model = ObjectConverter.MODEL_TYPE.PRINTER_MODEL;
            }
            else
            {
                headerInfo.model = ObjectConverter.MODEL_TYPE.MODEL_ALL;
            }

            // Likewise, only "Color" and "Mono" match; anything else gives UNKNOWN_MODEL.
            if (FileInfomation.getInstance().ConvInfo_ColorType == "Color")
            {
                headerInfo.color_type = ObjectConverter.COLOR_TYPE.COLOR_MODEL;
            }
            else if (FileInfomation.getInstance().ConvInfo_ColorType == "Mono")
            {
                headerInfo.color_type = ObjectConverter.COLOR_TYPE.MONO_MODEL;
            }
            else
            {
                headerInfo.color_type = ObjectConverter.COLOR_TYPE.UNKNOWN_MODEL;
            }
            headerInfo.machine_code = FileInfomation.getInstance().ConvInfo_ModelCode;

            return headerInfo;
        }

        ///<summary>
        /// ダミーファイルパスを取得する
        /// </summary>
        /// <para name="targetFileType">ファイル名</para>
        /// <returns>ファイルパス</returns>
        public String getDummyFile(String targetFileType)
        {
            String ret = "";

            //実行フォルダ取得
            Assembly MyAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            // Uses the location of the entry assembly, or of the executing assembly when there is
            // no entry assembly. For example, "IEP_UA_S7" resolves to <dir>\DummyFile\IEP_UA_S7,
            // and the file's existence is not checked here.
            String path = MyAssembly.Location;
            String dir = Path.GetDirectoryName(path);

            ret = dir + @"\DummyFile\" + targetFileType;

            return ret;
        }

        /// <summary>
        /// ファイルパスを生成
        /// </summary>
        /// <para name="srcPath">ファイルパス</para>
        /// <para name="targetFileName">ファイル名</para>
        /// <returns>生成されたファイルパス</returns>
        public String createFilePath(String srcPath, String targetFileName)
        {
            String ret = "";

            // Plain concatenation: "out" and "IEP_UA_S7" give "out\IEP_UA_S7".
            ret = srcPath + @"\" + targetFileName;

            return ret;
        }

        /// <summary>
        /// ファイルパスを生成
        /// </summary>
        /// <para name="U917FilePath">ファイルパス</para>
        /// <para name="targetFileName">ファイル名</para>
        /// <returns>生成されたファイルパス</returns>
        public String getFIlePath(String U917FilePath, String targetFileName)
        {
            String ret = "";

            // Takes the directory of U917FilePath, so the result names a sibling file beside it.
            ret = Path.GetDirectoryName(U917FilePath) + @"\" + targetFileName;

            return ret;
        }

        /// <summary>
        /// セットアップツールチェック
        /// </summary>
        /// <returns>設定ツールであるかどうか</returns>
        public bool IsSetupTool()
        {
            String IsSetupToolNameFullPath = System.AppDomain.CurrentDomain.BaseDirectory + "SetupToolConf";
            // Only the presence of SetupToolConf in the base directory matters; its contents are
            // not read.
            if (File.Exists(IsSetupToolNameFullPath))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ID_Registerチェック
        /// </summary>
        /// <returns>ID_Registerであるかどうか</returns>
        public bool IsID_Register()
        {
            String IsID_RegisterNameFullPath = System.AppDomain.CurrentDomain.BaseDirectory + "IDRConf";
            // Same presence-only check, for IDRConf.
            if (File.Exists(IsID_RegisterNameFullPath))
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
