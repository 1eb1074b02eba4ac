/*
 * Backs the "Teste de RPM intermitente" screen with one int, RPMIntermitente, copied in from the
 * run's input and copied back out in a new result on confirm.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.Teste.RPMIntermitente
{
    public class EntradaTesteRPMIntermitente
    {
        public int RPMIntermitente { get; set; }
    }

    public class ResultadoTesteRPMIntermitente
    {
        public int RPMIntermitente { get; set; }
    }

    public interface TesteRPMIntermitentePresenter : Presenter<EntradaTesteRPMIntermitente, ResultadoTesteRPMIntermitente>
    {
    }

    public class ModeloApresentacaoTesteRPMIntermitente : PresentationModelBase<EntradaTesteRPMIntermitente, ResultadoTesteRPMIntermitente>
    {
        private int rpmIntermitente;

        public ModeloApresentacaoTesteRPMIntermitente() : base("Teste de RPM intermitente")
        {
        }

        public int RPMIntermitente
        {
            get => rpmIntermitente;
            // Equal ints raise no PropertyChanged. For example, loading 0 into a new model, whose
            // field already holds 0, notifies nobody.
            set => SetProperty(ref rpmIntermitente, value);
        }

        protected override void Load(EntradaTesteRPMIntermitente entrada)
        {
            RPMIntermitente = entrada.RPMIntermitente;
        }

        protected override ResultadoTesteRPMIntermitente CreateResult()
        {
            return new ResultadoTesteRPMIntermitente { RPMIntermitente = RPMIntermitente };
        }
    }
}
