/*
 * Exposes the account information view to the workbench by overriding DefaultManagerView members
 * and forwarding nearly every one to the AccountInfo singleton. That singleton holds the current
 * content view, selection, search criteria, refresh flags and toolbar state, and this class keeps
 * no state of its own. Select has to run before any drop check, because it stores this view as the
 * singleton's ActiveManagerView, which SupportDrop then reads. The clipboard members check
 * AccountInfo.Inited first, while the other forwarders call the singleton directly. Deleting a
 * quick view is announced through the global event manager rather than handled by the singleton.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workspace;
using System.Drawing;
using Fenvevo.Account.Applications.AccountInfo.Resources;
using Fenvevo.Core.Services;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Account.Applications.AccountInfo
{
    using Account = Fenvevo.Account.Applications.AccountInfo;
    /// <summary>
    /// An adapter with no fields, so two instances show the same selection, search and refresh
    /// state taken from AccountInfo.Instance.
    /// </summary>
    public class AccountInfoManagerView : DefaultManagerView
    {
        #region ManagerView Interface

        /// <summary>
        /// The setter ignores its value, so the content shown is always the view the singleton
        /// currently reports.
        /// </summary>
        public override Control ContentView
        {
            get
            {
                return Account.AccountInfo.Instance.CurContentView;
            }
            set { }
        }

        public override int SelectedItemCount
        {
            get
            {
                return Account.AccountInfo.Instance.SelectedIDCount;
            }
        }

        public override List<string> SelectedItemIds
        {
            get
            {
                return Account.AccountInfo.Instance.SelectedIds;
            }
        }

        public override string DisplaySearchCriteria
        {
            get
            {
                return Account.AccountInfo.Instance.DisplaySearchCriteria;
            }
        }

        public override string SearchCriteria
        {
            get
            {
                return Account.AccountInfo.Instance.SearchCriteria;
            }
        }

        // For items
        public override string DisplayItemsCriteria
        {
            get
            {
                // The workbench's generic item criteria is served by the singleton's accounting
                // criteria string.
                return Account.AccountInfo.Instance.DisplayAccountingCriteria;
            }
        }

        public override string QuickSearchCriteria
        {
            get
            {
                return Account.AccountInfo.Instance.QuickSearchCriteria;
            }
        }

        public override string QuickSearchText
        {
            get
            {
                return Account.AccountInfo.Instance.QuickSearchText;
            }
        }

        public override int DisplayItemTotalCount
        {
            get
            {
                // The generic item total is the singleton's account total count.
                return Account.AccountInfo.Instance.DisplayAccountTotalCount;
            }
        }

        public override void SelectAll()
        {
            Account.AccountInfo.Instance.SelectAll();
        }

        public override void Cut()
        {
            // Cut, Paste and Copy return at once until AccountInfo reports it is initialized, so
            // shortcuts or menu clicks made early never reach a singleton that is not ready.
            if (!Account.AccountInfo.Inited)
                return;
            Account.AccountInfo.Instance.Cut();
        }

        public override void Paste()
        {
            if (!Account.AccountInfo.Inited)
                return;
            Account.AccountInfo.Instance.Paste();
        }

        public override void Copy()
        {
            if (!Account.AccountInfo.Inited)
                return;
            Account.AccountInfo.Instance.Copy();
        }

        public override bool EnablePaste
        {
            get
            {
                // Reports false before initialization so the paste command stays disabled, which
                // matches the early return in Paste.
                if (!Account.AccountInfo.Inited)
                    return false;
                return Account.AccountInfo.Instance.EnablePaste;
            }
        }

        public override void FocusQuickSearch()
        {
            Account.AccountInfo.Instance.FocusQuickSearch();
        }

        public override void Select(ICSharpCode.Core.Properties quickViewProperties)
        {
            // The active view is set before showing, so later calls such as SupportDrop compare
            // against the view the user picked.
            Account.AccountInfo.Instance.ActiveManagerView = this;
            Account.AccountInfo.Instance._Show(quickViewProperties);
        }

        public override ICSharpCode.Core.Properties AddQuickView(int nQVType)
        {
            // The only difference between adding and updating is that this call passes true to
            // GetViewProperties and UpdateQuickView passes false.
            return Account.AccountInfo.Instance.GetViewProperties(nQVType, true);
        }

        public override bool DeleteQuickView(ICSharpCode.Core.Properties quickViewProperties)
        {
            // Only a view with a non-empty Id raises the deletion event, but the method returns
            // true either way.
            if(!string.IsNullOrEmpty(quickViewProperties["Id"]))
            {
                GlobalEventArgs eventArgs = new GlobalEventArgs("DELETED_MY_VIEW");
                eventArgs["Id"] = quickViewProperties["Id"];
                // Fired asynchronously with a null sender, so listeners may handle the removal
                // after this method has returned.
                EventManagerFactory.GetEventManager().FireAsynchronizedEvent(eventArgs.EventType, null, eventArgs);
            }         
            return true;
        }

        public override ICSharpCode.Core.Properties UpdateQuickView(int nQVType)
        {
            ICSharpCode.Core.Properties properties = Account.AccountInfo.Instance.GetViewProperties(nQVType, false);
            // Type is filled from the requested number only when it is absent, so an existing Type
            // of "2" stays even when nQVType is 3.
            if( ! properties.Contains("Type") )
                properties["Type"] = nQVType.ToString();

            return properties;
        }

        public override void Search(string sSearchCriteria)
        {
            Account.AccountInfo.Instance.Search(sSearchCriteria);
        }

        public override void UpdateToolbar()
        {
            Account.AccountInfo.Instance.UpdateToolbar();
        }

        public override void AddItemsToQV(QuickView qv)
        {
            Account.AccountInfo.Instance.AddItemToQV(qv);
        }

        // Drag/Drop
        public override bool SupportDrop(string targetViewId)
        {
            // A drop is accepted only onto the active view, compared case-insensitively under the
            // current culture, so target "abc" matches ViewId "ABC"; ActiveManagerView must
            // already have been set by Select.
            return Account.AccountInfo.Instance.ActiveManagerView.ViewId.Equals(targetViewId, StringComparison.CurrentCultureIgnoreCase);
        }

        #endregion

        public override Image ManualViewImage
        {
            get
            {
                return Fenvevo.Account.Applications.AccountInfo.Resources.ImageResource.account;
            }
        }

        public override Image DynamicViewImage
        {
            get
            {
                return global::Fenvevo.Account.Applications.AccountInfo.Resources.ImageResource.dynamic_account;
            }
        }

        public override Image DefaultViewImage
        {
            get
            {
                return Fenvevo.Account.Applications.AccountInfo.Resources.ImageResource.account;
            }
        }

        /// <summary>
        /// True once any selected id has a MANAGE value of exactly "1"; an empty selection, any
        /// other value such as "0" or "true", or an exception while reading all give false.
        /// </summary>
        public bool IsAnySelectedDeviceManaged
        {
            get
            {
                try
                {
                    List<string> idList = AccountInfo.Instance.SelectedIds;

                    foreach (string sId in idList)
                    {
                        string Manage = AccountInfo.Instance.GetPropertyById(sId, "MANAGE");
                        if (Manage == "1")
                            return true;
                    }
                }
                catch
                {
                }

                return false;
            }
        }

        // Refresh
        public override bool IsRefreshEnabled
        {
            get {                
                return Account.AccountInfo.Instance.IsRefreshEnabled;
            }
        }

        public override void RefreshCommand()
        {
            Account.AccountInfo.Instance.RefreshCommand();
        }

        // RefreshAll
        public override bool IsRefreshAllEnabled
        {
            get
            {
                return Account.AccountInfo.Instance.IsRefreshAllEnabled;
            }
        }

        public override void RefreshAllCommand()
        {
            Account.AccountInfo.Instance.RefreshAllCommand();
        }

        // RemoveFromView
        public override bool IsRemoveFromViewEnabled
        {
            get
            {
                return Account.AccountInfo.Instance.IsRemoveFromViewEnabled;
            }
        }

        public override void RemoveFromViewCommand()
        {
            Account.AccountInfo.Instance.RemoveFromViewCommand();
        } 
    }
}
