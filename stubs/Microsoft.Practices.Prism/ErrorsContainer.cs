// Stand-in for Prism's ErrorsContainer<T> (Microsoft.Practices.Prism.ViewModel), which no registry
// serves: keeps each property's validation errors and reports a change through the callback given
// to it. Written from its callers (BraveRex.Media ValidatingViewModel).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Practices.Prism.ViewModel
{
    /// <summary>
    /// Only the members keyed by a property name are here; Prism's overloads of GetErrors,
    /// SetErrors and ClearErrors that take a property expression are left out.
    /// </summary>
    public class ErrorsContainer<T>
    {
        private readonly Dictionary<string, List<T>> validationResults = new Dictionary<string, List<T>>();
        private readonly Action<string> raiseErrorsChanged;

        public ErrorsContainer(Action<string> raiseErrorsChanged)
        {
            this.raiseErrorsChanged = raiseErrorsChanged ?? throw new ArgumentNullException(nameof(raiseErrorsChanged));
        }

        public bool HasErrors
        {
            get { return validationResults.Count != 0; }
        }

        public IEnumerable<T> GetErrors(string propertyName)
        {
            List<T> errors;
            return validationResults.TryGetValue(propertyName ?? string.Empty, out errors) ? errors : Enumerable.Empty<T>();
        }

        public void ClearErrors(string propertyName)
        {
            SetErrors(propertyName, new List<T>());
        }

        public void SetErrors(string propertyName, IEnumerable<T> newValidationResults)
        {
            var key = propertyName ?? string.Empty;
            var hadErrors = validationResults.ContainsKey(key);
            var hasErrors = newValidationResults != null && newValidationResults.Any();
            if (hasErrors)
            {
                validationResults[key] = new List<T>(newValidationResults);
            }
            else
            {
                validationResults.Remove(key);
            }
            if (hadErrors || hasErrors)
            {
                raiseErrorsChanged(key);
            }
        }
    }
}
