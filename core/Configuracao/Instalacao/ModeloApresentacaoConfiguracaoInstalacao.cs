/*
 * Backs the installation screen, which edits one height. Load copies AlturaInstalacao from the
 * input into the bound property, SetProperty records each edit, and CreateResult copies the value
 * into a new result.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.Configuracao.Instalacao
{
    public class EntradaConfiguracaoInstalacao
    {
        public double AlturaInstalacao { get; set; }
    }

    public class ResultadoConfiguracaoInstalacao
    {
        public double AlturaInstalacao { get; set; }
    }

    /// <summary>
    /// Adds no members to the shared Presenter contract; it only names this screen's input and
    /// result types.
    /// </summary>
    public interface ConfiguracaoInstalacaoPresenter : Presenter<EntradaConfiguracaoInstalacao, ResultadoConfiguracaoInstalacao>
    {
    }

    public class ModeloApresentacaoConfiguracaoInstalacao : PresentationModelBase<EntradaConfiguracaoInstalacao, ResultadoConfiguracaoInstalacao>
    {
        private double alturaInstalacao;

        public ModeloApresentacaoConfiguracaoInstalacao() : base("Instalação")
        {
        }

        public double AlturaInstalacao
        {
            get => alturaInstalacao;
            set => SetProperty(ref alturaInstalacao, value);
        }

        protected override void Load(EntradaConfiguracaoInstalacao entrada)
        {
            // Setting the property rather than the field lets the loaded value reach the page
            // through SetProperty.
            AlturaInstalacao = entrada.AlturaInstalacao;
        }

        protected override ResultadoConfiguracaoInstalacao CreateResult()
        {
            return new ResultadoConfiguracaoInstalacao { AlturaInstalacao = AlturaInstalacao };
        }
    }
}
