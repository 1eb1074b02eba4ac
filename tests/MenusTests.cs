/*
 * Drives the app through Usuario to check two pages: the product-control page and the
 * theoretical-dose page each swap their menu to match the picked type, and both keep the picked
 * values after Confirmar. It then calls the template selectors and the boolean-to-image converter
 * directly. Each selector is fed typed values, names, digits and null, which pins down which
 * inputs reach a template and which fall through to Nenhum.
 */
using System;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.DoseTeorica;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Produto;
using Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoDoseTeorica;
using Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoProduto;
using Solribex.Aplicacao.LadoALado.XamarinForms.Conversores;
using Xamarin.Forms;
using Xunit;

namespace Solribex.Aplicacao.LadoALado.Tests
{
    public class MenusTests
    {
        [Fact]
        public void ProdutoMostraOMenuDoTipoEscolhidoEArmazenaOTipo()
        {
            var usuario = new Usuario();
            // Tocar needs the button text to match exactly, and Escolher sets SelectedIndex
            // through Items.IndexOf, so an item text that is not in the list gives index -1.
            usuario.Tocar("Controle do produto");
            usuario.Escolher("Continuo");
            Assert.Contains("Controle contínuo", usuario.Ver());
            // Picking a second type must replace the menu, not add to it, so only one menu is
            // shown at a time.
            usuario.Escolher("Intermitente");
            var tela = usuario.Ver();
            Assert.Contains("Controle intermitente", tela);
            Assert.DoesNotContain("Controle contínuo", tela);

            // Reopening the page reads back the stored type. The assertion only passes if
            // SelectedItem is the enum value itself, not its text.
            usuario.Tocar("Confirmar");
            usuario.Tocar("Controle do produto");
            Assert.Equal(TipoConfiguracaoControleProduto.Intermitente, usuario.Controle<Picker>().SelectedItem);
        }

        [Fact]
        public void DoseMostraOMenuDeCadaTipoSomaADoseEArmazenaTipoDoseEDezena()
        {
            var usuario = new Usuario();
            usuario.Tocar("Dose teórica");
            foreach (var (tipo, menu) in new[]
            {
                ("ContinuoDoseFixa", "Contínuo, dose fixa"),
                ("ContinuoDoseVariavel", "Contínuo, dose variável"),
                ("IntermitenteDoseFixaManual", "Intermitente, dose fixa manual"),
                ("IntermitenteDoseVariavel", "Intermitente, dose variável"),
                ("IntermitenteDoseFixa", "Intermitente, dose fixa")
            })
            {
                usuario.Escolher(tipo);
                // The newline makes the check hit a whole label line, so "Intermitente, dose fixa"
                // cannot pass by matching the start of "Intermitente, dose fixa manual".
                Assert.Contains(menu + Environment.NewLine, usuario.Ver());
            }

            // Digitar fills the first Entry on screen. Here 20 plus one tap of +1 makes 21.
            usuario.Digitar("20");
            usuario.Tocar("+1");
            var tela = usuario.Ver();
            // While the switch is off, no "+10" button is in the page tree at all, and the image
            // shows the disabled-tens file.
            Assert.DoesNotContain("+10", tela);
            Assert.Contains("dezena_desabilitada.png", tela);

            // Flipping the switch shows the +10 button, so 21 + 10 gives 31.
            usuario.Controle<Switch>().IsToggled = true;
            Assert.Contains("dezena_habilitada.png", usuario.Ver());
            usuario.Tocar("+10");
            Assert.Equal("31", usuario.Controle<Entry>().Text);

            usuario.Tocar("Confirmar");
            usuario.Tocar("Dose teórica");
            // After reopening, the last type picked in the loop, the switch state and the total
            // must all have been stored.
            Assert.Equal(TipoControleDose.IntermitenteDoseFixa, usuario.Controle<Picker>().SelectedItem);
            Assert.True(usuario.Controle<Switch>().IsToggled);
            Assert.Equal("31", usuario.Controle<Entry>().Text);
        }

