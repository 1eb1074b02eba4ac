/*
 * Backs the advanced control screen, which edits one gain. Load copies the input's GanhoControle
 * into the bound property, edits go through SetProperty, and CreateResult returns the current gain
 * in a new result object.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.ConfiguracaoAvancada.Controle
{
    public class EntradaConfiguracaoAvancadaControle
    {
        public double GanhoControle { get; set; }
    }

    public class ResultadoConfiguracaoAvancadaControle
    {
        public double GanhoControle { get; set; }
    }

    public interface ConfiguracaoAvancadaControlePresenter : Presenter<EntradaConfiguracaoAvancadaControle, ResultadoConfiguracaoAvancadaControle>
    {
    }

    public class ModeloApresentacaoConfiguracaoAvancadaControle : PresentationModelBase<EntradaConfiguracaoAvancadaControle, ResultadoConfiguracaoAvancadaControle>
    {
        private double ganhoControle;

        public ModeloApresentacaoConfiguracaoAvancadaControle() : base("Controle")
        {
        }

        /// <summary>
        /// A double with no bounds, so zero or a negative gain passes through unchanged.
        /// </summary>
        public double GanhoControle
        {
            get => ganhoControle;
            set => SetProperty(ref ganhoControle, value);
        }

        protected override void Load(EntradaConfiguracaoAvancadaControle entrada)
        {
            GanhoControle = entrada.GanhoControle;
        }

        protected override ResultadoConfiguracaoAvancadaControle CreateResult()
        {
            // Builds a new result on each call, so later edits do not alter one already returned.
            return new ResultadoConfiguracaoAvancadaControle { GanhoControle = GanhoControle };
        }
    }
}
