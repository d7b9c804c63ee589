/*
 * Holds a project data object and a code-behind object as dependency properties on a Freezable, so
 * both values go through the WPF property system; both default to null.
 */
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using EC3.Data;


namespace EC3.Pages
{
    public class ProjectDataResourcesBox : Freezable
    {
        #region Dependency Property Definitions
        
        /// <summary>
        /// <see cref="ProjectData"/> 프로퍼티에 대한 의존 프로퍼티
        /// </summary>
        public static readonly DependencyProperty ProjectDataProperty =
            DependencyProperty.Register("ProjectData", typeof(object), typeof(ProjectDataResourcesBox), 
            new UIPropertyMetadata(null));

        /// <summary>
        /// <see cref="CodeBehind"/> 프로퍼티에 대한 의존 프로퍼티
        /// </summary>
        public static readonly DependencyProperty CodeBehindProperty =
            DependencyProperty.Register("CodeBehind", typeof(object), typeof(ProjectDataResourcesBox), 
            new UIPropertyMetadata(null));
        
        #endregion
        
        /// <summary>
        /// WPF calls this when it copies the Freezable, for example on Clone, and expects a new
        /// instance of this same type.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new ProjectDataResourcesBox();
        }
        
        #region Public Properties

        public ProjectData ProjectData
        {
            // The property is registered as object, so the cast here needs the stored value to be
            // a ProjectData or null.
            get { return (ProjectData)GetValue(ProjectDataProperty); }
            set { SetValue(ProjectDataProperty, value); }
        }

        /// <summary>
        /// Untyped, so any object can be stored.
        /// </summary>
        public object CodeBehind
        {
            get { return GetValue(CodeBehindProperty); }
            set { SetValue(CodeBehindProperty, value); }
        }
        
        #endregion
    }
}
