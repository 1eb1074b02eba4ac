/*
 * Backs the "Teste de RPM máximo" screen with one int, RPMMaximo: Load copies the run's input in,
 * and CreateResult copies the current value into a new result.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.Teste.RPMMaximo
{
    public class EntradaTesteRPMMaximo
    {
        public int RPMMaximo { get; set; }
    }

    public class ResultadoTesteRPMMaximo
    {
        public int RPMMaximo { get; set; }
    }

    public interface TesteRPMMaximoPresenter : Presenter<EntradaTesteRPMMaximo, ResultadoTesteRPMMaximo>
    {
    }

    public class ModeloApresentacaoTesteRPMMaximo : PresentationModelBase<EntradaTesteRPMMaximo, ResultadoTesteRPMMaximo>
    {
        private int rpmMaximo;

        public ModeloApresentacaoTesteRPMMaximo() : base("Teste de RPM máximo")
        {
        }

        public int RPMMaximo
        {
            get => rpmMaximo;
            set => SetProperty(ref rpmMaximo, value);
        }

        protected override void Load(EntradaTesteRPMMaximo entrada)
        {
            RPMMaximo = entrada.RPMMaximo;
        }

        protected override ResultadoTesteRPMMaximo CreateResult()
        {
            // Only a confirm calls this. A cancel completes the run with default, which is null
            // here, so the caller then gets no RPMMaximo at all.
            return new ResultadoTesteRPMMaximo { RPMMaximo = RPMMaximo };
        }
    }
}
