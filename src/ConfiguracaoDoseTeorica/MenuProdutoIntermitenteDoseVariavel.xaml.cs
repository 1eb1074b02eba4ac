/*
 * Declares a XAML-backed view with no code beyond loading its markup. It also declares a template
 * selector that chooses which menu template to show for a TipoControleDose value. The selector's
 * six DataTemplate properties are meant to be set from XAML, and OnSelectTemplate maps the bound
 * item onto one of them.
 */
using Solribex.Validation;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.DoseTeorica;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoDoseTeorica
{
	public partial class MenuProdutoIntermitenteDoseVariavel : ContentView
	{
		public MenuProdutoIntermitenteDoseVariavel()
		{
			InitializeComponent();
		}
	}


    /// <summary>
    /// Each enum case maps to the property with the same name; Nenhum also serves as the fallback.
    /// </summary>
    public class MenuProdutoTemplateSelector : DataTemplateSelector
    {
        public DataTemplate Nenhum { get; set; }
        public DataTemplate ContinuoDoseFixa { get; set; }
        public DataTemplate ContinuoDoseVariavel { get; set; }
        public DataTemplate IntermitenteDoseFixa { get; set; }
        public DataTemplate IntermitenteDoseFixaManual { get; set; }
        public DataTemplate IntermitenteDoseVariavel { get; set; }
        

        /// <summary>
        /// A bound value of IntermitenteDoseFixaManual returns the IntermitenteDoseFixaManual
        /// template. A null item, an item that is not a TipoControleDose, or an enum value outside
        /// the six cases returns Nenhum. A property left unset in XAML makes this return null.
        /// </summary>
        protected override DataTemplate OnSelectTemplate( object item, BindableObject container )
        {
            if ( item is TipoControleDose controleDose )
            {
                switch ( controleDose )
                {
                    case TipoControleDose.Nenhum: return Nenhum;
                    case TipoControleDose.ContinuoDoseFixa: return ContinuoDoseFixa;
                    case TipoControleDose.ContinuoDoseVariavel: return ContinuoDoseVariavel;
                    case TipoControleDose.IntermitenteDoseFixa: return IntermitenteDoseFixa;
                    case TipoControleDose.IntermitenteDoseFixaManual: return IntermitenteDoseFixaManual;
                    case TipoControleDose.IntermitenteDoseVariavel: return IntermitenteDoseVariavel;
                    default:
                        return Nenhum;
                }
            }


            // Reached for null or for any item that is not a TipoControleDose.
            return Nenhum;
        }
    }
}
