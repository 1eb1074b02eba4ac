/*
 * Checks the main selector page and the three ways a main content model becomes a view: a
 * multi-value converter, a ContentSelector over an observable collection, and a
 * DataTemplateSelector. The constructor builds four models sharing one ArmazenamentoValores and
 * one context whose two delegates complete at once. Two configuration instances let the checks
 * tell a view kept per type from a view kept per instance.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Principal;
using Solribex.Aplicacao.LadoALado.Core.NavegacaoPrincipal;
using Solribex.Aplicacao.LadoALado.Core.OperacaoPrincipal;
using Solribex.Aplicacao.LadoALado.Core.Seletor;
using Solribex.Aplicacao.LadoALado.Host;
using Solribex.Aplicacao.LadoALado.XamarinForms.Seletor;
using Solribex.Aplicacao.LadoALado.XamarinForms.Seletor.ConfiguracaoPrincipal;
using Solribex.Aplicacao.LadoALado.XamarinForms.Seletor.NavegacaoPrincipal;
using Solribex.Aplicacao.LadoALado.XamarinForms.Seletor.OperacaoPrincipal;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Seletor;
using Xamarin.Forms;
using Xunit;

namespace Solribex.Aplicacao.LadoALado.Tests
{
    public class SeletorTests
    {
        private readonly ModeloApresentacaoConfiguracaoPrincipal configuracao;
        private readonly ModeloApresentacaoConfiguracaoPrincipal outraConfiguracao;
        private readonly ModeloApresentacaoOperacaoPrincipal operacao;
        private readonly ModeloApresentacaoNavegacaoPrincipal navegacao;

        public SeletorTests()
        {
            Plataforma.Iniciar();
            var contexto = new PresentationExecutionContext(_ => Task.CompletedTask, _ => Task.CompletedTask);
            var valores = new ArmazenamentoValores();
            configuracao = new ModeloApresentacaoConfiguracaoPrincipal(contexto, valores);
            outraConfiguracao = new ModeloApresentacaoConfiguracaoPrincipal(contexto, valores);
            operacao = new ModeloApresentacaoOperacaoPrincipal(contexto, valores);
            navegacao = new ModeloApresentacaoNavegacaoPrincipal(contexto, valores);
        }

        [Fact]
        public void InicioMostraOSeletorComOsTresConteudosQueTrocamAVistaESairEncerra()
        {
            var usuario = new Usuario();
            var pagina = Assert.IsType<PaginaSeletor>(usuario.Pagina);
            // The app opens on the selector, with the three contents in this order. Configuração's
            // content is shown first, which is why "Controle do produto" is visible.
            Assert.Equal(new[] { "Configuração", "Operação", "Navegação" }, pagina.ModeloApresentacao.ConteudosPrincipais.Select(c => c.Titulo));
            Assert.Contains("Controle do produto", usuario.Ver());

            usuario.Tocar("Operação");
            Assert.Contains("Teste de RPM máximo", usuario.Ver());
            usuario.Tocar("Navegação");
            var tela = usuario.Ver();
            Assert.Contains("Distância do GPS", tela);
            // Switching to Navegação must remove Operação's content, not stack both.
            Assert.DoesNotContain("Teste de RPM máximo", tela);

            usuario.Tocar("Sair");
            Assert.True(usuario.Plataforma.Encerrada);
        }

        [Fact]
        public void ConversorFazUmaVistaPorInstanciaENuloParaValoresQueNaoSaoSeletorEConteudo()
        {
            // This selector holds both configurations and operacao but not navegacao, which is
            // used below as the outside case.
            var seletor = new ModeloApresentacaoSeletor(configuracao, outraConfiguracao, operacao);
            var conversor = new PaginaSeletorConteudoPrincipalConverter();
            object Converter(params object[] valores) => conversor.Convert(valores, typeof(View), null, null);

            var vista = Assert.IsType<ConteudoConfiguracaoPrincipal>(Converter(seletor, configuracao));
            Assert.Same(configuracao, vista.BindingContext);
            // The converter takes [selector, content] and keeps one view per instance. The same
            // instance returns the same view, while outraConfiguracao gets its own view bound to
            // itself.
            Assert.Same(vista, Converter(seletor, configuracao));
            Assert.Same(outraConfiguracao, ((View)Converter(seletor, outraConfiguracao)).BindingContext);
            Assert.IsType<ConteudoOperacaoPrincipal>(Converter(seletor, operacao));

            // A content missing from the selector, a single value, a first value that is not a
            // selector, or a null array all give null.
            Assert.Null(Converter(seletor, navegacao));
            Assert.Null(Converter(seletor));
            Assert.Null(Converter(configuracao, configuracao));
            Assert.Null(conversor.Convert(null, typeof(View), null, null));
            Assert.Throws<NotSupportedException>(() => conversor.ConvertBack(vista, null, null, null));
        }

        [Fact]
        public void ContentSelectorGuardaUmaVistaPorTipoESegueOsConteudosSubstituidos()
        {
            var iniciais = new ObservableCollection<IModeloApresentacaoConteudoPrincipal> { configuracao, outraConfiguracao, operacao };
            var nenhum = new ContentView();
            var seletor = new PaginaSeletorContentSelector(iniciais) { Nenhum = nenhum };

            var vista = Assert.IsType<ConteudoConfiguracaoPrincipal>(seletor.SelectView(configuracao));
            // This selector keeps one view per type instead: outraConfiguracao reuses
            // configuracao's view, which stays bound to configuracao.
            Assert.Same(vista, seletor.SelectView(outraConfiguracao));
            Assert.Same(configuracao, vista.BindingContext);
            Assert.IsType<ConteudoOperacaoPrincipal>(seletor.SelectView(operacao));
            // navegacao is not yet in the collection, and a string is not a content, so both give
            // Nenhum.
            Assert.Same(nenhum, seletor.SelectView(navegacao));
            Assert.Same(nenhum, seletor.SelectView("outro"));
            // Adding to the collection makes navegacao resolvable, so the selector follows changes
            // to the collection.
            iniciais.Add(navegacao);
            Assert.IsType<ConteudoNavegacaoPrincipal>(seletor.SelectView(navegacao));
            // Replacing item 0 with outraConfiguracao rebinds the kept configuration view to it.
            iniciais[0] = outraConfiguracao;
            Assert.Same(outraConfiguracao, seletor.SelectView(outraConfiguracao).BindingContext);

            var novos = new ObservableCollection<IModeloApresentacaoConteudoPrincipal> { navegacao };
            // After Conteudos is swapped, configuracao is no longer known. Once added back it gets
            // a new view, not the one kept for the old collection.
            seletor.Conteudos = novos;
            Assert.IsType<ConteudoNavegacaoPrincipal>(seletor.SelectView(navegacao));
            Assert.Same(nenhum, seletor.SelectView(configuracao));
            novos.Add(configuracao);
            Assert.NotSame(vista, Assert.IsType<ConteudoConfiguracaoPrincipal>(seletor.SelectView(configuracao)));
            novos.Remove(navegacao);
            Assert.Same(nenhum, seletor.SelectView(navegacao));

            // With no collection at all, every item gives Nenhum.
            seletor.Conteudos = null;
            Assert.Same(nenhum, seletor.SelectView(configuracao));
        }

        [Fact]
        public void DataTemplateSelectorFazUmaVistaPorInstanciaENenhumParaOutrosItens()
        {
            var seletor = new PaginaSeletorDataTemplateSelector
            {
                ConfiguracaoPrincipal = new DataTemplate(typeof(ConteudoConfiguracaoPrincipal)),
                OperacaoPrincipal = new DataTemplate(typeof(ConteudoOperacaoPrincipal)),
                NavegacaoPrincipal = new DataTemplate(typeof(ConteudoNavegacaoPrincipal)),
                Nenhum = new DataTemplate(typeof(ContentView))
            };

            // Each call returns the shared template for the type but keeps one view per instance
            // in LoadedContents. A second call for configuracao keeps the same view, and
            // outraConfiguracao gets a different one.
            Assert.Same(seletor.ConfiguracaoPrincipal, seletor.SelectTemplate(configuracao, null));
            var vista = seletor.LoadedContents[configuracao];
            seletor.SelectTemplate(configuracao, null);
            Assert.Same(vista, seletor.LoadedContents[configuracao]);
            Assert.Same(seletor.ConfiguracaoPrincipal, seletor.SelectTemplate(outraConfiguracao, null));
            Assert.NotSame(vista, seletor.LoadedContents[outraConfiguracao]);
            Assert.Same(seletor.OperacaoPrincipal, seletor.SelectTemplate(operacao, null));
            Assert.IsType<ConteudoNavegacaoPrincipal>(seletor.SelectTemplate(navegacao, null).CreateContent());
            Assert.Same(seletor.Nenhum, seletor.SelectTemplate("outro", null));
            // The four models are stored but "outro" is not, so the count is 4.
            Assert.Equal(4, seletor.LoadedContents.Count);
        }
    }
}
