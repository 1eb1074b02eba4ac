/*
 * Binds a Xamarin.Forms page to an injected presentation model and lets the page serve as that
 * model's presenter. The model drives the binding context and the page title. Running the use case
 * is delegated wholly to the model's RunAsync, and the model is disposed when the page is.
 */
using System;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.DistanciaGPS;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.LadoALado.Core;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoDistanciaGPS
{
    public partial class PaginaConfiguracaoDistanciaGPS : ContentPage, ConfiguracaoDistanciaGPSPresenter, IDisposable
    {
        public PaginaConfiguracaoDistanciaGPS( ModeloApresentacaoConfiguracaoDistanciaGPS modeloApresentacao )
        {
            Requires.NotNull( modeloApresentacao, nameof( modeloApresentacao ) );

            ModeloApresentacao = modeloApresentacao;
            // Set before the XAML loads so its bindings resolve against the model from the start.
            BindingContext = ModeloApresentacao;
            // Taken once at construction; a later PresenterTitle change leaves this title as it
            // was.
            Title = ModeloApresentacao.PresenterTitle;

            InitializeComponent();
        }
        public ModeloApresentacaoConfiguracaoDistanciaGPS ModeloApresentacao { get; }

        public Task<ResultadoConfiguracaoDistanciaGPS> RunAsync( EntradaConfiguracaoDistanciaGPS input, PresentationExecutionContext context, CancellationToken cancellationToken = default )
        {
            // The result and any cancellation behaviour are those of the model's task; the page
            // only forwards the call.
            return ModeloApresentacao.RunAsync( input, context, cancellationToken );
        }

        /// <summary>
        /// Disposing the page disposes the model it received.
        /// </summary>
        public void Dispose() => ModeloApresentacao.Dispose();
    }
}
