/*
 * Picks the DataTemplate for a product control configuration type. It accepts either the enum
 * value itself or its name as a string: Continuo and Intermitente get their own templates, and any
 * other input falls back to Nenhum.
 */
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Produto;
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoProduto
{

	public class ConfiguracaoProdutoTemplateSelector : DataTemplateSelector
	{
		public DataTemplate Nenhum { get; set; }

		public DataTemplate Continuo { get; set; }

		public DataTemplate Intermitente { get; set; }

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{

			// Enum.TryParse is case-sensitive here and also accepts numeric text. "Continuo"
			// matches but "continuo" does not, and "99" parses to an undefined value that reaches
			// the default branch.
			if (item is string nomeTipo && System.Enum.TryParse(nomeTipo, out TipoConfiguracaoControleProduto tipo))
			{
				switch (tipo)
				{
					case TipoConfiguracaoControleProduto.Continuo:
						{
							return Continuo;
						}
					case TipoConfiguracaoControleProduto.Intermitente:
						{
							return Intermitente;
						}
					default:
						{
							return Nenhum;
						}
				}

			}
			else if (item is TipoConfiguracaoControleProduto tipoControle)
			{
				switch (tipoControle)
				{
					case TipoConfiguracaoControleProduto.Continuo:
						{
							return Continuo;
						}
					case TipoConfiguracaoControleProduto.Intermitente:
						{
							return Intermitente;
						}
					default:
						{
							return Nenhum;
						}
				}
			}
			return Nenhum;
		}
	}
}
