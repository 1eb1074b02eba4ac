// Stand-in for the maker's framework (Solribex.Presentation.View.Layout.XamarinForms): only the
// members this app calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Converters
{
    /// <summary>
    /// Turns an image name into the ImageSource of that file; no name gives no image.
    /// </summary>
    public class StringToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is string name && name.Length > 0 ? ImageSource.FromFile(name) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

namespace Solribex.Presentation.View.Layout.XamarinForms.TemplateSelector
{
    /// <summary>
    /// A template selector that keeps the views it has built, keyed by item, in LoadedContents.
    /// </summary>
    public abstract class CachedDataTemplateSelector : DataTemplateSelector
    {
        public Dictionary<object, Xamarin.Forms.View> LoadedContents { get; } = new Dictionary<object, Xamarin.Forms.View>();

        public DataTemplate Nenhum { get; set; }
    }
}

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.ContentSelector
{
    public interface IContentSelector
    {
        Xamarin.Forms.View SelectView(object obj);
    }
}
