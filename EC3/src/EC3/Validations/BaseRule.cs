/*
 * Decides whether a WPF binding value is valid, but only for the page currently shown: if the
 * rule's page is not the content of the main window's side-menu frame, the value is reported as
 * valid without checking. Otherwise the subclass's GetValidate runs first. When both keys are set,
 * CustomRuleBase.CheckValue then checks the separator-adjusted text, and the final result is
 * recorded in the project's ValidateDictionary. Assigning PageKey and ControlKey also registers
 * the control with LostFocusHandler once both keys are non-empty.
 */
using System;
using System.Collections.Generic;
using BraveRex;
using BraveRex.Dialogs;
using System.Windows.Controls;
using EC3.Properties;

namespace EC3.Validations
{
    public class BaseRule : ValidationRule
    {
        /// <summary>
        /// Other code tests this against string.Empty, not null, so the empty default is what marks
        /// the key as unset.
        /// </summary>
        private string valuePageKey = string.Empty;
        /// <summary>
        /// 验证控件所在页面，如果该页面显示，才验证控件
        /// </summary>
        public string PageKey
        {
            get
            {
                return valuePageKey;
            }
            set
            {
                valuePageKey = value;
                // Both setters call SetPageKey, so registration happens on whichever of the two
                // keys is assigned last, and again if either changes later.
                SetPageKey();
            }
        }

        private string valueControlKey = string.Empty;

        /// <summary>
        /// 控件建的键值
        /// </summary>
        public string ControlKey
        {
            get
            {
                return valueControlKey;
            }
            set
            {
                valueControlKey = value;
                SetPageKey();
            }
        }

        /// <summary>
        /// 为控件注册失去焦点时的处理
        /// </summary>
        private void SetPageKey()
        {
            // The first key assigned returns here or skips the call, and the second one does the
            // registration, so the order of the two assignments does not matter.
            if (PageKey == string.Empty)
            {
                return;
            }
            if (ControlKey != string.Empty)
            {
                LostFocusHandler.AddHandleControl(PageKey, ControlKey);
            }
        }

        /// <summary>
        /// 重写验证方法，控件所在页面为当前显示页面时，才执行验证
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            ValidationResult result;
            // The rule is tied to a page by name, and this page is compared by reference with the
            // frame's current content.
            Page page = App.GetPageByName(PageKey);
            // If mainWindow or SideMenu is null, this check is skipped and validation runs as if
            // the page were shown.
            if (App.mainWindow != null && App.mainWindow.SideMenu != null
                && App.mainWindow.SideMenu.TargetFrame.Content != page)
            {
                //该页面没有显示，就显示正确
                return new ValidationResult(true, "");
            }

            result = GetValidate(value, cultureInfo);
            // Without both keys, only the subclass result is returned, and nothing is recorded in
            // ValidateDictionary.
            if (ControlKey == string.Empty || PageKey == string.Empty)
            {
                return result;
            }

            // A failed custom check replaces the result, even one that GetValidate passed; a
            // passed check keeps the GetValidate result.
            if (!CustomRuleBase.CheckValue(PageKey, ControlKey, CheckSeparator(value.ToString())))
            {
                result = new ValidationResult(false, Resources.IncorrectValue + OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(129084));
            }
            // Recording happens only on this path, with the final result after the custom check.
            CheckValidation(result);
            return result;
        }

        /// <summary>
        /// The default accepts every value. Subclasses override it to supply their own check.
        /// </summary>
        public virtual ValidationResult GetValidate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            return new ValidationResult(true, null);
        }

        /// <summary>
        /// 检查是否需要记录校验结果
        /// </summary>
        /// <param name="result"></param>
        public virtual void CheckValidation(ValidationResult result)
        {
            // Every exception inside is swallowed, so recording can never change or block the
            // result returned by Validate.
            if (App.mainProject != null)
            {
                try
                {

                    var data = App.mainProject.Data.Element.ConnData;
                    Page page = App.GetPageByName(PageKey);
                    if (page == null && data == null && ControlKey == string.Empty)
                    {
                        return;
                    }
                    // A valid result on a page that has not loaded yet is not recorded.
                    if (!page.IsLoaded && result.IsValid)
                    {
                        return;
                    }
                    // Joins the control key and the page name: ControlKey "Width" on page "P1"
                    // gives "WidthP1", so equal control keys on different pages stay separate.
                    var controlUniqueKey = ControlKey + page.Name;
                    if (!result.IsValid)
                    {
                        try
                        {
                            // Add throws on a key that is already present; the empty catch makes a
                            // repeated failure on the same control a no-op, so it is stored once.
                            data.ValidateDictionary.Add(controlUniqueKey, page);
                        }
                        catch (Exception)
                        {

                        }
                    }
                    else
                    {
                        //如果字典中有这个控件，并且该控件存在的页面在字典中有
                        if (data.ValidateDictionary.ContainsKey(ControlKey) || data.ValidateDictionary.ContainsValue(page))
                        {
                            try
                            {
                                data.ValidateDictionary.Remove(controlUniqueKey);
                            }
                            catch { }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 检查输入分隔符，替换为当前区域的小数分隔符
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected string CheckSeparator(string value)
        {
            // Each replacement below runs only when the current UI culture's decimal separator
            // differs from the string it is compared with, and it puts that separator in place of
            // a fixed string.
            string result = value;
            var format = BraveRex.Culture.CurrentUICulture.NumberFormat;

            if (format.NumberDecimalSeparator != OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(129090))
            {
                result = result.Replace(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(129096), format.NumberDecimalSeparator);
            }
            if (format.NumberDecimalSeparator != OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(129102))
            {
                result = result.Replace(OCJMNCOPBLKPCMPFDOHJFJFPLCDKOMNBKDGK.BEEIBCCMONLOHDHGOJDAKHLPFIJHGBBNCIOG.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(129108), format.NumberDecimalSeparator);
            }
            return result;
        }

    }
}
