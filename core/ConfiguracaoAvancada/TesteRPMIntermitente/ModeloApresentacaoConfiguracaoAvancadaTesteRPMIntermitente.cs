/*
 * Backs the advanced screen titled "RPM de teste intermitente", which edits one integer speed.
 * Load copies the input's RPMTesteIntermitente into the bound property, edits go through
 * SetProperty, and CreateResult copies the current value into a new result object.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.ConfiguracaoAvancada.TesteRPMIntermitente
{
    public class EntradaConfiguracaoAvancadaTesteRPMIntermitente
    {
        public int RPMTesteIntermitente { get; set; }
    }

    public class ResultadoConfiguracaoAvancadaTesteRPMIntermitente
    {
        public int RPMTesteIntermitente { get; set; }
    }

    public interface ConfiguracaoAvancadaTesteRPMIntermitentePresenter : Presenter<EntradaConfiguracaoAvancadaTesteRPMIntermitente, ResultadoConfiguracaoAvancadaTesteRPMIntermitente>
    {
    }

    public class ModeloApresentacaoConfiguracaoAvancadaTesteRPMIntermitente : PresentationModelBase<EntradaConfiguracaoAvancadaTesteRPMIntermitente, ResultadoConfiguracaoAvancadaTesteRPMIntermitente>
    {
        /// <summary>
        /// The field is spelled rpmTesteIntermitente while the property keeps the RPM capitals;
        /// both hold the same value.
        /// </summary>
        private int rpmTesteIntermitente;

        public ModeloApresentacaoConfiguracaoAvancadaTesteRPMIntermitente() : base("RPM de teste intermitente")
        {
        }

        /// <summary>
        /// An int with no range check, so zero and negative values pass through unchanged.
        /// </summary>
        public int RPMTesteIntermitente
        {
            get => rpmTesteIntermitente;
            set => SetProperty(ref rpmTesteIntermitente, value);
        }

        protected override void Load(EntradaConfiguracaoAvancadaTesteRPMIntermitente entrada)
        {
            // Goes through the property rather than the field, so loading is announced like an
            // edit.
            RPMTesteIntermitente = entrada.RPMTesteIntermitente;
        }

        protected override ResultadoConfiguracaoAvancadaTesteRPMIntermitente CreateResult()
        {
            return new ResultadoConfiguracaoAvancadaTesteRPMIntermitente { RPMTesteIntermitente = RPMTesteIntermitente };
        }
    }
}
