/*
 * Edits one distance value for the "Distância do GPS" screen. Load copies the input's DistanciaGPS
 * into the property the page binds to, each edit goes through SetProperty, and CreateResult
 * returns whatever value is current at that moment in a new result.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.Configuracao.DistanciaGPS
{
    public class EntradaConfiguracaoDistanciaGPS
    {
        public double DistanciaGPS { get; set; }
    }

    public class ResultadoConfiguracaoDistanciaGPS
    {
        public double DistanciaGPS { get; set; }
    }

    public interface ConfiguracaoDistanciaGPSPresenter : Presenter<EntradaConfiguracaoDistanciaGPS, ResultadoConfiguracaoDistanciaGPS>
    {
    }

    public class ModeloApresentacaoConfiguracaoDistanciaGPS : PresentationModelBase<EntradaConfiguracaoDistanciaGPS, ResultadoConfiguracaoDistanciaGPS>
    {
        private double distanciaGPS;

        public ModeloApresentacaoConfiguracaoDistanciaGPS() : base("Distância do GPS")
        {
        }

        public double DistanciaGPS
        {
            get => distanciaGPS;
            set => SetProperty(ref distanciaGPS, value);
        }

        protected override void Load(EntradaConfiguracaoDistanciaGPS entrada)
        {
            // Sets the property rather than the field, so the loaded value goes through
            // SetProperty just like a page edit.
            DistanciaGPS = entrada.DistanciaGPS;
        }

        protected override ResultadoConfiguracaoDistanciaGPS CreateResult()
        {
            return new ResultadoConfiguracaoDistanciaGPS { DistanciaGPS = DistanciaGPS };
        }
    }
}
