/*
 * Backs the product control screen, which picks one of three control types. Load copies the
 * input's type into the bound property, the page picks from TiposControleProduto, and CreateResult
 * returns the current choice. Changing the type also announces MenuControleProduto, which is built
 * from it.
 */
using System;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.LadoALado.Core.Configuracao.Produto
{
    /// <summary>
    /// Nenhum is first and has value 0, so it is the default for unset fields of this type and is
    /// what Load receives before any choice is stored.
    /// </summary>
    public enum TipoConfiguracaoControleProduto
    {
        Nenhum,
        Continuo,
        Intermitente
    }

    public class EntradaConfiguracaoProduto
    {
        public TipoConfiguracaoControleProduto TipoControleProduto { get; set; }
    }

    public class ResultadoConfiguracaoProduto
    {
        public TipoConfiguracaoControleProduto TipoControleProduto { get; set; }
    }

    public interface ConfiguracaoProdutoPresenter : Presenter<EntradaConfiguracaoProduto, ResultadoConfiguracaoProduto>
    {
    }

    public class ModeloApresentacaoConfiguracaoProduto : PresentationModelBase<EntradaConfiguracaoProduto, ResultadoConfiguracaoProduto>
    {
        private TipoConfiguracaoControleProduto tipoControleProduto;

        public ModeloApresentacaoConfiguracaoProduto() : base("Controle do produto")
        {
        }

        /// <summary>
        /// Filled once per model, holding Nenhum, Continuo and Intermitente in that order.
        /// </summary>
        public Array TiposControleProduto { get; } = Enum.GetValues(typeof(TipoConfiguracaoControleProduto));

        public TipoConfiguracaoControleProduto TipoControleProduto
        {
            get => tipoControleProduto;
            set
            {
                // MenuControleProduto has no setter, so it is announced here. When SetProperty
                // returns false, it is not announced either.
                if (SetProperty(ref tipoControleProduto, value))
                    OnPropertyChanged(nameof(MenuControleProduto));
            }
        }

        /// <summary>
        /// The chosen type as a one-item list, from which the page's selector builds the menu.
        /// </summary>
        public TipoConfiguracaoControleProduto[] MenuControleProduto => new[] { TipoControleProduto };

        protected override void Load(EntradaConfiguracaoProduto entrada)
        {
            TipoControleProduto = entrada.TipoControleProduto;
        }

        protected override ResultadoConfiguracaoProduto CreateResult()
        {
            return new ResultadoConfiguracaoProduto { TipoControleProduto = TipoControleProduto };
        }
    }
}
