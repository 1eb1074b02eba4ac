/*
 * Backs the calibration test screen with one double, PesoCalibracao. A run's input is copied into
 * the property, which raises PropertyChanged, and confirming copies the current value into a new
 * result.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.Teste.Calibracao
{
    public class EntradaTesteCalibracao
    {
        public double PesoCalibracao { get; set; }
    }

    public class ResultadoTesteCalibracao
    {
        public double PesoCalibracao { get; set; }
    }

    public interface TesteCalibracaoPresenter : Presenter<EntradaTesteCalibracao, ResultadoTesteCalibracao>
    {
    }

    public class ModeloApresentacaoTesteCalibracao : PresentationModelBase<EntradaTesteCalibracao, ResultadoTesteCalibracao>
    {
        private double pesoCalibracao;

        public ModeloApresentacaoTesteCalibracao() : base("Teste de calibração")
        {
        }

        public double PesoCalibracao
        {
            get => pesoCalibracao;
            // Equal values raise nothing, and double.Equals treats NaN as equal to NaN and -0.0 as
            // equal to 0.0. So setting -0.0 over 0.0 keeps 0.0 and notifies nobody.
            set => SetProperty(ref pesoCalibracao, value);
        }

        protected override void Load(EntradaTesteCalibracao entrada)
        {
            PesoCalibracao = entrada.PesoCalibracao;
        }

        protected override ResultadoTesteCalibracao CreateResult()
        {
            return new ResultadoTesteCalibracao { PesoCalibracao = PesoCalibracao };
        }
    }
}
