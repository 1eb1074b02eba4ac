/*
 * Backs a screen that edits one weight. Load copies the input's PesoAvaliacao into the bound
 * property, the page changes it through SetProperty, and CreateResult copies the current value
 * into a new result object.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.AvaliacaoCalibracao
{
    public class EntradaAvaliacaoCalibracao
    {
        public double PesoAvaliacao { get; set; }
    }

    public class ResultadoAvaliacaoCalibracao
    {
        public double PesoAvaliacao { get; set; }
    }

    /// <summary>
    /// Adds no members; it only ties the shared Presenter contract to this screen's input and
    /// result types.
    /// </summary>
    public interface AvaliacaoCalibracaoPresenter : Presenter<EntradaAvaliacaoCalibracao, ResultadoAvaliacaoCalibracao>
    {
    }

    public class ModeloApresentacaoAvaliacaoCalibracao : PresentationModelBase<EntradaAvaliacaoCalibracao, ResultadoAvaliacaoCalibracao>
    {
        private double pesoAvaliacao;

        public ModeloApresentacaoAvaliacaoCalibracao() : base("Avaliação da calibração")
        {
        }

        public double PesoAvaliacao
        {
            get => pesoAvaliacao;
            set => SetProperty(ref pesoAvaliacao, value);
        }

        protected override void Load(EntradaAvaliacaoCalibracao entrada)
        {
            PesoAvaliacao = entrada.PesoAvaliacao;
        }

        /// <summary>
        /// Builds a new object on each call, so a result already returned does not follow later
        /// edits.
        /// </summary>
        protected override ResultadoAvaliacaoCalibracao CreateResult()
        {
            return new ResultadoAvaliacaoCalibracao { PesoAvaliacao = PesoAvaliacao };
        }
    }
}
