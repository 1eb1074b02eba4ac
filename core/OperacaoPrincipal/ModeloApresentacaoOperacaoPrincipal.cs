/*
 * Gives the operation content six commands, one per test or calibration screen. Each command
 * builds a fresh screen model, seeds its input from one field of the shared ArmazenamentoValores
 * and, from the screen's result, stores that same field back. The calibration and weight values
 * are double; the two RPM values are int.
 */
using System.Windows.Input;
using Solribex.Aplicacao.LadoALado.Core.AvaliacaoCalibracao;
using Solribex.Aplicacao.LadoALado.Core.Teste.Calibracao;
using Solribex.Aplicacao.LadoALado.Core.Teste.Peso;
using Solribex.Aplicacao.LadoALado.Core.Teste.PesoDoseTeorica;
using Solribex.Aplicacao.LadoALado.Core.Teste.RPMIntermitente;
using Solribex.Aplicacao.LadoALado.Core.Teste.RPMMaximo;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.LadoALado.Core.OperacaoPrincipal
{
    public class ModeloApresentacaoOperacaoPrincipal : ModeloApresentacaoConteudoPrincipalBase
    {
        public ModeloApresentacaoOperacaoPrincipal(PresentationExecutionContext contexto, ArmazenamentoValores valores)
            : base("Operação", contexto, valores)
        {
            // In this entry and in each one below, the field the input reads is the field the
            // result writes, so confirming a screen without editing it stores back the value it
            // was opened with.
            TestarCalibracao = Comando(
                () => new ModeloApresentacaoTesteCalibracao(),
                () => new EntradaTesteCalibracao { PesoCalibracao = Valores.PesoCalibracao },
                resultado => Valores.PesoCalibracao = resultado.PesoCalibracao);
            AvaliarCalibracao = Comando(
                () => new ModeloApresentacaoAvaliacaoCalibracao(),
                () => new EntradaAvaliacaoCalibracao { PesoAvaliacao = Valores.PesoAvaliacao },
                resultado => Valores.PesoAvaliacao = resultado.PesoAvaliacao);
            TestarPeso = Comando(
                () => new ModeloApresentacaoTestePeso(),
                () => new EntradaTestePeso { Peso = Valores.Peso },
                resultado => Valores.Peso = resultado.Peso);
            TestarPesoDoseTeorica = Comando(
                () => new ModeloApresentacaoTestePesoDoseTeorica(),
                () => new EntradaTestePesoDoseTeorica { PesoDoseTeorica = Valores.PesoDoseTeorica },
                resultado => Valores.PesoDoseTeorica = resultado.PesoDoseTeorica);
            TestarRPMIntermitente = Comando(
                () => new ModeloApresentacaoTesteRPMIntermitente(),
                () => new EntradaTesteRPMIntermitente { RPMIntermitente = Valores.RPMIntermitente },
                resultado => Valores.RPMIntermitente = resultado.RPMIntermitente);
            TestarRPMMaximo = Comando(
                () => new ModeloApresentacaoTesteRPMMaximo(),
                () => new EntradaTesteRPMMaximo { RPMMaximo = Valores.RPMMaximo },
                resultado => Valores.RPMMaximo = resultado.RPMMaximo);
        }

        /// <summary>
        /// These are get-only and assigned once in the constructor, so each command instance stays
        /// the same for the model's lifetime and needs no PropertyChanged notice.
        /// </summary>
        public ICommand TestarCalibracao { get; }
        public ICommand AvaliarCalibracao { get; }
        public ICommand TestarPeso { get; }
        public ICommand TestarPesoDoseTeorica { get; }
        public ICommand TestarRPMIntermitente { get; }
        public ICommand TestarRPMMaximo { get; }
    }
}
