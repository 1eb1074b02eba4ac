/*
 * Presents the installation configuration model as a page that implements its presenter contract.
 * Construction stores the model, makes it the binding context, copies its title and then loads the
 * XAML. Running and disposing are both handed to the model, which holds all the logic and state.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Instalacao;
using Solribex.Presentation.View;
using Solribex.Validation;
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoInstalacao
{
    public partial class PaginaConfiguracaoInstalacao
        : ContentPage,
          ConfiguracaoInstalacaoPresenter,
          PresenterHandle
    {
        public PaginaConfiguracaoInstalacao(
            ModeloApresentacaoConfiguracaoInstalacao modeloApresentacao)
        {
            Requires.NotNull(modeloApresentacao, nameof(modeloApresentacao));

            ModeloApresentacao = modeloApresentacao;
            // Title is copied once from the model here rather than bound, and BindingContext
            // precedes InitializeComponent so XAML bindings resolve against the model.
            BindingContext = ModeloApresentacao;
            Title = ModeloApresentacao.PresenterTitle;

            InitializeComponent();
        }

        public ModeloApresentacaoConfiguracaoInstalacao ModeloApresentacao
        {
            get;
        }

        /// <summary>
        /// Explicit interface member so the handle's Title reads the page's Title.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        /// <summary>
        /// Delegates to the model.
        /// </summary>
        public Task<ResultadoConfiguracaoInstalacao?> RunAsync(
                EntradaConfiguracaoInstalacao input,
                PresentationExecutionContext context,
                CancellationToken cancellationToken = default) =>
                ModeloApresentacao.RunAsync(input, context, cancellationToken);

        /// <summary>
        /// The page owns the model: disposing one disposes the other.
        /// </summary>
        public void Dispose() => ModeloApresentacao.Dispose();
    }
}
