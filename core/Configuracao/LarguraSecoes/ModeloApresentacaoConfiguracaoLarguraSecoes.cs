/*
 * Backs the section width screen, which edits one double. Load copies the input's LarguraSecoes
 * into the bound property, edits go through SetProperty, and CreateResult copies the current width
 * into a new result.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.Configuracao.LarguraSecoes
{
    public class EntradaConfiguracaoLarguraSecoes
    {
        public double LarguraSecoes { get; set; }
    }

    public class ResultadoConfiguracaoLarguraSecoes
    {
        public double LarguraSecoes { get; set; }
    }

    /// <summary>
    /// Adds no members; it fixes the shared Presenter contract to this screen's input and result
    /// types.
    /// </summary>
    public interface ConfiguracaoLarguraSecoesPresenter : Presenter<EntradaConfiguracaoLarguraSecoes, ResultadoConfiguracaoLarguraSecoes>
    {
    }

    public class ModeloApresentacaoConfiguracaoLarguraSecoes : PresentationModelBase<EntradaConfiguracaoLarguraSecoes, ResultadoConfiguracaoLarguraSecoes>
    {
        private double larguraSecoes;

        public ModeloApresentacaoConfiguracaoLarguraSecoes() : base("Largura das seções")
        {
        }

        public double LarguraSecoes
        {
            get => larguraSecoes;
            set => SetProperty(ref larguraSecoes, value);
        }

        protected override void Load(EntradaConfiguracaoLarguraSecoes entrada)
        {
            LarguraSecoes = entrada.LarguraSecoes;
        }

        protected override ResultadoConfiguracaoLarguraSecoes CreateResult()
        {
            // Copies the double as it is, with no rounding or range check, so a zero or negative
            // width is returned unchanged.
            return new ResultadoConfiguracaoLarguraSecoes { LarguraSecoes = LarguraSecoes };
        }
    }
}
