/*
 * Sorts ListView rows by the text in one column and reverses the result when the order is not
 * ascending. A column named ACCOUNT_ID is compared as numbers, with leading zeros counted first. A
 * column named IP_ADDRESS is compared after both values pass through
 * DeviceInfoMemoryDB.GetUniformedIpAddress. Any other column is compared as ordinal text. If a
 * comparison throws, that pair falls back to ordinal text, so one bad cell does not stop a sort.
 */
namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using Fenvevo.Device.Data.DeviceInfoData;

    public class AccountItemComparer : IComparer
    {
        /// <summary>
        /// Compare Sort order dependency
        /// </summary>
        private readonly int sortOrderModifier;

        /// <summary>
        /// Column header
        /// </summary>
        private ColumnHeader column;

        /// <summary>
        /// A null column throws at once, so Compare can read the column's Index and Name without
        /// checking.
        /// </summary>
        public AccountItemComparer(ColumnHeader column, SortOrder sortOrder)
        {
            if (column == null)
            {
                throw new ArgumentNullException("AddAccounts.AccountIDItemComparer: The ColumnHeader can not be null");
            }

            this.column = column;
            // Only Ascending gives 1; Descending and None both give -1 and reverse every result.
            this.sortOrderModifier = sortOrder == SortOrder.Ascending ? 1 : -1;
        }

        /// <summary>
        /// Compare Value for sorting item of listview
        /// </summary>
        /// <param name="xvalue">x object</param>
        /// <param name="yvalue">y object</param>
        /// <returns>int as Compare Value</returns>
        public int Compare(object xvalue, object yvalue)
        {
            int compareValue = 0;
            // Both arguments are cast to ListViewItem and read at the column's Index, so each item
            // needs a sub-item at that position.
            string xtext = ((ListViewItem)xvalue).SubItems[this.column.Index].Text;
            string ytext = ((ListViewItem)yvalue).SubItems[this.column.Index].Text;

            try
            {
                if (this.column.Name == "ACCOUNT_ID")
                {
                    // long.Parse throws on empty, non-digit or out-of-range text, and the catch
                    // below then compares that pair as raw text.
                    long x = long.Parse(xtext);
                    long y = long.Parse(ytext);

                    // Counts leading zeros by stripping one character at a time. "007" gives 2,
                    // and "0" gives 1, because the loop stops once the string is empty.
                    int xProceedingZero = 0;
                    for (string temp = string.Copy(xtext); temp.StartsWith("0"); temp = temp.Remove(0, 1)) 
                    { 
                        xProceedingZero++; 
                    }

                    int yProceedingZero = 0;
                    for (string temp = string.Copy(ytext); temp.StartsWith("0"); temp = temp.Remove(0, 1)) 
                    { 
                        yProceedingZero++; 
                    }
                    
                    // More leading zeros sort first: for x "12" and y "007", 2.CompareTo(0) is 1,
                    // so "007" comes before "12". Only equal counts fall through to the numeric
                    // value, which puts "5" before "12".
                    compareValue = yProceedingZero.CompareTo(xProceedingZero);
                    if (compareValue == 0)
                    {
                        compareValue = x.CompareTo(y);  
                    }                  
                }
                else if (this.column.Name == "IP_ADDRESS")
                {
                    string x = DeviceInfoMemoryDB.GetUniformedIpAddress(xtext);
                    string y = DeviceInfoMemoryDB.GetUniformedIpAddress(ytext);
                    compareValue = string.Compare(x, y, StringComparison.Ordinal);
                }
                else
                {
                    compareValue = string.Compare(xtext, ytext, StringComparison.Ordinal);
                }
            }
            catch (Exception)
            {
                compareValue = string.Compare(xtext, ytext, StringComparison.Ordinal);
            }

            // Multiplying by the modifier keeps one code path for both directions.
            return compareValue * this.sortOrderModifier;
        }
    }
}
