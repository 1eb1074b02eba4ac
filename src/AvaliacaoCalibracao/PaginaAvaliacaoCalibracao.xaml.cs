/*
 * Makes a Xamarin.Forms page the presenter for its injected presentation model. The model is the
 * binding context and supplies the title. Each RunAsync call is passed unchanged to the model, and
 * disposing the page disposes the model.
 */
using System;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.AvaliacaoCalibracao;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.LadoALado.Core;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.AvaliacaoCalibracao
{
    public partial class PaginaAvaliacaoCalibracao : ContentPage, AvaliacaoCalibracaoPresenter, IDisposable
    {
        public PaginaAvaliacaoCalibracao( ModeloApresentacaoAvaliacaoCalibracao modeloApresentacao )
        {
            Requires.NotNull( modeloApresentacao, nameof( modeloApresentacao ) );

            ModeloApresentacao = modeloApresentacao;
            // Set before InitializeComponent so that bindings declared in the XAML resolve against
            // the model as soon as they are created.
            BindingContext = ModeloApresentacao;
            // Copied once, not bound, so a later change to PresenterTitle does not update the page
            // title.
            Title = ModeloApresentacao.PresenterTitle;

            InitializeComponent();
        }
        public ModeloApresentacaoAvaliacaoCalibracao ModeloApresentacao { get; }

        public Task<ResultadoAvaliacaoCalibracao> RunAsync( EntradaAvaliacaoCalibracao input, PresentationExecutionContext context, CancellationToken cancellationToken = default )
        {
            return ModeloApresentacao.RunAsync( input, context, cancellationToken );
        }

        /// <summary>
        /// Disposing the page also disposes the model it was given, so that model should not still
        /// be in use elsewhere.
        /// </summary>
        public void Dispose() => ModeloApresentacao.Dispose();
    }
}
