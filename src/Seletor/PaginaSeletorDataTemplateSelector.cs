/*
 * Picks one of three templates from the runtime type of the presentation model item. The first
 * time each item is seen, a view created from the chosen template is recorded in LoadedContents,
 * inherited from the base selector and keyed by the item itself. Items of any other type get
 * Nenhum, also inherited.
 */
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Principal;
using Solribex.Aplicacao.LadoALado.Core.NavegacaoPrincipal;
using Solribex.Aplicacao.LadoALado.Core.OperacaoPrincipal;
using Solribex.Presentation.View.Layout.XamarinForms.TemplateSelector;
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.Seletor
{
    public class PaginaSeletorDataTemplateSelector : CachedDataTemplateSelector
    {
        public DataTemplate? ConfiguracaoPrincipal { get; set; }

        public DataTemplate? OperacaoPrincipal { get; set; }

        public DataTemplate? NavegacaoPrincipal { get; set; }

        protected override DataTemplate? OnSelectTemplate(object item, BindableObject? container)
        {
            switch (item)
            {
                case ModeloApresentacaoConfiguracaoPrincipal _:
                    // The guard means each item gets exactly one created view, however many times
                    // it is selected.
                    if (!LoadedContents.ContainsKey(item))
                        LoadedContents.Add(item, ConfiguracaoPrincipal!.CreateContent() as View);
                    return ConfiguracaoPrincipal;

                case ModeloApresentacaoOperacaoPrincipal _:
                    if (!LoadedContents.ContainsKey(item))
                        LoadedContents.Add(item, OperacaoPrincipal!.CreateContent() as View);
                    return OperacaoPrincipal;

                case ModeloApresentacaoNavegacaoPrincipal _:
                    if (!LoadedContents.ContainsKey(item))
                        LoadedContents.Add(item, NavegacaoPrincipal!.CreateContent() as View);
                    return NavegacaoPrincipal;

                default:
                    return Nenhum;
            }
        }
    }
}
