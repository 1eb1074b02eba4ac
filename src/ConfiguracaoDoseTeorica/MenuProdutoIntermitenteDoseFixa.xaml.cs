/*
 * Code-behind only: the view's controls and bindings all come from the XAML that
 * InitializeComponent loads.
 */
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoDoseTeorica
{
    public partial class MenuProdutoIntermitenteDoseFixa : ContentView
    {
        public MenuProdutoIntermitenteDoseFixa()
        {
            InitializeComponent();
        }
    }
}
