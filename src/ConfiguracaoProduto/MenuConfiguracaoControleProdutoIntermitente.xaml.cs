/*
 * Code-behind for another XAML content view that only loads its markup when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoProduto
{
	public partial class MenuConfiguracaoProdutoIntermitente : ContentView
	{
		public MenuConfiguracaoProdutoIntermitente()
		{
			InitializeComponent();
		}
	}
}
