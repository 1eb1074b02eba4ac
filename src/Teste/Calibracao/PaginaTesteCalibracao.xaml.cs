/*
 * Page for the TesteCalibracao step. It wraps a ModeloApresentacaoTesteCalibracao, exposes it as
 * the XAML binding context and meets TesteCalibracaoPresenter by delegating to it. Whoever owns
 * the page also controls, through Dispose, how long the model lives.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.Teste.Calibracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.Teste.Calibracao
{
    public partial class PaginaTesteCalibracao : ContentPage, TesteCalibracaoPresenter
    {
        public PaginaTesteCalibracao(ModeloApresentacaoTesteCalibracao modeloApresentacao)
        {
            Requires.NotNull(modeloApresentacao, nameof(modeloApresentacao));

            ModeloApresentacao = modeloApresentacao;
            BindingContext = ModeloApresentacao;
            Title = ModeloApresentacao.PresenterTitle;
            // Runs last so the generated controls find the binding context and the title already
            // in place.
            InitializeComponent();
        }

        public ModeloApresentacaoTesteCalibracao ModeloApresentacao { get; }

        public Task<ResultadoTesteCalibracao> RunAsync(EntradaTesteCalibracao input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // The input, execution context and token go to the model untouched; the default token
            // can never be cancelled.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public void Dispose()
        {
            ModeloApresentacao.Dispose();
        }
        string PresenterHandle.Title { get => base.Title; }
    }
}
