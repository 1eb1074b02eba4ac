/*
 * Backs the sections screen, which edits one count. Load copies the input's QuantidadeSecoes into
 * the bound property, edits go through SetProperty, and CreateResult copies the current count into
 * a new result.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.Configuracao.Secoes
{
    public class EntradaConfiguracaoSecoes
    {
        public int QuantidadeSecoes { get; set; }
    }

    public class ResultadoConfiguracaoSecoes
    {
        public int QuantidadeSecoes { get; set; }
    }

    public interface ConfiguracaoSecoesPresenter : Presenter<EntradaConfiguracaoSecoes, ResultadoConfiguracaoSecoes>
    {
    }

    public class ModeloApresentacaoConfiguracaoSecoes : PresentationModelBase<EntradaConfiguracaoSecoes, ResultadoConfiguracaoSecoes>
    {
        private int quantidadeSecoes;

        public ModeloApresentacaoConfiguracaoSecoes() : base("Seções")
        {
        }

        /// <summary>
        /// An int with no range check, so zero or a negative count is stored and returned as given.
        /// </summary>
        public int QuantidadeSecoes
        {
            get => quantidadeSecoes;
            set => SetProperty(ref quantidadeSecoes, value);
        }

        protected override void Load(EntradaConfiguracaoSecoes entrada)
        {
            // Sets the property rather than the field, so loading is announced like an edit.
            QuantidadeSecoes = entrada.QuantidadeSecoes;
        }

        protected override ResultadoConfiguracaoSecoes CreateResult()
        {
            return new ResultadoConfiguracaoSecoes { QuantidadeSecoes = QuantidadeSecoes };
        }
    }
}
