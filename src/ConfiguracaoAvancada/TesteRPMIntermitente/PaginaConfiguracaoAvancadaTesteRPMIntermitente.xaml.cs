/*
 * Presents an injected presentation model through a Xamarin.Forms page that implements the
 * matching presenter interface. The model becomes the binding context and supplies the title.
 * Every RunAsync call, including its cancellation token, is handed directly to the model, and
 * disposing the page disposes that same model.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.ConfiguracaoAvancada.TesteRPMIntermitente;
using Solribex.Presentation.View;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoAvancada.TesteRPMIntermitente
{
    public partial class PaginaConfiguracaoAvancadaTesteRPMIntermitente : ContentPage, ConfiguracaoAvancadaTesteRPMIntermitentePresenter, IDisposable
    {
        public PaginaConfiguracaoAvancadaTesteRPMIntermitente( ModeloApresentacaoConfiguracaoAvancadaTesteRPMIntermitente modeloApresentacao )
        {
            Requires.NotNull( modeloApresentacao, nameof( modeloApresentacao ) );

            ModeloApresentacao = modeloApresentacao;
            // Given before InitializeComponent so the bindings declared in XAML pick up the model
            // while the page is being built.
            BindingContext = ModeloApresentacao;
            // A one-time copy rather than a binding, so PresenterTitle changes after construction
            // are not shown.
            Title = ModeloApresentacao.PresenterTitle;

            InitializeComponent();
        }
        public ModeloApresentacaoConfiguracaoAvancadaTesteRPMIntermitente ModeloApresentacao { get; }

        public Task<ResultadoConfiguracaoAvancadaTesteRPMIntermitente> RunAsync( EntradaConfiguracaoAvancadaTesteRPMIntermitente input, PresentationExecutionContext context, CancellationToken cancellationToken = default )
        {
            return ModeloApresentacao.RunAsync( input, context, cancellationToken );
        }

        /// <summary>
        /// The model is disposed along with the page.
        /// </summary>
        public void Dispose() => ModeloApresentacao.Dispose();
    }
}
