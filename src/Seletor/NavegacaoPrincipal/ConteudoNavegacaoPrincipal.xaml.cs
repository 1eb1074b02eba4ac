/*
 * Content view for main navigation whose BindingContext tracks a bindable model property. A model
 * can arrive through the constructor or through a XAML binding; in both cases the property-changed
 * callback makes that model the BindingContext, so the markup's bindings follow whichever model
 * was assigned most recently.
 */
using Solribex.Aplicacao.LadoALado.Core.NavegacaoPrincipal;
using Solribex.Presentation.View.Components.Seletor;
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.Seletor.NavegacaoPrincipal
{

    public partial class ConteudoNavegacaoPrincipal : ContentView
    {
        public ConteudoNavegacaoPrincipal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the XAML first, then assigns the model so the callback gives the built controls
        /// their context.
        /// </summary>
        public ConteudoNavegacaoPrincipal(ModeloApresentacaoNavegacaoPrincipal modeloApresentacaoNavegacao)
        {
            InitializeComponent();
            ModeloApresentacaoNavegacao = modeloApresentacaoNavegacao;
        }

        /// <summary>
        /// Declared with the interface type, so a binding may supply any conforming model, not only
        /// the navigation one.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoNavegacaoProperty =
            BindableProperty.Create(
                nameof(ModeloApresentacaoNavegacao),
                typeof(IModeloApresentacaoConteudoPrincipal),
                typeof(ConteudoNavegacaoPrincipal),
                null,
                propertyChanged: OnModeloApresentacaoChanged);

        public IModeloApresentacaoConteudoPrincipal ModeloApresentacaoNavegacao
        {
            get => (IModeloApresentacaoConteudoPrincipal)GetValue(ModeloApresentacaoNavegacaoProperty);
            set => SetValue(ModeloApresentacaoNavegacaoProperty, value);
        }

        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The type check guards the cast because the callback is static.
            if (bindable is ConteudoNavegacaoPrincipal target)
                if (oldValue != newValue)
                    target.BindingContext = newValue;
        }
    }
}
