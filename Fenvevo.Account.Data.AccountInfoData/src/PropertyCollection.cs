/*
 * Holds an ObjectE's non-identity properties as a name-to-value dictionary backed by a Hashtable,
 * next to the identity list it was built with. ObjectE's constructor passes in its own ids list,
 * so both objects share one list. Each IDictionary member forwards to the Hashtable: the indexer
 * reads a missing name as null, and its setter adds or overwrites.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace Fenvevo.Account.Data.AccountInfoData
{
	public class PropertyCollection : IDictionary
	{
		Hashtable items; 
        
        List<object> ids;

        public List<object> IDs
        {
            get 
            {
                return ids;
            }
            set
            {
                ids = value;
            }

        }

        public PropertyCollection(List<object> idArg)
		{
			items = new Hashtable();
            // Stores the passed reference, not a copy, so changes through either IDs property are
            // seen by both objects.
            ids = idArg;
		}
		#region IDictionary Members

        public bool IsReadOnly
        {
            get { return false; }
        }

		public bool Contains(object property)
		{
			return items.Contains(property);
		}

        public bool IsFixedSize
        {
            get 
            {
                return false;
            }
        }

        public void Remove(object property)
        {
            if (property == null)
			throw new ArgumentNullException("property");
			
            items.Remove(property);
        }

		public void Clear()
		{
			items.Clear();
		}

		/// <summary>
		/// Hashtable.Add throws when the name is already present; use the indexer to overwrite.
		/// </summary>
		public void Add(object property, object value)
		{
			items.Add(property, value);
		}

		ICollection IDictionary.Keys
		{
			get { return items.Keys; }
		}

        public ICollection PropertyNames
        {
            get
            {
                return items.Keys;
            }
        }

        public ICollection Values
		{
           get { return items.Values; }
        }

		public object this[object property]
		{
			get
			{
				if (items.Contains(property))
				{
					return items[property];
				}

				return null;
			}


			// Setting "x" twice leaves one entry holding the second value, since the first set
			// goes through Add and the second replaces it.
			set
			{
				if (items.Contains(property))
				{
					items[property] = value;
				}
				else
				{
					this.Add(property, value);
				}
			}

        }
		#endregion

		#region IDictionaryEnumerator Members
		public IDictionaryEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
		#endregion

		#region ICollection Members
        public bool IsSynchronized
        {
            get { return false; }
        }

		public object SyncRoot
		{
			get 
			{
				return items.SyncRoot;
			}
		}

		public int Count
		{
			get { return items.Count; }
		}

		public void CopyTo(Array array, int index)
		{
			items.CopyTo(array, index);
		}
		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			// Returns the same enumerator as the public GetEnumerator, so both yield
			// DictionaryEntry items.
			return ((IDictionary) this).GetEnumerator();
		}

		#endregion
	}
}
