/*
 * Turns a boolean binding value into an image by picking one of two configured image strings and
 * handing it to StringToImageSourceConverter.
 */
using System;
using System.Globalization;
using Solribex.Presentation.View.Layout.XamarinForms.Converters;
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.Conversores
{
    public class ConversorBooleanoParaImagem : IValueConverter
    {
        public String ImagemVerdadeiro { get; set; }
        public String ImagemFalso { get; set; }

        private StringToImageSourceConverter stringToImageSourceConverter = new StringToImageSourceConverter();

        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // Anything that is not a Boolean, null included, falls back to ImagemFalso. For
            // example, true picks ImagemVerdadeiro, while false or "abc" picks ImagemFalso.
            return value is Boolean boleano
                ? stringToImageSourceConverter.Convert(boleano ? ImagemVerdadeiro : ImagemFalso, targetType, parameter, culture)
                : stringToImageSourceConverter.Convert(ImagemFalso, targetType, parameter, culture);
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // One-way only: a binding that writes back through this converter throws here.
            throw new NotSupportedException();
        }
    }
}
