/*
 * Wraps an injected presentation model in a Xamarin.Forms page that acts as its presenter. The
 * model is the binding context and provides the title. RunAsync forwards input, context and
 * cancellation token to the model, and Dispose passes disposal on to it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.ConfiguracaoAvancada.Endereco;
using Solribex.Presentation.View;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoAvancada.Endereco
{
    public partial class PaginaConfiguracaoAvancadaEndereco : ContentPage, ConfiguracaoAvancadaEnderecoPresenter, IDisposable
    {
        public PaginaConfiguracaoAvancadaEndereco( ModeloApresentacaoConfiguracaoAvancadaEndereco modeloApresentacao )
        {
            Requires.NotNull( modeloApresentacao, nameof( modeloApresentacao ) );

            ModeloApresentacao = modeloApresentacao;
            // Set first so that bindings created during InitializeComponent attach to the model
            // right away.
            BindingContext = ModeloApresentacao;
            // Read once at construction; the title does not follow later changes to
            // PresenterTitle.
            Title = ModeloApresentacao.PresenterTitle;

            InitializeComponent();
        }
        public ModeloApresentacaoConfiguracaoAvancadaEndereco ModeloApresentacao { get; }

        public Task<ResultadoConfiguracaoAvancadaEndereco> RunAsync( EntradaConfiguracaoAvancadaEndereco input, PresentationExecutionContext context, CancellationToken cancellationToken = default )
        {
            return ModeloApresentacao.RunAsync( input, context, cancellationToken );
        }

        /// <summary>
        /// Disposes the model passed to the constructor, ending its use for any other holder too.
        /// </summary>
        public void Dispose() => ModeloApresentacao.Dispose();
    }
}
