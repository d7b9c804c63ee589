using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Microsoft.Practices.Prism.ViewModel;
using System.Runtime.CompilerServices;

namespace BraveRex.ViewModels
{
    /// <summary>
    /// Base for view models that validate against data annotation attributes and keep each
    /// property's error messages in one container. The same errors are read through both
    /// INotifyDataErrorInfo-style members and IDataErrorInfo.
    /// </summary>
    public abstract class ValidatingViewModel : NotificationObject, IValidatingViewModel<string>, IDataErrorInfo
    {
        private readonly ErrorsContainer<string> errorsContainer;

        #region IDataErrorInfo's support

        protected string error;

        #region INotifyDataErrorInfo's support
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ValidatingViewModel()
        {
            // create the errors container, which will hold our validation errors
            errorsContainer = new ErrorsContainer<string>(RaiseErrorsChanged);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaiseErrorsChanged(string propertyName)
		{
			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerable GetErrors(string propertyName)
        {
            return errorsContainer.GetErrors(propertyName);
        }

        public bool HasErrors
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return errorsContainer.HasErrors;
            }
        }
        #endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void SetErrors(string propertyName, IEnumerable<string> newValidationResults)
        {
            errorsContainer.SetErrors(propertyName, newValidationResults);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ClearErrors(string propertyName)
        {
            errorsContainer.ClearErrors(propertyName);
        }
		#endregion
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool ValidateProperty(string propertyName, object propertyValue)
		{ 
			var validationResults = new List<ValidationResult>();
			// create a new validation context for the view model
			var ctx = new ValidationContext(this, null, null);
			// change context's current property name to validate
			ctx.MemberName = propertyName;
			// check data annotations' attributes, applied to the single property,
			// and get validation results, if it's not valid
			var isValid = Validator.TryValidateProperty(propertyValue, ctx, validationResults);

			if (isValid)
			{
				// wipe out the validation errors of this property
				ClearErrors(propertyName);
			}
			else
			{
				// convert list of validation results to list of error descriptors and pass that to the errors container
				SetErrors(propertyName, validationResults.Select(a => a.ErrorMessage));
			}

			// return current view model's validation state
			return isValid;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool ValidateViewModel(bool validateAllProperties = false)
		{
			var validationResults = new List<ValidationResult>();
			var ctx = new ValidationContext(this, null, null);
			
			// check data annotations' attributes, applied to the view model as the whole
			var valid = Validator.TryValidateObject(this, ctx, validationResults, validateAllProperties);

			// Only the empty-name entry is cleared here, so property errors set by earlier runs
			// stay until they are cleared or replaced.
			if (valid)
			{
				// wipe out the view model level validation errors
				ClearErrors(string.Empty);
			}
			else
			{
				// group validation results by the name of the property they refer to
				var validationResultsByGroup =
					from r in validationResults
					from propertyName in r.MemberNames.DefaultIfEmpty(string.Empty)
					select new { PropertyName = propertyName, ValidationResult = r }
					into v
					group v.ValidationResult by v.PropertyName;

				// The grouping is evaluated once into an array before any SetErrors call updates
				// the container.
				foreach (var vg in validationResultsByGroup.ToArray())
				{
					SetErrors(vg.Key, vg.Select(v => v.ErrorMessage));
				}
			}

			// return current view model's validation state
			return valid;
		}
        #region IValidatingViewModel<string> Members
        /// <summary>
        /// These explicit members let outside callers reach the protected SetErrors and
        /// ClearErrors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IValidatingViewModel<string>.SetErrors(string propertyName, IEnumerable<string> newValidationResults)
        {
            SetErrors(propertyName, newValidationResults);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        void IValidatingViewModel<string>.ClearErrors(string propertyName)
        {
            ClearErrors(propertyName);
        }
        #endregion

        #region IDataErrorInfo implementation
        string IDataErrorInfo.Error
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // This returns whatever derived classes put in error, and null until they set it.
                return error;
            }
        }
        string IDataErrorInfo.this[string columnName]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // get all validation errors for specified property name
                var validationResults = errorsContainer.GetErrors(columnName);

                // This shows only the first message, or null when the property has no errors.
                return
                    validationResults == null
                        ? null
                        // otherwise return the first error message as this property error description
                        : validationResults.FirstOrDefault();
            }
        }
        #endregion
    }
}
