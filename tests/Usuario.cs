using System;
using System.IO;
using System.Linq;
using System.Threading;
using Solribex.Aplicacao.LadoALado.Host;
using Solribex.Aplicacao.LadoALado.XamarinForms;
using Xamarin.Forms;
using Xunit;

// The platform stand-in and Application.Current are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Solribex.Aplicacao.LadoALado.Tests
{
    /// <summary>
    /// Starts the App on the phone stand-in and uses its screen as a user does.
    /// </summary>
    internal class Usuario
    {
        public Usuario()
        {
            // As on the phone's main thread, nothing waits for the App's async void runs.
            SynchronizationContext.SetSynchronizationContext(null);
            Plataforma = Plataforma.Iniciar();
            var aplicacao = new App();
            aplicacao.SendStart();
            Tela = new TelaTexto(aplicacao);
        }

        public Plataforma Plataforma { get; }

        public TelaTexto Tela { get; }

        public Page Pagina => Tela.PaginaAtual;

        public string Ver()
        {
            var saida = new StringWriter();
            Tela.Mostrar(saida);
            return saida.ToString();
        }

        public T Controle<T>(Func<T, bool> filtro = null) where T : View
        {
            Ver();
            return Tela.Controles.OfType<T>().First(controle => filtro?.Invoke(controle) ?? true);
        }

        public void Tocar(string texto) => ((IButtonController)Controle<Button>(botao => botao.Text == texto)).SendClicked();

        public void Digitar(string texto) => Controle<Entry>().Text = texto;

        public void Escolher(string item)
        {
            var seletor = Controle<Picker>();
            seletor.SelectedIndex = seletor.Items.IndexOf(item);
        }
    }
}
