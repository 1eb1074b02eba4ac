/*
 * Gives the navigation content two commands, each opening one settings screen seeded from the
 * shared ArmazenamentoValores and writing that screen's result back into it: one for LarguraGuia
 * and one for DistanciaGPS.
 */
using System.Windows.Input;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.DistanciaGPS;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Guia;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.LadoALado.Core.NavegacaoPrincipal
{
    public class ModeloApresentacaoNavegacaoPrincipal : ModeloApresentacaoConteudoPrincipalBase
    {
        public ModeloApresentacaoNavegacaoPrincipal(PresentationExecutionContext contexto, ArmazenamentoValores valores)
            : base("Navegação", contexto, valores)
        {
            // Each lambda reads Valores when it runs, not when this constructor runs, so a screen
            // opened later starts from the latest stored value, including values changed through
            // other contents that share the same store.
            ConfigurarGuia = Comando(
                () => new ModeloApresentacaoConfiguracaoGuia(),
                () => new EntradaConfiguracaoGuia { LarguraGuia = Valores.LarguraGuia },
                resultado => Valores.LarguraGuia = resultado.LarguraGuia);
            ConfigurarDistanciaGPS = Comando(
                () => new ModeloApresentacaoConfiguracaoDistanciaGPS(),
                () => new EntradaConfiguracaoDistanciaGPS { DistanciaGPS = Valores.DistanciaGPS },
                resultado => Valores.DistanciaGPS = resultado.DistanciaGPS);
        }

        public ICommand ConfigurarGuia { get; }
        public ICommand ConfigurarDistanciaGPS { get; }
    }
}
