/*
 * Page that lets ModeloApresentacaoTesteRPMMaximo act as the TesteRPMMaximoPresenter on screen. It
 * keeps no state of its own beyond the model reference. Bindings, the run and cleanup all go to
 * that one model, which is checked and set up before the XAML is loaded.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.Teste.RPMMaximo;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.Teste.RPMMaximo
{
    public partial class PaginaTesteRPMMaximo : ContentPage, TesteRPMMaximoPresenter
    {
        public PaginaTesteRPMMaximo(ModeloApresentacaoTesteRPMMaximo modeloApresentacao)
        {
            Requires.NotNull(modeloApresentacao, nameof(modeloApresentacao));

            ModeloApresentacao = modeloApresentacao;
            BindingContext = ModeloApresentacao;
            Title = ModeloApresentacao.PresenterTitle;
            InitializeComponent();
        }

        public ModeloApresentacaoTesteRPMMaximo ModeloApresentacao { get; }

        public Task<ResultadoTesteRPMMaximo> RunAsync(EntradaTesteRPMMaximo input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // There is no await here, so an exception thrown synchronously by the model's RunAsync
            // comes straight out of this call.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public void Dispose()
        {
            // A model handed to more than one page would be disposed by whichever page is disposed
            // first.
            ModeloApresentacao.Dispose();
        }
        string PresenterHandle.Title { get => base.Title; }
    }
}
