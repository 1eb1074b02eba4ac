/*
 * Content view whose BindingContext follows a bindable model property, so the model can come from
 * the constructor in code or from a binding in XAML. Whenever the property value changes, the
 * static callback copies the new value into BindingContext, and the XAML bindings then resolve
 * against that model.
 */
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Principal;
using Solribex.Presentation.View.Components.Seletor;
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.Seletor.ConfiguracaoPrincipal
{
    public partial class ConteudoConfiguracaoPrincipal : ContentView
    {
        /// <summary>
        /// Leaves the model null until XAML or code assigns the bindable property.
        /// </summary>
        public ConteudoConfiguracaoPrincipal()
        {
            InitializeComponent();
        }

        public ConteudoConfiguracaoPrincipal(ModeloApresentacaoConfiguracaoPrincipal modeloApresentacaoConfiguracao)
        {
            InitializeComponent();
            // Set after InitializeComponent, so the change callback sets BindingContext on the
            // already built view.
            ModeloApresentacaoConfiguracao = modeloApresentacaoConfiguracao;
        }

        /// <summary>
        /// Typed as the shared interface, so any conforming model can be bound, not only the
        /// constructor's type.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoConfiguracaoProperty =
            BindableProperty.Create(
                nameof(ModeloApresentacaoConfiguracao),
                typeof(IModeloApresentacaoConteudoPrincipal),
                typeof(ConteudoConfiguracaoPrincipal),
                null,
                propertyChanged: OnModeloApresentacaoChanged);

        public IModeloApresentacaoConteudoPrincipal ModeloApresentacaoConfiguracao
        {
            get => (IModeloApresentacaoConteudoPrincipal)GetValue(ModeloApresentacaoConfiguracaoProperty);
            set => SetValue(ModeloApresentacaoConfiguracaoProperty, value);
        }

        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ConteudoConfiguracaoPrincipal target)
                if (oldValue != newValue)
                    target.BindingContext = newValue;
        }
    }
}
