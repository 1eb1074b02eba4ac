/*
 * Page that shows a product configuration presentation model and hands presenter work to it. The
 * model is the page's binding context and the source of its title. RunAsync forwards input,
 * context and cancellation to the model, and Dispose disposes the model.
 */
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Produto;
using Solribex.Presentation.View;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoProduto
{

	public partial class PaginaConfiguracaoProduto :
						ContentPage,
						ConfiguracaoProdutoPresenter,
						PresenterHandle
	{

		public ModeloApresentacaoConfiguracaoProduto ModeloApresentacao { get; }

		public PaginaConfiguracaoProduto(ModeloApresentacaoConfiguracaoProduto modeloApresentacao)
		{
			Requires.NotNull(modeloApresentacao, nameof(modeloApresentacao));

			ModeloApresentacao = modeloApresentacao;
			// The model is set before the markup loads, so elements created by InitializeComponent
			// inherit it as their binding context.
			BindingContext = ModeloApresentacao;
			Title = ModeloApresentacao.PresenterTitle;
			InitializeComponent();
		}

		public System.Threading.Tasks.Task<ResultadoConfiguracaoProduto>
				RunAsync(EntradaConfiguracaoProduto input,
						 PresentationExecutionContext context,
						 System.Threading.CancellationToken cancellationToken = default)
		{
			return ModeloApresentacao.RunAsync(input, context, cancellationToken);
		}

		#region IDisposable Support

		public void Dispose()
		{
			ModeloApresentacao.Dispose();
		}

		#endregion

		/// <summary>
		/// The explicit PresenterHandle.Title returns the page Title, which was copied from the
		/// model's PresenterTitle.
		/// </summary>
		string PresenterHandle.Title { get => Title; }

	}
}
