/*
 * Content view for main operation that mirrors a bindable model property into its BindingContext.
 * The model can be passed to the constructor or bound from XAML; each change runs a static
 * callback that copies the new value into BindingContext so the view's bindings follow it.
 */
using Solribex.Aplicacao.LadoALado.Core.OperacaoPrincipal;
using Solribex.Presentation.View.Components.Seletor;
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.Seletor.OperacaoPrincipal
{

    public partial class ConteudoOperacaoPrincipal : ContentView
    {
        public ConteudoOperacaoPrincipal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent runs before the assignment, so the callback sets BindingContext on a
        /// view whose controls already exist.
        /// </summary>
        public ConteudoOperacaoPrincipal(ModeloApresentacaoOperacaoPrincipal modeloApresentacaoOperacao)
        {
            InitializeComponent();
            ModeloApresentacaoOperacao = modeloApresentacaoOperacao;
        }

        /// <summary>
        /// Null default: until a model is set, the callback has not run and the constructor leaves
        /// the view's BindingContext unassigned.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoOperacaoProperty =
            BindableProperty.Create(
                nameof(ModeloApresentacaoOperacao),
                typeof(IModeloApresentacaoConteudoPrincipal),
                typeof(ConteudoOperacaoPrincipal),
                null,
                propertyChanged: OnModeloApresentacaoChanged);

        public IModeloApresentacaoConteudoPrincipal ModeloApresentacaoOperacao
        {
            get => (IModeloApresentacaoConteudoPrincipal)GetValue(ModeloApresentacaoOperacaoProperty);
            set => SetValue(ModeloApresentacaoOperacaoProperty, value);
        }

        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // oldValue != newValue compares references, so only a different model instance rebinds
            // the view.
            if (bindable is ConteudoOperacaoPrincipal target)
                if (oldValue != newValue)
                    target.BindingContext = newValue;
        }
    }
}
