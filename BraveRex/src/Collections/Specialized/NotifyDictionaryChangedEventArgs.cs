using System;
using System.Collections;

namespace BraveRex.Collections.Specialized
{
    /// <summary>
    /// おもに OnDictionaryChanged メソッドで受け取った、dictionary の変更に関する詳細情報です。
    /// </summary>
    public class NotifyDictionaryChangedEventArgs : EventArgs
    {
        /// <summary>
        /// NotifyDictionaryChangedEventArgs クラスの新しいインスタンスを、指定した dictionary の変更タイプで初期化します。
        /// </summary>
        /// <param name="action">
        /// Action プロパティの値を指定します。<br/>
        /// Add、Remove、Reset のいずれかでなければなりません。
        /// </param>
        /// <param name="changedItems">
        /// NewItems プロパティの値を指定します。<br/>
        /// Remove の場合は、OldItems プロパティにセットします。<br/>
        /// Reset の場合は、空の値 (null) を指定する必要があり、この場合は NewItems と OldItems は空になります。
        /// </param>
        public NotifyDictionaryChangedEventArgs( NotifyDictionaryChangedAction action, IDictionary changedItems )
        {
            // Only Add, Remove and Reset are accepted here; Replace needs both new and old
            // entries, so it must go through the three-argument constructor.
            if ( action != NotifyDictionaryChangedAction.Add && action != NotifyDictionaryChangedAction.Remove && action != NotifyDictionaryChangedAction.Reset )
                throw new ArgumentException( "Action の値には Add、Remove、Reset のいずれかが必要です。", "action" );
            if ( action == NotifyDictionaryChangedAction.Reset )
            {
                // Reset carries no entries, so a non-null changedItems is rejected rather than
                // silently dropped; NewItems and OldItems both stay null.
                if ( changedItems != null )
                    throw new ArgumentException( "Reset の場合、changedItems には null を指定する必要があります。", "action" );
                // InitializeAdd is reused only to set Action; passing null keeps NewItems null, so
                // handlers must check for null on Reset.
                InitializeAdd( action, null );
            }
            else if ( changedItems != null )
                InitializeAddOrRemove( action, changedItems );
            else
                throw new ArgumentNullException( "changedItems" );
        }

        /// <summary>
        /// NotifyDictionaryChangedEventArgs クラスの新しいインスタンスを、指定した dictionary の変更タイプで初期化します。
        /// </summary>
        /// <param name="action">
        /// Action プロパティの値を指定します。<br/>
        /// Replace でなければなりません。
        /// </param>
        /// <param name="newItems">
        /// NewItems プロパティの値を指定します。<br/>
        /// 空の値 (null) を指定不可です。
        /// </param>
        /// <param name="oldItems">
        /// OldItems プロパティの値を指定します。<br/>
        /// 空の値 (null) を指定不可です。
        /// </param>
        public NotifyDictionaryChangedEventArgs( NotifyDictionaryChangedAction action, IDictionary newItems, IDictionary oldItems )
        {
            if ( action != NotifyDictionaryChangedAction.Replace )
                throw new ArgumentException( "Action の値にはは " + NotifyDictionaryChangedAction.Replace.ToString(), "action" );
            // Both sides of a Replace are required, so a handler can always read NewItems and
            // OldItems without a null check.
            if ( newItems == null )
                throw new ArgumentNullException( "newItems" );
            if ( oldItems == null )
                throw new ArgumentNullException( "oldItems" );
            // Replace is the only action that fills both NewItems and OldItems.
            InitializeReplace( action, newItems, oldItems );
        }

        /// <summary>
        /// 変更タイプと追加されたエントリをセットします。
        /// </summary>
        private void InitializeAdd( NotifyDictionaryChangedAction action, IDictionary newItems )
        {
            Action = action;
            NewItems = newItems;
        }

        /// <summary>
        /// 変更タイプが Add の場合は追加されたエントリを、Remove の場合は削除されたエントリをセットします。
        /// </summary>
        private void InitializeAddOrRemove( NotifyDictionaryChangedAction action, IDictionary changedItems )
        {
            // The constructor has already limited action to Add or Remove here, so no other branch
            // is needed.
            if ( action == NotifyDictionaryChangedAction.Add )
                InitializeAdd( action, changedItems );
            else if ( action == NotifyDictionaryChangedAction.Remove )
                InitializeRemove( action, changedItems );
        }

        /// <summary>
        /// 変更タイプと削除されたエントリをセットします。
        /// </summary>
        private void InitializeRemove( NotifyDictionaryChangedAction action, IDictionary oldItems )
        {
            // NewItems is left null for Remove, so handlers read the removed entries only from
            // OldItems.
            Action = action;
            OldItems = oldItems;
        }

        /// <summary>
        /// Dictionary の変更タイプを取得します。<br/>
        /// NotifyDictionaryChangedAction のフラグのうち、クラスのコンストラクタで指定した値と同じものがセットされます。
        /// </summary>
        public NotifyDictionaryChangedAction Action { get; private set; }

        /// <summary>
        /// 追加された (新しく dictionaryに挿入された) dictionaryの集合を取得します。
        /// </summary>
        public IDictionary NewItems { get; private set; }

        /// <summary>
        /// 変更タイプと、置き換え後および置き換え前のエントリをセットします。
        /// </summary>
        private void InitializeReplace( NotifyDictionaryChangedAction action, IDictionary newItems, IDictionary oldItems )
        {
            // Action is written twice with the same value, so the order of these two calls does
            // not matter.
            InitializeAdd ( action, newItems );
            InitializeRemove ( action, oldItems );
        }

        /// <summary>
        /// コンストラクタで渡された値が入ります。
        /// </summary>
        public IDictionary OldItems { get; private set; }
    }

    /// <summary>
    /// dictionary に対する変更の種類です。
    /// </summary>
    public enum NotifyDictionaryChangedAction
    {
        Add,
        Remove,
        Replace,
        Reset
    }
}
