/*
 * Code-behind for a content view built entirely from its XAML markup, which InitializeComponent
 * loads on construction.
 */
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoDoseTeorica
{
    public partial class MenuProdutoContinuoDoseVariavel : ContentView
    {
        public MenuProdutoContinuoDoseVariavel()
        {
            InitializeComponent();
        }
    }
}
