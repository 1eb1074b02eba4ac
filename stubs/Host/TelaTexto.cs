// Stand-in for the phone's screen: shows the current page as text and takes taps and typing.
using System.Collections.Generic;
using System.IO;
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.Host
{
    /// <summary>
    /// Prints the shown page's title, its labels, and its entries, buttons, pickers, switches and
    /// images numbered, in tree order. A line "N" taps button N or flips switch N; "N text" types
    /// into entry N or picks item "text" in picker N.
    /// </summary>
    public class TelaTexto
    {
        private readonly Application aplicacao;
        private readonly List<View> controles = new List<View>();

        public TelaTexto(Application aplicacao)
        {
            this.aplicacao = aplicacao;
        }

        public Page PaginaAtual => ((NavigationPage)aplicacao.MainPage).CurrentPage;

        public IReadOnlyList<View> Controles => controles;

        public void Mostrar(TextWriter saida)
        {
            controles.Clear();
            saida.WriteLine($"== {PaginaAtual.Title} ==");
            Percorrer(PaginaAtual, saida);
        }

        /// <summary>
        /// Carries out one line of input; false when it names no control that takes it.
        /// </summary>
        public bool Executar(string linha)
        {
            var partes = linha.Trim().Split(' ', 2);
            if (!int.TryParse(partes[0], out var numero) || numero < 1 || numero > controles.Count)
                return false;

            switch (controles[numero - 1])
            {
                case Button botao when partes.Length == 1:
                    ((IButtonController)botao).SendClicked();
                    return true;
                case Switch chave when partes.Length == 1:
                    chave.IsToggled = !chave.IsToggled;
                    return true;
                case Entry entrada when partes.Length == 2:
                    entrada.Text = partes[1];
                    return true;
                case Picker seletor when partes.Length == 2 && seletor.Items.Contains(partes[1]):
                    seletor.SelectedIndex = seletor.Items.IndexOf(partes[1]);
                    return true;
                default:
                    return false;
            }
        }

        private void Percorrer(Element elemento, TextWriter saida)
        {
            switch (elemento)
            {
                case Label rotulo:
                    saida.WriteLine(rotulo.Text);
                    break;
                case Entry entrada:
                    Numerar(entrada, saida, $"Entry: {entrada.Text}");
                    break;
                case Button botao:
                    Numerar(botao, saida, $"Botão: {botao.Text}");
                    break;
                case Picker seletor:
                    Numerar(seletor, saida, $"Picker: {seletor.SelectedItem} ({string.Join(", ", seletor.Items)})");
                    break;
                case Switch chave:
                    Numerar(chave, saida, $"Switch: {(chave.IsToggled ? "ligado" : "desligado")}");
                    break;
                case Image imagem:
                    // No art ships with the app: every image shows as a blank placeholder.
                    Numerar(imagem, saida, $"Imagem: {(imagem.Source as FileImageSource)?.File} (em branco)");
                    break;
            }

            foreach (var filho in ((IElementController)elemento).LogicalChildren)
                Percorrer(filho, saida);
        }

        private void Numerar(View controle, TextWriter saida, string texto)
        {
            controles.Add(controle);
            saida.WriteLine($"[{controles.Count}] {texto}");
        }
    }
}
