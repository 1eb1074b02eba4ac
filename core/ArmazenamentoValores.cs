/*
 * Stores the last confirmed value of each setting in plain auto-properties with no checks, so zero
 * and negative values are kept as given. ModeloApresentacaoConteudoPrincipalBase receives an
 * instance, and its commands read it when a screen opens and write to it when a screen is
 * confirmed. Nothing here raises change events.
 */
using Solribex.Aplicacao.LadoALado.Core.Configuracao.DoseTeorica;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Produto;

namespace Solribex.Aplicacao.LadoALado.Core
{
    /// <summary>
    /// Keeps in memory the values that the screens edit; each screen opens on them and a confirmed
    /// screen stores its result back here.
    /// </summary>
    public class ArmazenamentoValores
    {
        /// <summary>
        /// Starts at Nenhum, the enum's first member (value 0), until a product screen is
        /// confirmed; TipoControleDose below starts the same way.
        /// </summary>
        public TipoConfiguracaoControleProduto TipoControleProduto { get; set; }
        public TipoControleDose TipoControleDose { get; set; }
        /// <summary>
        /// Numbers start at 0 and flags at false, and screens open on those values until something
        /// is stored.
        /// </summary>
        public double DoseTeorica { get; set; }
        public bool DezenaHabilitada { get; set; }
        public double CapacidadeTanque { get; set; }
        public int QuantidadeSecoes { get; set; }
        public double LarguraSecoes { get; set; }
        public double VelocidadeTrabalho { get; set; }
        public int InerciaAtuadores { get; set; }
        public double AlturaInstalacao { get; set; }
        public double GanhoControle { get; set; }
        public int Endereco { get; set; }
        public int PulsosPorVolta { get; set; }
        public int RPMTesteIntermitente { get; set; }
        public double LarguraGuia { get; set; }
        public double DistanciaGPS { get; set; }
        public double PesoCalibracao { get; set; }
        public double PesoAvaliacao { get; set; }
        public double Peso { get; set; }
        public double PesoDoseTeorica { get; set; }
        public int RPMIntermitente { get; set; }
        public int RPMMaximo { get; set; }
    }
}
