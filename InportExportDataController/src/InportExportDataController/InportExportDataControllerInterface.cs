/*
 * Declares the contracts that host tools call: a lone file-creation hook, one interface that
 * reopens CSV and saves XML, and one that also starts new files and converts CSV.
 */
using System;
using System.Collections;

namespace InportExportDataController
{
    /// <summary>
    /// createFile returns nothing, so a failure can only reach the caller as an exception.
    /// </summary>
    public interface Files
    {
        void createFile(String pass);
    }

    // 認証デバイス登録ツール呼び出し用インターフェイス
    public interface IDRegisterInterface
    {
        /// <summary>
        /// CSVファイルから再設定
        /// </summary>
        void onOpen(String csvFilePath, String password);
        /// <summary>
        /// XMLファイル保存
        /// </summary>
        ArrayList onSave(String xmlFilePath, String password);
    };


    // 複合ツール呼び出し用インターフェイス
    public interface SetupTool2Interface
    {
        //新規作成
        void newFile();
        /// <summary>
        /// CSVファイルから再設定
        /// </summary>
        void onOpen(String csvFilePath, String zipPassword);
        /// <summary>
        /// バイナリ変換
        /// </summary>
        void onConvert(String csvFilePath);
        /// <summary>
        /// XMLファイル保存
        /// </summary>
        ArrayList onSave(String xmlFilePath, String zipPassword);
    }
}
