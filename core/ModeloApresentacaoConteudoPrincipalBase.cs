using System;
using System.Windows.Input;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Seletor;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.Core
{
    /// <summary>
    /// A main content: a title and the commands that open its screens on the stored values.
    /// </summary>
    public abstract class ModeloApresentacaoConteudoPrincipalBase : IModeloApresentacaoConteudoPrincipal
    {
        private readonly PresentationExecutionContext contexto;

        protected ModeloApresentacaoConteudoPrincipalBase(string titulo, PresentationExecutionContext contexto, ArmazenamentoValores valores)
        {
            Titulo = titulo;
            this.contexto = contexto;
            Valores = valores;
        }

        public string Titulo { get; }

        protected ArmazenamentoValores Valores { get; }

        /// <summary>
        /// Runs a new model through the context on an input made from the stored values; a
        /// confirmed result is stored, a cancelled run (null) changes nothing.
        /// </summary>
        protected ICommand Comando<TEntrada, TResultado>(
                Func<PresentationModelBase<TEntrada, TResultado>> criarModelo,
                Func<TEntrada> criarEntrada,
                Action<TResultado> armazenar)
                where TResultado : class
        {
            return new Command(async () =>
            {
                var resultado = await contexto.RunAsync(criarModelo(), criarEntrada());
                if (resultado != null)
                    armazenar(resultado);
            });
        }
    }
}
