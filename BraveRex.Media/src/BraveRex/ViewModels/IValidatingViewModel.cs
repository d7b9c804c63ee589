using System.Collections.Generic;

namespace BraveRex.ViewModels
{
    /// <summary>
    /// A view model whose validation errors (of type T) can be set and cleared from outside.
    /// </summary>
    public interface IValidatingViewModel<T>
    {
        void SetErrors(string propertyName, IEnumerable<T> newValidationResults);

        void ClearErrors(string propertyName);
    }
}
