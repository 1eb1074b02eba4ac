/*
 * Picks the button-grid template from a bool item: DoisBotoes when true, UmBotao when false,
 * Nenhum for anything else.
 */
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.ConfiguracaoDoseTeorica
{
    public class GridBotoesTemplateSelector : DataTemplateSelector
    {
        public DataTemplate? Nenhum { get; set; }

        public DataTemplate? UmBotao { get; set; }

        public DataTemplate? DoisBotoes { get; set; }

        protected override DataTemplate? OnSelectTemplate(object item, BindableObject container)
        {
            if (item is bool dezenaHabilitada)
                return dezenaHabilitada ? DoisBotoes : UmBotao;

            // Null items fail the bool pattern too, so they also land here and get Nenhum, which
            // is itself null when unset.
            return Nenhum;
        }
    }
}
