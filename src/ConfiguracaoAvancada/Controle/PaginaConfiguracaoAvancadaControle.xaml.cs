/*
 * Turns a Xamarin.Forms page into a presenter that delegates everything to its presentation model.
 * The model serves as binding context and title source. RunAsync returns the model's own task, and
 * Dispose releases the model.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.ConfiguracaoAvancada.Controle;
using Solribex.Presentation.View;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoAvancada.Controle
{
    public partial class PaginaConfiguracaoAvancadaControle : ContentPage, ConfiguracaoAvancadaControlePresenter, IDisposable
    {
        public PaginaConfiguracaoAvancadaControle( ModeloApresentacaoConfiguracaoAvancadaControle modeloApresentacao )
        {
            Requires.NotNull( modeloApresentacao, nameof( modeloApresentacao ) );

            ModeloApresentacao = modeloApresentacao;
            // Assigned ahead of InitializeComponent so bindings built from the XAML see the model
            // immediately.
            BindingContext = ModeloApresentacao;
            Title = ModeloApresentacao.PresenterTitle;

            InitializeComponent();
        }
        public ModeloApresentacaoConfiguracaoAvancadaControle ModeloApresentacao { get; }

        public Task<ResultadoConfiguracaoAvancadaControle> RunAsync( EntradaConfiguracaoAvancadaControle input, PresentationExecutionContext context, CancellationToken cancellationToken = default )
        {
            // The page adds no behaviour of its own; cancellation and the result come entirely
            // from the model's task.
            return ModeloApresentacao.RunAsync( input, context, cancellationToken );
        }

        /// <summary>
        /// The page owns the model's lifetime here: disposing the page disposes the injected model.
        /// </summary>
        public void Dispose() => ModeloApresentacao.Dispose();
    }
}
