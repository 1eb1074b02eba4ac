// Stand-in for the phone's Xamarin.Forms platform: no renderer runs, so everything happens at once
// on the calling thread. Only the members that Xamarin.Forms calls here do anything.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Solribex.Aplicacao.LadoALado.Host
{
    public class Plataforma : IPlatformServices, ISystemResourcesProvider
    {
        /// <summary>
        /// Set when the app asks to quit.
        /// </summary>
        public bool Encerrada { get; private set; }

        /// <summary>
        /// Installs a new platform; call it before creating the App.
        /// </summary>
        public static Plataforma Iniciar()
        {
            var plataforma = new Plataforma();
            Device.PlatformServices = plataforma;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(plataforma);
            return plataforma;
        }

        public bool IsInvokeRequired => false;

        public void BeginInvokeOnMainThread(Action action) => action();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

        public void QuitApplication() => Encerrada = true;

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        public string RuntimePlatform => throw new NotSupportedException();

        public Ticker CreateTicker() => throw new NotSupportedException();

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();

        public Color GetNamedColor(string name) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) => throw new NotSupportedException();

        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
    }
}
