/*
 * Backs the advanced pulses screen, which edits one integer count per turn. Load copies the
 * input's PulsosPorVolta into the bound property, edits go through SetProperty, and CreateResult
 * returns the current count in a new result.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.ConfiguracaoAvancada.Pulsos
{
    public class EntradaConfiguracaoAvancadaPulsos
    {
        public int PulsosPorVolta { get; set; }
    }

    public class ResultadoConfiguracaoAvancadaPulsos
    {
        public int PulsosPorVolta { get; set; }
    }

    public interface ConfiguracaoAvancadaPulsosPresenter : Presenter<EntradaConfiguracaoAvancadaPulsos, ResultadoConfiguracaoAvancadaPulsos>
    {
    }

    public class ModeloApresentacaoConfiguracaoAvancadaPulsos : PresentationModelBase<EntradaConfiguracaoAvancadaPulsos, ResultadoConfiguracaoAvancadaPulsos>
    {
        private int pulsosPorVolta;

        public ModeloApresentacaoConfiguracaoAvancadaPulsos() : base("Pulsos")
        {
        }

        /// <summary>
        /// An int with no check, so zero or a negative count is stored and returned as given.
        /// </summary>
        public int PulsosPorVolta
        {
            get => pulsosPorVolta;
            set => SetProperty(ref pulsosPorVolta, value);
        }

        protected override void Load(EntradaConfiguracaoAvancadaPulsos entrada)
        {
            PulsosPorVolta = entrada.PulsosPorVolta;
        }

        protected override ResultadoConfiguracaoAvancadaPulsos CreateResult()
        {
            // A new result object on each call, so later edits do not reach it.
            return new ResultadoConfiguracaoAvancadaPulsos { PulsosPorVolta = PulsosPorVolta };
        }
    }
}
