/*
 * Hosts the ConfiguracaoTanqueProduto presenter as a Xamarin.Forms page. The model passed in
 * becomes both the stored ModeloApresentacao and the binding context of the XAML, and RunAsync and
 * Dispose go straight through to it. The page title is copied once from the model's PresenterTitle
 * during construction, and PresenterHandle.Title reports that title.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.TanqueProduto;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoTanqueProduto
{
    public partial class PaginaConfiguracaoTanqueProduto : ContentPage, ConfiguracaoTanqueProdutoPresenter
    {
        public PaginaConfiguracaoTanqueProduto(ModeloApresentacaoConfiguracaoTanqueProduto modeloApresentacao)
        {
            Requires.NotNull(modeloApresentacao, nameof(modeloApresentacao));

            ModeloApresentacao = modeloApresentacao;
            BindingContext = ModeloApresentacao;
            // Read only once here, so a later change to PresenterTitle on the model does not
            // update the page title.
            Title = ModeloApresentacao.PresenterTitle;
            InitializeComponent();
        }

        public ModeloApresentacaoConfiguracaoTanqueProduto ModeloApresentacao { get; }

        public Task<ResultadoConfiguracaoTanqueProduto> RunAsync(EntradaConfiguracaoTanqueProduto input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public void Dispose()
        {
            // After this the stored model is disposed, and any later RunAsync call still goes to
            // that disposed instance.
            ModeloApresentacao.Dispose();
        }
        string PresenterHandle.Title { get => base.Title; }
    }
}
