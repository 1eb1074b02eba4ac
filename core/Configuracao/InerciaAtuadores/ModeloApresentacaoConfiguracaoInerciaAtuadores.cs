/*
 * Backs a screen that edits one whole number. Load copies the input's InerciaAtuadores into the
 * bound property, edits go through SetProperty, and CreateResult returns the current value in a
 * new result object.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.Configuracao.InerciaAtuadores
{
    public class EntradaConfiguracaoInerciaAtuadores
    {
        public int InerciaAtuadores { get; set; }
    }

    public class ResultadoConfiguracaoInerciaAtuadores
    {
        public int InerciaAtuadores { get; set; }
    }

    public interface ConfiguracaoInerciaAtuadoresPresenter : Presenter<EntradaConfiguracaoInerciaAtuadores, ResultadoConfiguracaoInerciaAtuadores>
    {
    }

    public class ModeloApresentacaoConfiguracaoInerciaAtuadores : PresentationModelBase<EntradaConfiguracaoInerciaAtuadores, ResultadoConfiguracaoInerciaAtuadores>
    {
        private int inerciaAtuadores;

        public ModeloApresentacaoConfiguracaoInerciaAtuadores() : base("Inércia dos atuadores")
        {
        }

        /// <summary>
        /// This is an int, unlike the double settings, so only whole values can be stored. There is
        /// no range check, so zero and negative values pass through.
        /// </summary>
        public int InerciaAtuadores
        {
            get => inerciaAtuadores;
            set => SetProperty(ref inerciaAtuadores, value);
        }

        protected override void Load(EntradaConfiguracaoInerciaAtuadores entrada)
        {
            // Goes through the property rather than the field, so loading is announced like any
            // edit.
            InerciaAtuadores = entrada.InerciaAtuadores;
        }

        protected override ResultadoConfiguracaoInerciaAtuadores CreateResult()
        {
            return new ResultadoConfiguracaoInerciaAtuadores { InerciaAtuadores = InerciaAtuadores };
        }
    }
}
