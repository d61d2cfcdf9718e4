/*
 * Holds a copier together with a file name and a model name, all fixed at construction and not
 * exposed.
 */
using Application;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;

namespace WELMEVIO.SetupToolUtilites
{
    public class CopierInitalizer 
    {
        private readonly IMultiSetCopier copier;
        private readonly string fileName;
        private readonly string modelName;

        public CopierInitalizer(IMultiSetCopier cpr, string fName, string mName)
        {
            copier = cpr;
            fileName = fName;
            modelName = mName;
        }
    }
}
