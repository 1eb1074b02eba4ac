/*
 * Walks every value page reached from the selector. Each page must open at "0", store a confirmed
 * value, and ignore Cancelar or text that is not a number. The last part drives one page's
 * RunAsync directly to check how it ends on confirm, cancel, a token and Dispose. Each case starts
 * from a new Usuario.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.LadoALado.Core.Teste.Peso;
using Solribex.Aplicacao.LadoALado.Host;
using Solribex.Aplicacao.LadoALado.XamarinForms.Seletor;
using Solribex.Aplicacao.LadoALado.XamarinForms.Teste.Peso;
using Solribex.Presentation.View;
using Xamarin.Forms;
using Xunit;

namespace Solribex.Aplicacao.LadoALado.Tests
{
    public class TelasTests
    {
        /// <summary>
        /// Arguments are the content button, the page button (which is also the page title), and
        /// the text to store. Decimal values must come back as the same text, for example "8.5".
        /// </summary>
        [Theory]
        [InlineData("Configuração", "Tanque de produto", "1500")]
        [InlineData("Configuração", "Seções", "12")]
        [InlineData("Configuração", "Largura das seções", "0.5")]
        [InlineData("Configuração", "Velocidade de trabalho", "8.5")]
        [InlineData("Configuração", "Inércia dos atuadores", "250")]
        [InlineData("Configuração", "Instalação", "1.2")]
        [InlineData("Configuração", "Controle", "0.8")]
        [InlineData("Configuração", "Endereço", "3")]
        [InlineData("Configuração", "Pulsos", "60")]
        [InlineData("Configuração", "RPM de teste intermitente", "90")]
        [InlineData("Navegação", "Guia", "18")]
        [InlineData("Navegação", "Distância do GPS", "2.5")]
        [InlineData("Operação", "Teste de calibração", "10.5")]
        [InlineData("Operação", "Avaliação da calibração", "9.8")]
        [InlineData("Operação", "Teste de peso", "4.25")]
        [InlineData("Operação", "Teste de peso da dose teórica", "3.5")]
        [InlineData("Operação", "Teste de RPM intermitente", "45")]
        [InlineData("Operação", "Teste de RPM máximo", "120")]
        public void TelaAbreNoValorArmazenadoEArmazenaOValorConfirmado(string conteudo, string tela, string valor)
        {
            var usuario = new Usuario();
            // The content is tapped first so that its page button is on screen. Tocar takes the
            // first button whose text matches exactly.
            usuario.Tocar(conteudo);
            usuario.Tocar(tela);
            Assert.Equal(tela, usuario.Pagina.Title);
            Assert.Equal("0", usuario.Controle<Entry>().Text);

            usuario.Digitar(valor);
            usuario.Tocar("Confirmar");
            Assert.IsType<PaginaSeletor>(usuario.Pagina);

            usuario.Tocar(tela);
            Assert.Equal(valor, usuario.Controle<Entry>().Text);
        }

        [Fact]
        public void CancelarOuTextoQueNaoENumeroNaoMudamOValorArmazenado()
        {
            var usuario = new Usuario();
            // No content is tapped here, since Configuração is shown first. The exact match keeps
            // "Seções" apart from "Largura das seções".
            usuario.Tocar("Seções");
            usuario.Digitar("8");
            usuario.Tocar("Confirmar");

            usuario.Tocar("Seções");
            usuario.Digitar("10");
            // Cancelar drops the typed 10 and returns to the selector, so 8 stays stored.
            usuario.Tocar("Cancelar");
            Assert.IsType<PaginaSeletor>(usuario.Pagina);
            usuario.Tocar("Seções");
            Assert.Equal("8", usuario.Controle<Entry>().Text);

            usuario.Digitar("oito");
            // "oito" is not a number, so Confirmar leaves 8 in place.
            usuario.Tocar("Confirmar");
            usuario.Tocar("Seções");
            Assert.Equal("8", usuario.Controle<Entry>().Text);
        }

        [Fact]
        public async Task RunAsyncTerminaComOResultadoOuNuloECanceladoPeloTokenOuPeloDispose()
        {
            Plataforma.Iniciar();
            var contexto = new PresentationExecutionContext(_ => Task.CompletedTask, _ => Task.CompletedTask);
            // A new page for each case, since each run is ended by confirm, cancel, the token or
            // Dispose.
            PaginaTestePeso Pagina() => new PaginaTestePeso(new ModeloApresentacaoTestePeso());

            var confirmada = Pagina();
            var execucao = confirmada.RunAsync(new EntradaTestePeso { Peso = 2 }, contexto);
            // The input Peso 2 is shown at once in the Entry, the second child of the page's
            // StackLayout.
            Assert.Equal("2", ((Entry)((StackLayout)confirmada.Content).Children[1]).Text);
            confirmada.ModeloApresentacao.Peso = 3;
            confirmada.ModeloApresentacao.ConfirmCommand.Execute(null);
            // The result carries the model's Peso at the moment of confirming: 3, not the input 2.
            Assert.Equal(3, (await execucao).Peso);

            var cancelada = Pagina();
            execucao = cancelada.RunAsync(new EntradaTestePeso(), contexto);
            cancelada.ModeloApresentacao.CancelCommand.Execute(null);
            // Cancelling ends the run with null, not with an exception.
            Assert.Null(await execucao);

            var token = new CancellationTokenSource();
            execucao = Pagina().RunAsync(new EntradaTestePeso(), contexto, token.Token);
            token.Cancel();
            // ThrowsAny also accepts TaskCanceledException, which derives from
            // OperationCanceledException.
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => execucao);

            var descartada = Pagina();
            execucao = descartada.RunAsync(new EntradaTestePeso(), contexto);
            // Dispose ends a pending run the same way as the token.
            descartada.Dispose();
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => execucao);
        }

        [Fact]
        public void PaginaRecusaModeloNulo()
        {
            // The constructor rejects null, naming the parameter modeloApresentacao.
            Assert.Throws<ArgumentNullException>("modeloApresentacao", () => new PaginaTestePeso(null));
        }
    }
}
