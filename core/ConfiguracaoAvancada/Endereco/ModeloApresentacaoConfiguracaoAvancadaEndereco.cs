/*
 * Backs the advanced address screen, which edits one integer. Load copies the input's Endereco
 * into the bound property, edits go through SetProperty, and CreateResult copies the current
 * address into a new result.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.ConfiguracaoAvancada.Endereco
{
    public class EntradaConfiguracaoAvancadaEndereco
    {
        public int Endereco { get; set; }
    }

    public class ResultadoConfiguracaoAvancadaEndereco
    {
        public int Endereco { get; set; }
    }

    public interface ConfiguracaoAvancadaEnderecoPresenter : Presenter<EntradaConfiguracaoAvancadaEndereco, ResultadoConfiguracaoAvancadaEndereco>
    {
    }

    public class ModeloApresentacaoConfiguracaoAvancadaEndereco : PresentationModelBase<EntradaConfiguracaoAvancadaEndereco, ResultadoConfiguracaoAvancadaEndereco>
    {
        private int endereco;

        public ModeloApresentacaoConfiguracaoAvancadaEndereco() : base("Endereço")
        {
        }

        /// <summary>
        /// An int with no range check, so any value, including zero or a negative one, is kept.
        /// </summary>
        public int Endereco
        {
            get => endereco;
            set => SetProperty(ref endereco, value);
        }

        protected override void Load(EntradaConfiguracaoAvancadaEndereco entrada)
        {
            // Sets the property rather than the field, so the loaded address is announced.
            Endereco = entrada.Endereco;
        }

        protected override ResultadoConfiguracaoAvancadaEndereco CreateResult()
        {
            return new ResultadoConfiguracaoAvancadaEndereco { Endereco = Endereco };
        }
    }
}
