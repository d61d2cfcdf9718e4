using System;
using System.Collections.Generic;


namespace Fenvevo.Account.Data.AccountInfoData
{
	/// <summary>
    /// This class used to describe the Object in DataBase and can be nested.
	/// </summary>
	public class ObjectE
	{
		//This list is to save the objective's identities, 
        //1. If there are nested Objects, the most upper object has 
        //only one identity, other lower ones have the same identities with their higher ones; 
        //This sequence MUST be AS the SAME as the primary key combination in Database. 
        //2. This list will be used to identify an object uniquely

		private List<object> ids;
		
        private string tableName;
		
		//This PropertyCollection is to describe the properties except the identities
        //of the current objective.
        private PropertyCollection properties;

		//The object's lower objects. The constructor creates an empty list.
        private List<ObjectE> innerObjects;

		public PropertyCollection Properties
		{
			get
			{
				return properties;
			}
		}
		
        public List<object> IDs
        {
            get 
            {
                return ids;
            }
        }

		public List<ObjectE> InnerObjects
		{
			get 
            {
                return innerObjects;
            }
            set 
            {
                innerObjects = value;
            }
		}

        public string TableName
        {
            get
            {
                return tableName;
            }
            set 
            {
                tableName = value;
            }
        }

		public ObjectE(params object[] idArg)
		{
            this.ids = new List<object>(idArg);
            this.properties = new PropertyCollection(ids);
            this.innerObjects = new List<ObjectE>();
		}
	}
}	
