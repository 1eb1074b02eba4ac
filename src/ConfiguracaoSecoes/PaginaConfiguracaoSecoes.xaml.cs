/*
 * Xamarin.Forms page that fronts the ConfiguracaoSecoes flow. It binds its XAML to the injected
 * presentation model and passes RunAsync and Dispose on to that model. The constructor stores the
 * model, so it must finish before RunAsync can run, and Dispose releases that same model.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Secoes;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoSecoes
{
    public partial class PaginaConfiguracaoSecoes : ContentPage, ConfiguracaoSecoesPresenter
    {
        public PaginaConfiguracaoSecoes(ModeloApresentacaoConfiguracaoSecoes modeloApresentacao)
        {
            Requires.NotNull(modeloApresentacao, nameof(modeloApresentacao));

            ModeloApresentacao = modeloApresentacao;
            // Set before InitializeComponent so that elements built from the XAML inherit this
            // binding context as they are created.
            BindingContext = ModeloApresentacao;
            Title = ModeloApresentacao.PresenterTitle;
            InitializeComponent();
        }

        public ModeloApresentacaoConfiguracaoSecoes ModeloApresentacao { get; }

        public Task<ResultadoConfiguracaoSecoes> RunAsync(EntradaConfiguracaoSecoes input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // Returns the model's task without awaiting it, so its result, faults and cancellation
            // reach the caller unchanged.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public void Dispose()
        {
            ModeloApresentacao.Dispose();
        }
        string PresenterHandle.Title { get => base.Title; }
    }
}
