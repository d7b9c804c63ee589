/*
 * Keeps a process-wide registry of validation rules keyed by the control key followed by the page
 * key, and checks text input against the rule registered for a control. Each constructor registers
 * its instance and replaces any earlier rule with the same key, so the last rule built for a
 * control is the one used. CheckValue parses the text, looks the rule up and calls its virtual
 * Validation.
 */
using System.Collections.Generic;

namespace EC3.Validations
{
	public class CustomRuleBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CustomRuleBase(string pageKey, string controlKey)
		{
			this.controlKey = controlKey;
			this.pageKey = pageKey;
			// The keys are joined with no separator, so controlKey "ab" with pageKey "c" and
			// controlKey "a" with pageKey "bc" both produce "abc" and share one slot.
			this.key = controlKey + pageKey;
			// Registration runs in the base constructor, before any derived constructor body, so
			// the registry holds the instance before its subclass has finished initialising.
			this.Register();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Register()
		{
			// When both keys are empty, the rule is never registered and CheckValue ignores it.
			if (this.key == string.Empty)
			{
				return;
			}
			if (CustomRuleBase.rules.ContainsKey(this.key))
			{
				CustomRuleBase.rules.Remove(this.key);
			}
			CustomRuleBase.rules.Add(this.key, this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool CheckValue(string pageKey, string controlKey, string value)
		{
			double number = double.NaN;
			try
			{
				// double.Parse reads the text in the current culture, so the decimal separator
				// follows the user's locale.
				number = double.Parse(value);
			}
			catch
			{
				// Text that cannot be parsed, as well as NaN, a missing rule or a throwing rule
				// below, is treated as valid.
				return true;
			}
			if (double.IsNaN(number))
			{
				return true;
			}
			string text = controlKey + pageKey;
			if (!CustomRuleBase.rules.ContainsKey(text))
			{
				return true;
			}
			bool result;
			try
			{
				result = CustomRuleBase.rules[text].Validation(number);
			}
			catch
			{
				return true;
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool Validation(double value)
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void Update()
		{
			App.UpdateControl(this.controlKey, this.pageKey);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static CustomRuleBase()
		{
			CustomRuleBase.rules = new Dictionary<string, CustomRuleBase>();
		}

		private string key = string.Empty;

		private string controlKey = string.Empty;

		private string pageKey = string.Empty;

		private static Dictionary<string, CustomRuleBase> rules;
	}
}
