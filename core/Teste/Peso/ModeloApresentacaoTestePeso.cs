/*
 * Backs the "Teste de peso" screen with one double, Peso, copied in from the run's input and
 * copied out into a new result on confirm; cancelling yields a null result instead.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.Teste.Peso
{
    public class EntradaTestePeso
    {
        public double Peso { get; set; }
    }

    public class ResultadoTestePeso
    {
        public double Peso { get; set; }
    }

    public interface TestePesoPresenter : Presenter<EntradaTestePeso, ResultadoTestePeso>
    {
    }

    public class ModeloApresentacaoTestePeso : PresentationModelBase<EntradaTestePeso, ResultadoTestePeso>
    {
        private double peso;

        public ModeloApresentacaoTestePeso() : base("Teste de peso")
        {
        }

        public double Peso
        {
            get => peso;
            set => SetProperty(ref peso, value);
        }

        protected override void Load(EntradaTestePeso entrada)
        {
            // Assigning through the property, not the field, raises PropertyChanged whenever the
            // loaded value differs from the one already held.
            Peso = entrada.Peso;
        }

        protected override ResultadoTestePeso CreateResult()
        {
            return new ResultadoTestePeso { Peso = Peso };
        }
    }
}
