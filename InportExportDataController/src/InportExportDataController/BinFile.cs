using InportExportDataController;
using System.IO;
using System.IO.Compression;

using Fenvevo.Core.Xml;//解凍

namespace InportExportDataController
{
/// <summary>
/// protectedModelInfoはなぜ必要かというと、この時点では
/// まだOpenFileDialogでファイルを選ばれていないため、
/// BinMaker->setModelInfo()が呼べないから
/// </summary>
public class BinFile: Files
{
    private int modelInfo = 0;
    private int fileInfo = 0;

    public BinFile()
    {
    }
    /// <summary>
    /// //make file, name=["file Path"].bin
    /// </summary>
    /// <param name="csvFilePath"></param>
    public void createFile(string csvFilePath) 
    {
        createBinFromCSV(csvFilePath);
    }
    
    /// <summary>
    /// Bin 圧縮
    /// </summary>
    /// <param name="csvFilePath">csvファイルのURL.必要なのはフォルダ名</param>
    /// <returns></returns>
    private string createBinFromCSV(string csvFilePath){
        ZipFileClr fileZip = new ZipFileClr(csvFilePath);
        fileZip.Zip(modelInfo);
        return "pass";
    }
}
}
