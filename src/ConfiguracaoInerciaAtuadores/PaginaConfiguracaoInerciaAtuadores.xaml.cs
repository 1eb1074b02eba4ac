/*
 * Wraps the actuator inertia configuration model in a page that acts as both its presenter and its
 * presenter handle. Everything is delegated: the page binds itself to the model, takes the model's
 * title, then forwards RunAsync and Dispose to it unchanged.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.InerciaAtuadores;
using Solribex.Presentation.View;
using Solribex.Validation;
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoInerciaAtuadores
{
    public partial class PaginaConfiguracaoInerciaAtuadores
        : ContentPage,
          ConfiguracaoInerciaAtuadoresPresenter,
          PresenterHandle
    {
        public PaginaConfiguracaoInerciaAtuadores(
            ModeloApresentacaoConfiguracaoInerciaAtuadores modeloApresentacao)
        {
            Requires.NotNull(modeloApresentacao, nameof(modeloApresentacao));

            ModeloApresentacao = modeloApresentacao;
            // Assigned before InitializeComponent so every element built from the XAML inherits
            // the model as context.
            BindingContext = ModeloApresentacao;

            Title = ModeloApresentacao.PresenterTitle;

            InitializeComponent();
        }

        public ModeloApresentacaoConfiguracaoInerciaAtuadores ModeloApresentacao
        {
            get;
        }

        /// <summary>
        /// The explicit PresenterHandle.Title reads the page's own Title, which the constructor
        /// filled from the model's PresenterTitle.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        /// <summary>
        /// Delegates to the model.
        /// </summary>
        public Task<ResultadoConfiguracaoInerciaAtuadores?>
            RunAsync(
                EntradaConfiguracaoInerciaAtuadores input,
                PresentationExecutionContext context,
                CancellationToken cancellationToken = default) =>
                ModeloApresentacao.RunAsync(input, context, cancellationToken);

        /// <summary>
        /// Dispose releases the injected model, tying its lifetime to this page.
        /// </summary>
        public void Dispose() => ModeloApresentacao.Dispose();
    }
}
