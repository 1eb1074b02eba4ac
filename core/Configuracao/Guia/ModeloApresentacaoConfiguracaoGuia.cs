/*
 * Backs the guide screen, which edits one width. Load puts the input's LarguraGuia in the bound
 * property, SetProperty handles each edit, and CreateResult wraps the current value in a new
 * result.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.Configuracao.Guia
{
    public class EntradaConfiguracaoGuia
    {
        public double LarguraGuia { get; set; }
    }

    public class ResultadoConfiguracaoGuia
    {
        public double LarguraGuia { get; set; }
    }

    /// <summary>
    /// Has no members of its own; it binds the shared Presenter contract to this screen's input and
    /// result.
    /// </summary>
    public interface ConfiguracaoGuiaPresenter : Presenter<EntradaConfiguracaoGuia, ResultadoConfiguracaoGuia>
    {
    }

    public class ModeloApresentacaoConfiguracaoGuia : PresentationModelBase<EntradaConfiguracaoGuia, ResultadoConfiguracaoGuia>
    {
        private double larguraGuia;

        public ModeloApresentacaoConfiguracaoGuia() : base("Guia")
        {
        }

        public double LarguraGuia
        {
            get => larguraGuia;
            set => SetProperty(ref larguraGuia, value);
        }

        protected override void Load(EntradaConfiguracaoGuia entrada)
        {
            LarguraGuia = entrada.LarguraGuia;
        }

        protected override ResultadoConfiguracaoGuia CreateResult()
        {
            // Returns a new result on each call, so later edits do not reach a result already
            // returned.
            return new ResultadoConfiguracaoGuia { LarguraGuia = LarguraGuia };
        }
    }
}
