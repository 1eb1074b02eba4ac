/*
 * Xamarin.Forms view for TestePesoDoseTeorica that hands all its behaviour to
 * ModeloApresentacaoTestePesoDoseTeorica. The constructor wires the model in as BindingContext and
 * as the Title source before loading the XAML. After that, RunAsync hands each run to the model
 * and Dispose releases it.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.Teste.PesoDoseTeorica;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.Teste.PesoDoseTeorica
{
    public partial class PaginaTestePesoDoseTeorica : ContentPage, TestePesoDoseTeoricaPresenter
    {
        public PaginaTestePesoDoseTeorica(ModeloApresentacaoTestePesoDoseTeorica modeloApresentacao)
        {
            // Checked before any assignment, so no member of the model is read for BindingContext
            // or Title before the check.
            Requires.NotNull(modeloApresentacao, nameof(modeloApresentacao));

            ModeloApresentacao = modeloApresentacao;
            BindingContext = ModeloApresentacao;
            Title = ModeloApresentacao.PresenterTitle;
            InitializeComponent();
        }

        public ModeloApresentacaoTestePesoDoseTeorica ModeloApresentacao { get; }

        public Task<ResultadoTestePesoDoseTeorica> RunAsync(EntradaTestePesoDoseTeorica input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // Each call starts a run on the same model instance; the page adds no locking, so
            // overlapping calls all reach that model.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public void Dispose()
        {
            ModeloApresentacao.Dispose();
        }
        string PresenterHandle.Title { get => base.Title; }
    }
}