        [Fact]
        public void SeletorDoProdutoAceitaOTipoOuSeuNomeENenhumNoMais()
        {
            // Plain ContentView templates are enough, since only identity is checked with
            // Assert.Same.
            var seletor = new ConfiguracaoProdutoTemplateSelector
            {
                Nenhum = new DataTemplate(typeof(ContentView)),
                Continuo = new DataTemplate(typeof(ContentView)),
                Intermitente = new DataTemplate(typeof(ContentView))
            };

            Assert.Same(seletor.Continuo, seletor.SelectTemplate(TipoConfiguracaoControleProduto.Continuo, null));
            Assert.Same(seletor.Intermitente, seletor.SelectTemplate(TipoConfiguracaoControleProduto.Intermitente, null));
            Assert.Same(seletor.Nenhum, seletor.SelectTemplate(TipoConfiguracaoControleProduto.Nenhum, null));
            // The selector accepts the enum, its exact name or its number as text. "continuo" in
            // lower case, "7", a boxed int 1 and null all fall to Nenhum.
            Assert.Same(seletor.Intermitente, seletor.SelectTemplate("Intermitente", null));
            Assert.Same(seletor.Continuo, seletor.SelectTemplate("1", null));
            Assert.Same(seletor.Nenhum, seletor.SelectTemplate("7", null));
            Assert.Same(seletor.Nenhum, seletor.SelectTemplate("continuo", null));
            Assert.Same(seletor.Nenhum, seletor.SelectTemplate(1, null));
            Assert.Same(seletor.Nenhum, seletor.SelectTemplate(null, null));
        }

        [Fact]
        public void SeletorDoMenuDaDoseDaNenhumParaValorForaDoTipoOuOutroItem()
        {
            // Only two templates are set. Any other dose type is expected to reach Nenhum.
            var seletor = new MenuProdutoTemplateSelector
            {
                Nenhum = new DataTemplate(typeof(ContentView)),
                ContinuoDoseVariavel = new DataTemplate(typeof(ContentView))
            };

            Assert.Same(seletor.ContinuoDoseVariavel, seletor.SelectTemplate(TipoControleDose.ContinuoDoseVariavel, null));
            // An undefined enum value and the type's name as a string both give Nenhum, unlike the
            // product selector, which accepts names.
            Assert.Same(seletor.Nenhum, seletor.SelectTemplate((TipoControleDose)99, null));
            Assert.Same(seletor.Nenhum, seletor.SelectTemplate("ContinuoDoseVariavel", null));
            Assert.Same(seletor.Nenhum, seletor.SelectTemplate(null, null));
        }

        [Fact]
        public void SeletorDosBotoesDaUmOuDoisBotoesSoParaBooleano()
        {
            var seletor = new GridBotoesTemplateSelector
            {
                Nenhum = new DataTemplate(typeof(ContentView)),
                UmBotao = new DataTemplate(typeof(Button)),
                DoisBotoes = new DataTemplate(typeof(StackLayout))
            };

            // Only a real bool picks a template: true gives two buttons and false gives one. The
            // text "true" is not parsed.
            Assert.Same(seletor.DoisBotoes, seletor.SelectTemplate(true, null));
            Assert.Same(seletor.UmBotao, seletor.SelectTemplate(false, null));
            Assert.Same(seletor.Nenhum, seletor.SelectTemplate("true", null));
            Assert.Same(seletor.Nenhum, seletor.SelectTemplate(null, null));
        }

        [Fact]
        public void ConversorMostraAImagemDoValorEFalsoParaOQueNaoEBooleano()
        {
            var conversor = new ConversorBooleanoParaImagem { ImagemVerdadeiro = "sim.png", ImagemFalso = "nao.png" };
            // A helper that returns the file name of the FileImageSource the converter produces.
            string Imagem(object valor) => ((FileImageSource)conversor.Convert(valor, typeof(ImageSource), null, null)).File;

            Assert.Equal("sim.png", Imagem(true));
            Assert.Equal("nao.png", Imagem(false));
            // Anything that is not true, including the text "true" and null, shows the false
            // image. ConvertBack throws.
            Assert.Equal("nao.png", Imagem("true"));
            Assert.Equal("nao.png", Imagem(null));
            Assert.Throws<NotSupportedException>(() => conversor.ConvertBack(null, typeof(bool), null, null));
        }
    }
}
