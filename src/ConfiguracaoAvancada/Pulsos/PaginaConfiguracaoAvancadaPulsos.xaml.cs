/*
 * Exposes a presentation model as a Xamarin.Forms page implementing the presenter interface. The
 * constructor makes the model the binding context and title source before loading the XAML.
 * RunAsync is a direct pass-through to the model, and Dispose disposes the model.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.ConfiguracaoAvancada.Pulsos;
using Solribex.Presentation.View;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoAvancada.Pulsos
{
    public partial class PaginaConfiguracaoAvancadaPulsos : ContentPage, ConfiguracaoAvancadaPulsosPresenter, IDisposable
    {
        public PaginaConfiguracaoAvancadaPulsos( ModeloApresentacaoConfiguracaoAvancadaPulsos modeloApresentacao )
        {
            Requires.NotNull( modeloApresentacao, nameof( modeloApresentacao ) );

            ModeloApresentacao = modeloApresentacao;
            // Ordering matters only for binding timing: with the context already set, the XAML
            // bindings evaluate against the model as they load.
            BindingContext = ModeloApresentacao;
            Title = ModeloApresentacao.PresenterTitle;

            InitializeComponent();
        }
        public ModeloApresentacaoConfiguracaoAvancadaPulsos ModeloApresentacao { get; }

        public Task<ResultadoConfiguracaoAvancadaPulsos> RunAsync( EntradaConfiguracaoAvancadaPulsos input, PresentationExecutionContext context, CancellationToken cancellationToken = default )
        {
            // Returns the model's task as is; the page never awaits or wraps it.
            return ModeloApresentacao.RunAsync( input, context, cancellationToken );
        }

        /// <summary>
        /// Disposal of the page cascades to the injected model.
        /// </summary>
        public void Dispose() => ModeloApresentacao.Dispose();
    }
}
