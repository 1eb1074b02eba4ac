/*
 * Binds the ConfiguracaoVelocidadeTrabalho presentation model to a XAML page and lets the page
 * stand in as that flow's presenter. The model is checked, stored, set as BindingContext and used
 * for Title before InitializeComponent builds the visual tree, so bindings in the XAML resolve
 * against it from the start. The model does the work, and the page only relays RunAsync and
 * Dispose.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.VelocidadeTrabalho;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoVelocidadeTrabalho
{
    public partial class PaginaConfiguracaoVelocidadeTrabalho : ContentPage, ConfiguracaoVelocidadeTrabalhoPresenter
    {
        public PaginaConfiguracaoVelocidadeTrabalho(ModeloApresentacaoConfiguracaoVelocidadeTrabalho modeloApresentacao)
        {
            Requires.NotNull(modeloApresentacao, nameof(modeloApresentacao));

            ModeloApresentacao = modeloApresentacao;
            BindingContext = ModeloApresentacao;
            // Title is assigned before InitializeComponent, so a Title value set in the XAML, if
            // any, would replace this one.
            Title = ModeloApresentacao.PresenterTitle;
            InitializeComponent();
        }

        public ModeloApresentacaoConfiguracaoVelocidadeTrabalho ModeloApresentacao { get; }

        public Task<ResultadoConfiguracaoVelocidadeTrabalho> RunAsync(EntradaConfiguracaoVelocidadeTrabalho input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public void Dispose()
        {
            ModeloApresentacao.Dispose();
        }
        /// <summary>
        /// Explicit PresenterHandle member that reads the ContentPage Title, which holds the value
        /// copied from PresenterTitle unless it has been changed since.
        /// </summary>
        string PresenterHandle.Title { get => base.Title; }
    }
}
