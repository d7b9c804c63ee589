/*
 * Keeps a list of page and control names and, once switched on, hooks each control it can find so
 * that losing focus resets a text box, combo box or combo box item whose binding holds a
 * validation error. Callers add pairs with AddHandleControl, then call HandleControlsOn; pairs
 * whose page or control is not found are skipped. ClearHandleControl empties the list but does not
 * detach handlers already attached.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace EC3.Validations
{
    public static class LostFocusHandler
    {
        /// <summary>
        /// Shared by all callers, so pairs from every page collect here until cleared.
        /// </summary>
        private static List<LostFocusHandlerPair> lostFocusHandlerList = new List<LostFocusHandlerPair>();

        public static void ClearHandleControl()
        {
            lostFocusHandlerList.Clear();
        }

        public static void AddHandleControl(string pageName, string controlName)
        {
            lostFocusHandlerList.Add(new LostFocusHandlerPair() { PageName = pageName, ControlName = controlName });
        }

        # region private method
        public static void HandleControlsOn()
        {
            foreach (LostFocusHandlerPair pair in lostFocusHandlerList)
            {
                Page page = App.GetPageByName(pair.PageName);
                if (page == null) continue;

                Control control = null;
                control = page.FindName(pair.ControlName) as Control;
                if (control == null) continue;

                // Each call to HandleControlsOn adds another handler, so controls hooked twice run
                // the refresh twice.
                control.LostFocus += new RoutedEventHandler(_ControlStateLostFocus);
            }
        }

        private static void _ControlStateLostFocus(object sender, RoutedEventArgs e)
        {
            // Any other control type is ignored.
            if (sender is TextBox)
                _RefreshFrameWorkControl(sender as TextBox);
            else if (sender is ComboBoxItem)
                _RefreshFrameWorkControl(sender as ComboBoxItem);
            else if (sender is ComboBox)
                _RefreshFrameWorkControl(sender as ComboBox);
        }

        private static void _RefreshFrameWorkControl(BindingExpression bindingExpression)
        {
            if (bindingExpression == null) return;
            // UpdateTarget copies the bound source value back into the control, replacing the
            // user's invalid entry; valid bindings are left alone.
            if (bindingExpression.HasError)
                bindingExpression.UpdateTarget();
        }

        private static void _RefreshFrameWorkControl(ComboBox comboBox)
        {
            _RefreshFrameWorkControl(comboBox.GetBindingExpression(ComboBox.TextProperty));
        }

        private static void _RefreshFrameWorkControl(ComboBoxItem item)
        {
            _RefreshFrameWorkControl(item.GetBindingExpression(ComboBoxItem.ContentProperty));
        }

        private static void _RefreshFrameWorkControl(TextBox textBox)
        {
            _RefreshFrameWorkControl(textBox.GetBindingExpression(TextBox.TextProperty));
        }
        # endregion
    }

    public class LostFocusHandlerPair
    {
        public string PageName { get; set; }
        public string ControlName { get; set; }
    }
}
