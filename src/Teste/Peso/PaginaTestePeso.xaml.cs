/*
 * Presents the TestePeso flow in Xamarin.Forms by pairing a XAML page with the
 * ModeloApresentacaoTestePeso it receives. The model carries the bound state and runs the flow.
 * The page adds the view, the title and the TestePesoPresenter contract on top of it.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.Teste.Peso;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.Teste.Peso
{
    public partial class PaginaTestePeso : ContentPage, TestePesoPresenter
    {
        public PaginaTestePeso(ModeloApresentacaoTestePeso modeloApresentacao)
        {
            Requires.NotNull(modeloApresentacao, nameof(modeloApresentacao));

            // Kept in a get-only property, so the page stays tied to this one model for its whole
            // life.
            ModeloApresentacao = modeloApresentacao;
            BindingContext = ModeloApresentacao;
            Title = ModeloApresentacao.PresenterTitle;
            InitializeComponent();
        }

        public ModeloApresentacaoTestePeso ModeloApresentacao { get; }

        public Task<ResultadoTestePeso> RunAsync(EntradaTestePeso input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public void Dispose()
        {
            // Ending the page ends the model too, because the same instance passed to the
            // constructor is disposed here.
            ModeloApresentacao.Dispose();
        }
        string PresenterHandle.Title { get => base.Title; }
    }
}
