/*
 * Holds the list of main contents and the currently selected one for the "Lado a Lado" seletor
 * screen. A run's input sets the first selection, SelecionarConteudo moves it, and confirming
 * returns whichever content is selected at that moment.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Seletor;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.Core.Seletor
{
    public class EntradaSeletor
    {
        /// <summary>
        /// The content shown first.
        /// </summary>
        public IModeloApresentacaoConteudoPrincipal ConteudoPrincipal { get; set; }
    }

    public class ResultadoSeletor
    {
        /// <summary>
        /// The content selected when the run was confirmed.
        /// </summary>
        public IModeloApresentacaoConteudoPrincipal ConteudoPrincipal { get; set; }
    }

    public interface SeletorPresenter : Presenter<EntradaSeletor, ResultadoSeletor>
    {
    }

    public class ModeloApresentacaoSeletor : PresentationModelBase<EntradaSeletor, ResultadoSeletor>, IModeloApresentacaoSeletor
    {
        private IModeloApresentacaoConteudoPrincipal conteudoPrincipalSelecionado;

        public ModeloApresentacaoSeletor(params IModeloApresentacaoConteudoPrincipal[] conteudosPrincipais) : base("Lado a Lado")
        {
            // Keeps the params array as given, in the caller's order.
            ConteudosPrincipais = conteudosPrincipais;
            // The command parameter becomes the selection directly, whether or not it is one of
            // ConteudosPrincipais; a null parameter clears it.
            SelecionarConteudo = new Command<IModeloApresentacaoConteudoPrincipal>(conteudo => ConteudoPrincipalSelecionado = conteudo);
        }

        public IEnumerable<IModeloApresentacaoConteudoPrincipal> ConteudosPrincipais { get; }

        public IModeloApresentacaoConteudoPrincipal ConteudoPrincipalSelecionado
        {
            get => conteudoPrincipalSelecionado;
            // Raises PropertyChanged only when the new value differs by the default equality
            // comparer, so selecting the content that is already selected notifies nothing.
            set => SetProperty(ref conteudoPrincipalSelecionado, value);
        }

        public ICommand SelecionarConteudo { get; }

        protected override void Load(EntradaSeletor entrada)
        {
            // A null ConteudoPrincipal in the input starts the run with nothing selected.
            ConteudoPrincipalSelecionado = entrada.ConteudoPrincipal;
        }

        protected override ResultadoSeletor CreateResult()
        {
            return new ResultadoSeletor { ConteudoPrincipal = ConteudoPrincipalSelecionado };
        }
    }
}
