using System.Collections;

namespace InportExportDataController
{
    /// <summary>
    /// Interface to CSVParser Class
    /// </summary>
    public interface CSVParser
    {
        /// <summary>
        /// Method to Parse CSV Data
        /// </summary>
        /// <param name="csvDataList">The parsed data</param>
        void parseCSVData(ArrayList csvDataList);

        /// <summary>
        /// Method to Parse XML Data
        /// </summary>
        /// <param name="xmlFilePath">The XML file path</param>
        /// <returns>The XML Data in ArrayList</returns>
        ArrayList parseXMLData(string xmlFilePath);
    }
}
