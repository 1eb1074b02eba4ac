// Stand-in for the maker's framework (Solribex.Presentation.View): only the members this app calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Framework;
using Xamarin.Forms;

namespace Solribex.Presentation.View
{
    /// <summary>
    /// Something shown to the user: it has a title and is disposed when it is closed.
    /// </summary>
    public interface PresenterHandle : IDisposable
    {
        string Title { get; }
    }

    public interface Presenter<TInput, TResult> : PresenterHandle
    {
        Task<TResult> RunAsync(TInput input, PresentationExecutionContext context, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Knows, for each model type, how to make its presenter, and how to show and close a presenter.
    /// </summary>
    public class PresentationExecutionContext
    {
        private readonly Dictionary<Type, Func<object, PresenterHandle>> presenterFactories = new Dictionary<Type, Func<object, PresenterHandle>>();
        private readonly Func<PresenterHandle, Task> show;
        private readonly Func<PresenterHandle, Task> close;

        public PresentationExecutionContext(Func<PresenterHandle, Task> show, Func<PresenterHandle, Task> close)
        {
            this.show = show;
            this.close = close;
        }

        public void Register<TModel>(Func<TModel, PresenterHandle> presenterFactory)
        {
            presenterFactories[typeof(TModel)] = model => presenterFactory((TModel)model);
        }

        /// <summary>
        /// Makes the model's presenter, shows it, runs it, then closes and disposes it whatever the
        /// outcome of the run.
        /// </summary>
        public async Task<TResult> RunAsync<TInput, TResult>(UseCase.PresentationModelBase<TInput, TResult> model, TInput input, CancellationToken cancellationToken = default)
        {
            var presenter = (Presenter<TInput, TResult>)presenterFactories[model.GetType()](model);
            await show(presenter);
            try
            {
                return await presenter.RunAsync(input, this, cancellationToken);
            }
            finally
            {
                await close(presenter);
                presenter.Dispose();
            }
        }
    }
}

namespace Solribex.Presentation.View.UseCase
{
    /// <summary>
    /// A run takes the input, lets the subclass load its values and ends with the subclass's result
    /// on ConfirmCommand, with the default value on CancelCommand, and cancelled on the token or on
    /// Dispose.
    /// </summary>
    public abstract class PresentationModelBase<TInput, TResult> : INotifyPropertyChanged, IDisposable
    {
        private readonly PropertyChangedDispatcher propertyChangedDispatcher;
        private TaskCompletionSource<TResult> completion;
        private CancellationTokenRegistration cancellationRegistration;

        protected PresentationModelBase(string presenterTitle)
        {
            PresenterTitle = presenterTitle;
            propertyChangedDispatcher = new PropertyChangedDispatcher(this, false);
            ConfirmCommand = new Command(() => completion?.TrySetResult(CreateResult()));
            CancelCommand = new Command(() => completion?.TrySetResult(default));
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add => propertyChangedDispatcher.AddHandler(value);
            remove => propertyChangedDispatcher.RemoveHandler(value);
        }

        public string PresenterTitle { get; }

        public ICommand ConfirmCommand { get; }

        public ICommand CancelCommand { get; }

        public Task<TResult> RunAsync(TInput input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            Load(input);
            var runCompletion = completion = new TaskCompletionSource<TResult>();
            cancellationRegistration = cancellationToken.Register(() => runCompletion.TrySetCanceled(cancellationToken));
            return runCompletion.Task;
        }

        public void Dispose()
        {
            cancellationRegistration.Dispose();
            completion?.TrySetCanceled();
        }

        protected abstract void Load(TInput input);

        protected abstract TResult CreateResult();

        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            return propertyChangedDispatcher.SetProperty(ref field, value, propertyName);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            propertyChangedDispatcher.RaisePropertyChanged(propertyName);
        }
    }
}

namespace Solribex.Presentation.View.Components.Seletor
{
    public interface IModeloApresentacaoConteudoPrincipal
    {
        string Titulo { get; }
    }

    public interface IModeloApresentacaoSeletor
    {
        IEnumerable<IModeloApresentacaoConteudoPrincipal> ConteudosPrincipais { get; }

        IModeloApresentacaoConteudoPrincipal ConteudoPrincipalSelecionado { get; }
    }
}
