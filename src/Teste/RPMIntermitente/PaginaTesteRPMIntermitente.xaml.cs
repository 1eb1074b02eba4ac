/*
 * Wraps ModeloApresentacaoTesteRPMIntermitente in a Xamarin.Forms ContentPage so it can serve as
 * the TesteRPMIntermitentePresenter. At construction the model becomes the binding context and the
 * title source. After that, RunAsync returns the model's own task and Dispose disposes the model.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.Teste.RPMIntermitente;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.Teste.RPMIntermitente
{
    public partial class PaginaTesteRPMIntermitente : ContentPage, TesteRPMIntermitentePresenter
    {
        public PaginaTesteRPMIntermitente(ModeloApresentacaoTesteRPMIntermitente modeloApresentacao)
        {
            Requires.NotNull(modeloApresentacao, nameof(modeloApresentacao));

            ModeloApresentacao = modeloApresentacao;
            // Assigning this before InitializeComponent lets bindings declared in the XAML pick up
            // the model as soon as their elements exist.
            BindingContext = ModeloApresentacao;
            Title = ModeloApresentacao.PresenterTitle;
            InitializeComponent();
        }

        public ModeloApresentacaoTesteRPMIntermitente ModeloApresentacao { get; }

        public Task<ResultadoTesteRPMIntermitente> RunAsync(EntradaTesteRPMIntermitente input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public void Dispose()
        {
            ModeloApresentacao.Dispose();
        }
        /// <summary>
        /// Reports the page's current Title rather than reading PresenterTitle from the model
        /// again.
        /// </summary>
        string PresenterHandle.Title { get => base.Title; }
    }
}
