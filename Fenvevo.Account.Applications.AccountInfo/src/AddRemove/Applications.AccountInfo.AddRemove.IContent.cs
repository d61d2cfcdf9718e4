namespace Fenvevo.Account.Applications.AccountInfo.AddRemove {

    /// <summary>
    /// Contents of the AddRemove Configuration Pane.
    /// </summary>
    public interface IContent {
        /// <summary>
        /// Whether to display the IsChecked property.
        /// </summary>
        bool IsChecked { get; set; }
        /// <summary>
        /// IsVisible whether or not.
        /// </summary>
        bool IsVisisble { get; set; }
        /// <summary>
        /// Is changed or not.
        /// ダイアログを開いたときのチェック状態を保持し、
        /// 閉じたときに変更があるかどうかを判心するのに必要
        /// </summary>
        bool IsChanged { get; set; }
    }
}
