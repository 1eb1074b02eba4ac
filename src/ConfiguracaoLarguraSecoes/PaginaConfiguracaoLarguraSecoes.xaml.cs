/*
 * Turns the section-width configuration model into a page that acts as its presenter. The
 * constructor binds the page to the model, takes PresenterTitle as the page title and then loads
 * the XAML; RunAsync and Dispose delegate to the model without adding any work, so callers see the
 * model's behaviour through the page.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.LarguraSecoes;
using Solribex.Presentation.View;
using Solribex.Validation;
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoLarguraSecoes
{
    public partial class PaginaConfiguracaoLarguraSecoes
        : ContentPage,
          ConfiguracaoLarguraSecoesPresenter,
          PresenterHandle
    {
        public PaginaConfiguracaoLarguraSecoes(
            ModeloApresentacaoConfiguracaoLarguraSecoes modeloApresentacao)
        {
            Requires.NotNull(modeloApresentacao, nameof(modeloApresentacao));

            ModeloApresentacao = modeloApresentacao;
            // Must come before InitializeComponent so the XAML elements inherit the model as their
            // context when created.
            BindingContext = ModeloApresentacao;

            Title = ModeloApresentacao.PresenterTitle;

            InitializeComponent();
        }

        public ModeloApresentacaoConfiguracaoLarguraSecoes ModeloApresentacao
        {
            get;
        }

        /// <summary>
        /// Exposes the page Title, set from PresenterTitle in the constructor, through the handle
        /// interface.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        /// <summary>
        /// Delegates to the model.
        /// </summary>
        public Task<ResultadoConfiguracaoLarguraSecoes?>
            RunAsync(
                EntradaConfiguracaoLarguraSecoes input,
                PresentationExecutionContext context,
                CancellationToken cancellationToken = default) =>
                ModeloApresentacao.RunAsync(input, context, cancellationToken);

        /// <summary>
        /// Also disposes the model passed in, so it must not outlive the page.
        /// </summary>
        public void Dispose() => ModeloApresentacao.Dispose();
    }
}
