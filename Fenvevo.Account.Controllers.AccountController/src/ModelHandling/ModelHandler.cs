/*
 * Keeps one lazily created instance that, when built, first initializes an
 * AccountModelGroupHandler and then loads the OID dictionary through AccountMibHandler. It then
 * hands out both, and neither is reloaded later. Any exception from either load escapes
 * GetModelHandler.
 */
using System.Collections.Generic;

namespace Fenvevo.Account.Controllers.AccountController.ModelHandling
{
	public class ModelHandler
	{
		private static ModelHandler theOnlyOneInstance = null;

		private ModelHandler()
		{
			this.LoadModelsData();
			this.LoadAccountMibs();
		}

		public static ModelHandler GetModelHandler()
		{
			// If the constructor throws, the field stays null and the next call tries the whole
			// load again.
			if (theOnlyOneInstance == null)
			{
				theOnlyOneInstance = new ModelHandler();
			}

			return theOnlyOneInstance;
		}


		private void LoadModelsData()
		{
			accountGroupModelHandler = new AccountModelGroupHandler();
			accountGroupModelHandler.Init();
		}


		private void LoadAccountMibs()
		{
			AccountMibHandler accountMibHandler = new AccountMibHandler();
			accountMibHandler.Init();
			// Null when the OID file lacks its root element, and GetMibDictionary then returns
			// that null.
			userMibDictionary = accountMibHandler.GetOids();
		}

		public AccountModelGroupHandler GetAccountModelGroupHandler()
		{
			return accountGroupModelHandler;
		}

		public Dictionary<string, string> GetMibDictionary()
		{
			return userMibDictionary;
		}


		private AccountModelGroupHandler accountGroupModelHandler;
		/// <summary>
		/// Returns the same object as GetAccountModelGroupHandler.
		/// </summary>
		public AccountModelGroupHandler AccountGroupModelHandler
		{
			get			{
				return accountGroupModelHandler;
			}
		}

		private Dictionary<string, string> userMibDictionary;
	}

}
