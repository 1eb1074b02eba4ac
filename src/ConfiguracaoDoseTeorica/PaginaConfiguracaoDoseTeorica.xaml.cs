/*
 * Connects an injected presentation model to a Xamarin.Forms page that acts as its presenter. The
 * constructor sets the model as binding context and title source before loading the XAML. RunAsync
 * delegates directly to the model, and Dispose disposes it.
 */
using System;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.DoseTeorica;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.LadoALado.Core;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoDoseTeorica
{
	public partial class PaginaConfiguracaoDoseTeorica : ContentPage, ConfiguracaoDoseTeoricaPresenter, IDisposable
	{
		public PaginaConfiguracaoDoseTeorica( ModeloApresentacaoConfiguracaoDoseTeorica modeloApresentacao )
		{
            Requires.NotNull( modeloApresentacao, nameof( modeloApresentacao ) );

			ModeloApresentacao = modeloApresentacao;
			// Set ahead of InitializeComponent so that the XAML bindings evaluate against the
			// model as the page loads.
			BindingContext = ModeloApresentacao;
			Title = ModeloApresentacao.PresenterTitle;

			InitializeComponent();
		}
		public ModeloApresentacaoConfiguracaoDoseTeorica ModeloApresentacao { get; }

		public Task<ResultadoConfiguracaoDoseTeorica> RunAsync( EntradaConfiguracaoDoseTeorica input, PresentationExecutionContext context, CancellationToken cancellationToken = default )
		{
			// Returns the model's task unchanged; the page does not await it.
			return ModeloApresentacao.RunAsync( input, context, cancellationToken );
		}

        /// <summary>
        /// Ends the injected model's life together with the page's.
        /// </summary>
        public void Dispose() => ModeloApresentacao.Dispose();
    }
}
