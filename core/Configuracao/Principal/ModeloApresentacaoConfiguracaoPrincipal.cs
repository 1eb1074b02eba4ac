/*
 * Builds the configuration menu's twelve commands, each pairing a screen model with one or more
 * fields of the shared ArmazenamentoValores. When run, each command creates a fresh model and
 * builds its input from the values as they are at that moment. It then waits for the screen
 * through the execution context and writes back only a non-null result. No two commands share a
 * field, so the order in which they are built has no effect.
 */
using System.Windows.Input;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.DoseTeorica;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.InerciaAtuadores;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Instalacao;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.LarguraSecoes;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Produto;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Secoes;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.TanqueProduto;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.VelocidadeTrabalho;
using Solribex.Aplicacao.LadoALado.Core.ConfiguracaoAvancada.Controle;
using Solribex.Aplicacao.LadoALado.Core.ConfiguracaoAvancada.Endereco;
using Solribex.Aplicacao.LadoALado.Core.ConfiguracaoAvancada.Pulsos;
using Solribex.Aplicacao.LadoALado.Core.ConfiguracaoAvancada.TesteRPMIntermitente;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.LadoALado.Core.Configuracao.Principal
{
    /// <summary>
    /// Passes "Configuração" as the title. All twelve commands are built in the constructor and
    /// never replaced, because their properties are get-only.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoPrincipal : ModeloApresentacaoConteudoPrincipalBase
    {
        public ModeloApresentacaoConfiguracaoPrincipal(PresentationExecutionContext contexto, ArmazenamentoValores valores)
            : base("Configuração", contexto, valores)
        {
            // The screen opens on Valores.TipoControleProduto and a confirmed choice replaces it.
            // A cancelled screen yields null and the stored type stays.
            ConfigurarProduto = Comando(
                () => new ModeloApresentacaoConfiguracaoProduto(),
                () => new EntradaConfiguracaoProduto { TipoControleProduto = Valores.TipoControleProduto },
                resultado => Valores.TipoControleProduto = resultado.TipoControleProduto);
            // The only command here that moves several fields. Type, dose and flag go in together,
            // and a confirmed result overwrites all three even if some were not edited; for
            // example, a dose of 25 that was loaded and left alone is written back as 25.
            ConfigurarDoseTeorica = Comando(
                () => new ModeloApresentacaoConfiguracaoDoseTeorica(),
                () => new EntradaConfiguracaoDoseTeorica
                {
                    TipoControleDose = Valores.TipoControleDose,
                    DoseTeorica = Valores.DoseTeorica,
                    DezenaHabilitada = Valores.DezenaHabilitada
                },
                resultado =>
                {
                    Valores.TipoControleDose = resultado.TipoControleDose;
                    Valores.DoseTeorica = resultado.DoseTeorica;
                    Valores.DezenaHabilitada = resultado.DezenaHabilitada;
                });
            // Tank capacity is a double copied in and out unchanged, with no check on zero or
            // negative values.
            ConfigurarTanqueProduto = Comando(
                () => new ModeloApresentacaoConfiguracaoTanqueProduto(),
                () => new EntradaConfiguracaoTanqueProduto { CapacidadeTanque = Valores.CapacidadeTanque },
                resultado => Valores.CapacidadeTanque = resultado.CapacidadeTanque);
            // Section count is an int on both sides, so no conversion happens here.
            ConfigurarSecoes = Comando(
                () => new ModeloApresentacaoConfiguracaoSecoes(),
                () => new EntradaConfiguracaoSecoes { QuantidadeSecoes = Valores.QuantidadeSecoes },
                resultado => Valores.QuantidadeSecoes = resultado.QuantidadeSecoes);
            // Input lambdas run when the command executes, not now. For example, if LarguraSecoes
            // is set to 3.5 after construction, the screen still opens on 3.5.
            ConfigurarLarguraSecoes = Comando(
                () => new ModeloApresentacaoConfiguracaoLarguraSecoes(),
                () => new EntradaConfiguracaoLarguraSecoes { LarguraSecoes = Valores.LarguraSecoes },
                resultado => Valores.LarguraSecoes = resultado.LarguraSecoes);
            ConfigurarVelocidadeTrabalho = Comando(
                () => new ModeloApresentacaoConfiguracaoVelocidadeTrabalho(),
                () => new EntradaConfiguracaoVelocidadeTrabalho { VelocidadeTrabalho = Valores.VelocidadeTrabalho },
                resultado => Valores.VelocidadeTrabalho = resultado.VelocidadeTrabalho);
            ConfigurarInerciaAtuadores = Comando(
                () => new ModeloApresentacaoConfiguracaoInerciaAtuadores(),
                () => new EntradaConfiguracaoInerciaAtuadores { InerciaAtuadores = Valores.InerciaAtuadores },
                resultado => Valores.InerciaAtuadores = resultado.InerciaAtuadores);
            ConfigurarInstalacao = Comando(
                () => new ModeloApresentacaoConfiguracaoInstalacao(),
                () => new EntradaConfiguracaoInstalacao { AlturaInstalacao = Valores.AlturaInstalacao },
                resultado => Valores.AlturaInstalacao = resultado.AlturaInstalacao);
            // The remaining commands use the same one-field Comando pattern: control gain,
            // address, pulses per turn and intermittent test RPM.
            ConfigurarControle = Comando(
                () => new ModeloApresentacaoConfiguracaoAvancadaControle(),
                () => new EntradaConfiguracaoAvancadaControle { GanhoControle = Valores.GanhoControle },
                resultado => Valores.GanhoControle = resultado.GanhoControle);
            ConfigurarEndereco = Comando(
                () => new ModeloApresentacaoConfiguracaoAvancadaEndereco(),
                () => new EntradaConfiguracaoAvancadaEndereco { Endereco = Valores.Endereco },
                resultado => Valores.Endereco = resultado.Endereco);
            ConfigurarPulsos = Comando(
                () => new ModeloApresentacaoConfiguracaoAvancadaPulsos(),
                () => new EntradaConfiguracaoAvancadaPulsos { PulsosPorVolta = Valores.PulsosPorVolta },
                resultado => Valores.PulsosPorVolta = resultado.PulsosPorVolta);
            // RPMTesteIntermitente is separate from RPMIntermitente in ArmazenamentoValores, and
            // only RPMTesteIntermitente is edited here.
            ConfigurarTesteRPMIntermitente = Comando(
                () => new ModeloApresentacaoConfiguracaoAvancadaTesteRPMIntermitente(),
                () => new EntradaConfiguracaoAvancadaTesteRPMIntermitente { RPMTesteIntermitente = Valores.RPMTesteIntermitente },
                resultado => Valores.RPMTesteIntermitente = resultado.RPMTesteIntermitente);
        }

        /// <summary>
        /// Each execution starts its own screen run. These commands are created without a
        /// CanExecute, so they are always enabled.
        /// </summary>
        public ICommand ConfigurarProduto { get; }
        public ICommand ConfigurarDoseTeorica { get; }
        public ICommand ConfigurarTanqueProduto { get; }
        public ICommand ConfigurarSecoes { get; }
        public ICommand ConfigurarLarguraSecoes { get; }
        public ICommand ConfigurarVelocidadeTrabalho { get; }
        public ICommand ConfigurarInerciaAtuadores { get; }
        public ICommand ConfigurarInstalacao { get; }
        public ICommand ConfigurarControle { get; }
        public ICommand ConfigurarEndereco { get; }
        public ICommand ConfigurarPulsos { get; }
        public ICommand ConfigurarTesteRPMIntermitente { get; }
    }
}
