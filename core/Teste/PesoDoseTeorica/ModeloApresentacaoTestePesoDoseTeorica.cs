/*
 * Backs the "Teste de peso da dose teórica" screen with one double, PesoDoseTeorica, taken from
 * the run's input and returned in a new result on confirm.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.Teste.PesoDoseTeorica
{
    public class EntradaTestePesoDoseTeorica
    {
        public double PesoDoseTeorica { get; set; }
    }

    public class ResultadoTestePesoDoseTeorica
    {
        public double PesoDoseTeorica { get; set; }
    }

    public interface TestePesoDoseTeoricaPresenter : Presenter<EntradaTestePesoDoseTeorica, ResultadoTestePesoDoseTeorica>
    {
    }

    public class ModeloApresentacaoTestePesoDoseTeorica : PresentationModelBase<EntradaTestePesoDoseTeorica, ResultadoTestePesoDoseTeorica>
    {
        private double pesoDoseTeorica;

        public ModeloApresentacaoTestePesoDoseTeorica() : base("Teste de peso da dose teórica")
        {
        }

        public double PesoDoseTeorica
        {
            get => pesoDoseTeorica;
            set => SetProperty(ref pesoDoseTeorica, value);
        }

        protected override void Load(EntradaTestePesoDoseTeorica entrada)
        {
            PesoDoseTeorica = entrada.PesoDoseTeorica;
        }

        protected override ResultadoTestePesoDoseTeorica CreateResult()
        {
            // This runs on each confirm, but only the first confirm of a run completes it. Later
            // edits of the property therefore never reach the result already returned.
            return new ResultadoTestePesoDoseTeorica { PesoDoseTeorica = PesoDoseTeorica };
        }
    }
}
