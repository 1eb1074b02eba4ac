/*
 * Screen models reach the user through contexto. Its RunAsync looks up the page registered for the
 * model's exact type, pushes that page onto the NavigationPage, and pops a page when the run ends.
 * All three main contents share one ArmazenamentoValores, so a value confirmed on one screen is
 * also seen by the other contents. The seletor page itself sits at the root of the navigation
 * stack and is run directly from OnStart.
 */
using Solribex.Aplicacao.LadoALado.Core;
using Solribex.Aplicacao.LadoALado.Core.AvaliacaoCalibracao;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.DistanciaGPS;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.DoseTeorica;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Guia;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.InerciaAtuadores;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Instalacao;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.LarguraSecoes;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Principal;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Produto;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Secoes;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.TanqueProduto;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.VelocidadeTrabalho;
using Solribex.Aplicacao.LadoALado.Core.ConfiguracaoAvancada.Controle;
using Solribex.Aplicacao.LadoALado.Core.ConfiguracaoAvancada.Endereco;
using Solribex.Aplicacao.LadoALado.Core.ConfiguracaoAvancada.Pulsos;
using Solribex.Aplicacao.LadoALado.Core.ConfiguracaoAvancada.TesteRPMIntermitente;
using Solribex.Aplicacao.LadoALado.Core.NavegacaoPrincipal;
using Solribex.Aplicacao.LadoALado.Core.OperacaoPrincipal;
using Solribex.Aplicacao.LadoALado.Core.Seletor;
using Solribex.Aplicacao.LadoALado.Core.Teste.Calibracao;
using Solribex.Aplicacao.LadoALado.Core.Teste.Peso;
using Solribex.Aplicacao.LadoALado.Core.Teste.PesoDoseTeorica;
using Solribex.Aplicacao.LadoALado.Core.Teste.RPMIntermitente;
using Solribex.Aplicacao.LadoALado.Core.Teste.RPMMaximo;
using Solribex.Aplicacao.LadoALado.XamarinForms.AvaliacaoCalibracao;
using Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoAvancada.Controle;
using Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoAvancada.Endereco;
using Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoAvancada.Pulsos;
using Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoAvancada.TesteRPMIntermitente;
using Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoDistanciaGPS;
using Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoDoseTeorica;
using Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoGuia;
using Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoInerciaAtuadores;
using Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoInstalacao;
using Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoLarguraSecoes;
using Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoProduto;
using Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoSecoes;
using Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoTanqueProduto;
using Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoVelocidadeTrabalho;
using Solribex.Aplicacao.LadoALado.XamarinForms.Seletor;
using Solribex.Aplicacao.LadoALado.XamarinForms.Teste.Calibracao;
using Solribex.Aplicacao.LadoALado.XamarinForms.Teste.Peso;
using Solribex.Aplicacao.LadoALado.XamarinForms.Teste.PesoDoseTeorica;
using Solribex.Aplicacao.LadoALado.XamarinForms.Teste.RPMIntermitente;
using Solribex.Aplicacao.LadoALado.XamarinForms.Teste.RPMMaximo;
using Solribex.Presentation.View;
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.XamarinForms
{
    /// <summary>
    /// The start: builds the store, the context that makes, shows and closes each screen's page,
    /// the three main contents and the seletor page; the app quits when the seletor's run ends.
    /// </summary>
    public class App : Application
    {
        private readonly PresentationExecutionContext contexto;
        /// <summary>
        /// Kept because OnStart passes this same instance as the first selection, so that the
        /// selection is the very object that sits in the seletor's list rather than a new one.
        /// </summary>
        private readonly ModeloApresentacaoConfiguracaoPrincipal configuracaoPrincipal;
        private readonly PaginaSeletor paginaSeletor;

        public App()
        {
            // One store serves the whole app. Each main content gets this same reference, so they
            // all read and write the same values.
            var valores = new ArmazenamentoValores();

            // Show pushes each presenter, which must be a Page or the cast throws
            // InvalidCastException. Close pops whatever page is on top, not the one it is given,
            // so runs must end in the reverse order they started. MainPage is read when these
            // lambdas run, not here; it is assigned at the end of this constructor.
            contexto = new PresentationExecutionContext(
                pagina => MainPage.Navigation.PushAsync((Page)pagina),
                pagina => MainPage.Navigation.PopAsync());
            // Factories are keyed by the model's exact type, because RunAsync looks them up with
            // GetType(). So a subclass needs its own entry, a missing entry throws
            // KeyNotFoundException when run, and registering a type again replaces its factory.
            // Each page must also be a Presenter of its model's input and result types, or the
            // cast in RunAsync fails.
            contexto.Register<ModeloApresentacaoConfiguracaoProduto>(modelo => new PaginaConfiguracaoProduto(modelo));
            contexto.Register<ModeloApresentacaoConfiguracaoDoseTeorica>(modelo => new PaginaConfiguracaoDoseTeorica(modelo));
            contexto.Register<ModeloApresentacaoConfiguracaoTanqueProduto>(modelo => new PaginaConfiguracaoTanqueProduto(modelo));
            contexto.Register<ModeloApresentacaoConfiguracaoSecoes>(modelo => new PaginaConfiguracaoSecoes(modelo));
            contexto.Register<ModeloApresentacaoConfiguracaoLarguraSecoes>(modelo => new PaginaConfiguracaoLarguraSecoes(modelo));
            contexto.Register<ModeloApresentacaoConfiguracaoVelocidadeTrabalho>(modelo => new PaginaConfiguracaoVelocidadeTrabalho(modelo));
            contexto.Register<ModeloApresentacaoConfiguracaoInerciaAtuadores>(modelo => new PaginaConfiguracaoInerciaAtuadores(modelo));
            contexto.Register<ModeloApresentacaoConfiguracaoInstalacao>(modelo => new PaginaConfiguracaoInstalacao(modelo));
            contexto.Register<ModeloApresentacaoConfiguracaoAvancadaControle>(modelo => new PaginaConfiguracaoAvancadaControle(modelo));
            contexto.Register<ModeloApresentacaoConfiguracaoAvancadaEndereco>(modelo => new PaginaConfiguracaoAvancadaEndereco(modelo));
            contexto.Register<ModeloApresentacaoConfiguracaoAvancadaPulsos>(modelo => new PaginaConfiguracaoAvancadaPulsos(modelo));
            contexto.Register<ModeloApresentacaoConfiguracaoAvancadaTesteRPMIntermitente>(modelo => new PaginaConfiguracaoAvancadaTesteRPMIntermitente(modelo));
            contexto.Register<ModeloApresentacaoConfiguracaoGuia>(modelo => new PaginaConfiguracaoGuia(modelo));
            contexto.Register<ModeloApresentacaoConfiguracaoDistanciaGPS>(modelo => new PaginaConfiguracaoDistanciaGPS(modelo));
            contexto.Register<ModeloApresentacaoTesteCalibracao>(modelo => new PaginaTesteCalibracao(modelo));
            contexto.Register<ModeloApresentacaoAvaliacaoCalibracao>(modelo => new PaginaAvaliacaoCalibracao(modelo));
            contexto.Register<ModeloApresentacaoTestePeso>(modelo => new PaginaTestePeso(modelo));
            contexto.Register<ModeloApresentacaoTestePesoDoseTeorica>(modelo => new PaginaTestePesoDoseTeorica(modelo));
            contexto.Register<ModeloApresentacaoTesteRPMIntermitente>(modelo => new PaginaTesteRPMIntermitente(modelo));
            contexto.Register<ModeloApresentacaoTesteRPMMaximo>(modelo => new PaginaTesteRPMMaximo(modelo));

            configuracaoPrincipal = new ModeloApresentacaoConfiguracaoPrincipal(contexto, valores);
            // The seletor model has no factory in contexto, so its page is built here and run
            // directly in OnStart rather than through contexto.RunAsync. The three contents are
            // listed in this order.
            paginaSeletor = new PaginaSeletor(new ModeloApresentacaoSeletor(
                configuracaoPrincipal,
                new ModeloApresentacaoOperacaoPrincipal(contexto, valores),
                new ModeloApresentacaoNavegacaoPrincipal(contexto, valores)));

            // The seletor page is the root of the navigation stack; pages pushed by contexto stack
            // above it, and each pop returns toward it.
            MainPage = new NavigationPage(paginaSeletor);
        }

        /// <summary>
        /// Quit runs only after the seletor's run completes normally. If its task ends cancelled or
        /// faulted, the await throws instead and Quit is not reached; since OnStart is async void,
        /// the exception does not return to its caller.
        /// </summary>
        protected override async void OnStart()
        {
            await paginaSeletor.RunAsync(new EntradaSeletor { ConteudoPrincipal = configuracaoPrincipal }, contexto);
            Quit();
        }
    }
}
