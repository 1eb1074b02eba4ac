/*
 * Page that presents a selector presentation model. It casts the model to PresentationModelBase
 * for its title, RunAsync and Dispose, while its markup binds to the page itself and reaches the
 * model through ModeloApresentacao.
 */
using Solribex.Aplicacao.LadoALado.Core.Seletor;
using Solribex.Aplicacao.LadoALado.XamarinForms.Seletor.ConfiguracaoPrincipal;
using Solribex.Aplicacao.LadoALado.XamarinForms.Seletor.NavegacaoPrincipal;
using Solribex.Aplicacao.LadoALado.XamarinForms.Seletor.OperacaoPrincipal;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Seletor;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.Seletor
{

	public partial class PaginaSeletor :
						ContentPage,
						SeletorPresenter,
						PresenterHandle
	{

		public IModeloApresentacaoSeletor ModeloApresentacao { get; }

		public PresentationModelBase<EntradaSeletor, ResultadoSeletor>
				ModeloApresentacaoBase
		{
			// The cast is evaluated on every access, first in the constructor when Title is set.
			// It throws if the injected model does not derive from
			// PresentationModelBase<EntradaSeletor, ResultadoSeletor>.
			get => (PresentationModelBase<EntradaSeletor, ResultadoSeletor>)ModeloApresentacao;
		}

		public PaginaSeletor(IModeloApresentacaoSeletor modeloApresentacao)
		{
			ModeloApresentacao = modeloApresentacao;
			// Unlike the product configuration page, the binding context is the page itself rather
			// than the model.
			BindingContext = this;
			Title = ModeloApresentacaoBase.PresenterTitle;
			InitializeComponent();
		}

		public void Dispose()
		{
			ModeloApresentacaoBase.Dispose();
		}

		public System.Threading.Tasks.Task<ResultadoSeletor>
				RunAsync(EntradaSeletor input,
						 PresentationExecutionContext context,
						 System.Threading.CancellationToken cancellationToken = default)
		{
			return ModeloApresentacaoBase
						.RunAsync(input, context, cancellationToken);
		}

		string PresenterHandle.Title { get => Title; }

	}
}
