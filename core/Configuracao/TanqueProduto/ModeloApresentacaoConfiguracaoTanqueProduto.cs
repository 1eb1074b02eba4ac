/*
 * Backs the product tank screen, which edits one capacity. Load copies the input's
 * CapacidadeTanque into the bound property, each edit goes through SetProperty, and CreateResult
 * wraps the value current at that moment in a new result object.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.Configuracao.TanqueProduto
{
    public class EntradaConfiguracaoTanqueProduto
    {
        public double CapacidadeTanque { get; set; }
    }

    public class ResultadoConfiguracaoTanqueProduto
    {
        public double CapacidadeTanque { get; set; }
    }

    public interface ConfiguracaoTanqueProdutoPresenter : Presenter<EntradaConfiguracaoTanqueProduto, ResultadoConfiguracaoTanqueProduto>
    {
    }

    public class ModeloApresentacaoConfiguracaoTanqueProduto : PresentationModelBase<EntradaConfiguracaoTanqueProduto, ResultadoConfiguracaoTanqueProduto>
    {
        private double capacidadeTanque;

        public ModeloApresentacaoConfiguracaoTanqueProduto() : base("Tanque de produto")
        {
        }

        /// <summary>
        /// A double with no bounds, so zero and negative capacities are kept unchanged.
        /// </summary>
        public double CapacidadeTanque
        {
            get => capacidadeTanque;
            set => SetProperty(ref capacidadeTanque, value);
        }

        protected override void Load(EntradaConfiguracaoTanqueProduto entrada)
        {
            CapacidadeTanque = entrada.CapacidadeTanque;
        }

        protected override ResultadoConfiguracaoTanqueProduto CreateResult()
        {
            // A new object on each call, so a result already returned does not follow later edits.
            return new ResultadoConfiguracaoTanqueProduto { CapacidadeTanque = CapacidadeTanque };
        }
    }
}
