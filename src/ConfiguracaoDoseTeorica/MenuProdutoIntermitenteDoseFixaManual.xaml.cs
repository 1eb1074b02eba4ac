/*
 * Code-behind for a content view with no logic of its own; InitializeComponent builds everything
 * from its XAML.
 */
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoDoseTeorica
{
    public partial class MenuProdutoIntermitenteDoseFixaManual : ContentView
    {
        public MenuProdutoIntermitenteDoseFixaManual()
        {
            InitializeComponent();
        }
    }
}
