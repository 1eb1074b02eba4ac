/*
 * Backs the working speed screen, which edits one double. Load copies the input's
 * VelocidadeTrabalho into the bound property, the page's edits go through SetProperty, and
 * CreateResult copies whatever speed is current into a new result object.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.Configuracao.VelocidadeTrabalho
{
    public class EntradaConfiguracaoVelocidadeTrabalho
    {
        public double VelocidadeTrabalho { get; set; }
    }

    public class ResultadoConfiguracaoVelocidadeTrabalho
    {
        public double VelocidadeTrabalho { get; set; }
    }

    public interface ConfiguracaoVelocidadeTrabalhoPresenter : Presenter<EntradaConfiguracaoVelocidadeTrabalho, ResultadoConfiguracaoVelocidadeTrabalho>
    {
    }

    public class ModeloApresentacaoConfiguracaoVelocidadeTrabalho : PresentationModelBase<EntradaConfiguracaoVelocidadeTrabalho, ResultadoConfiguracaoVelocidadeTrabalho>
    {
        private double velocidadeTrabalho;

        public ModeloApresentacaoConfiguracaoVelocidadeTrabalho() : base("Velocidade de trabalho")
        {
        }

        /// <summary>
        /// No range or unit conversion is applied. The value goes back out exactly as it was last
        /// set, for example 12.5 in and, unedited, 12.5 out.
        /// </summary>
        public double VelocidadeTrabalho
        {
            get => velocidadeTrabalho;
            set => SetProperty(ref velocidadeTrabalho, value);
        }

        protected override void Load(EntradaConfiguracaoVelocidadeTrabalho entrada)
        {
            // Uses the property rather than the field, so the loaded speed is announced to the
            // page.
            VelocidadeTrabalho = entrada.VelocidadeTrabalho;
        }

        protected override ResultadoConfiguracaoVelocidadeTrabalho CreateResult()
        {
            return new ResultadoConfiguracaoVelocidadeTrabalho { VelocidadeTrabalho = VelocidadeTrabalho };
        }
    }
}
