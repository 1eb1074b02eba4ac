/*
 * Maps main-content presentation models to views and keeps that mapping in step with an observable
 * collection. PaginaSeletorContentSelector caches one view per model class: configuration,
 * operation or navigation. Views are built when a collection is first seen, added or removed as
 * that collection changes, and rebuilt from scratch when Conteudos is set to another collection.
 * SelectView looks up the view for a model's class and falls back to Nenhum.
 * PaginaSeletorConteudoPrincipalConverter instead builds and caches one view per model instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reactive;
using System.Reactive.Linq;
using Solribex.Aplicacao.LadoALado.Core.Configuracao.Principal;
using Solribex.Aplicacao.LadoALado.Core.NavegacaoPrincipal;
using Solribex.Aplicacao.LadoALado.Core.OperacaoPrincipal;
using Solribex.Aplicacao.LadoALado.XamarinForms.Seletor.ConfiguracaoPrincipal;
using Solribex.Aplicacao.LadoALado.XamarinForms.Seletor.NavegacaoPrincipal;
using Solribex.Aplicacao.LadoALado.XamarinForms.Seletor.OperacaoPrincipal;
using Solribex.Framework;
using Solribex.Presentation.View.Components.Seletor;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.ContentSelector;
using Solribex.Validation;
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.XamarinForms.Seletor
{

	/// <summary>
	/// TryAdd keeps the first view for a class, so a second model of a class already cached adds
	/// nothing. For example, [config A, config B, operation C] gives two views, built from A and C.
	/// </summary>
	public class PaginaSeletorContentSelector : IContentSelector, INotifyPropertyChanged
	{
		/// <summary>
		/// Keyed by the class matched in the switch, not by instance, so all models of one class
		/// share a single view.
		/// </summary>
		private Dictionary<Type, Xamarin.Forms.View> dicionarioTelas;
		private ObservableCollection<IModeloApresentacaoConteudoPrincipal> conteudos;
		/// <summary>
		/// Subscription to CollectionChanged of the collection currently followed. ConteudosMudou
		/// disposes it and replaces it.
		/// </summary>
		private IDisposable assinaturaColecao;

		public PaginaSeletorContentSelector(
									ObservableCollection<IModeloApresentacaoConteudoPrincipal> conteudos)
		{
			Requires.NotNull(conteudos, nameof(conteudos));

			this.conteudos = conteudos;
			// Must exist before the PropertyChanged subscription below, because the event's add
			// accessor forwards to this dispatcher.
			PropertyChangedDispatcher = new PropertyChangedDispatcher(this, false);

			dicionarioTelas = new Dictionary<Type, Xamarin.Forms.View>();

			// Entries that match none of the three classes, including null items, get no view.
			foreach (var modelo in conteudos)
			{
				switch (modelo)
				{
					case ModeloApresentacaoConfiguracaoPrincipal modeloConfiguracao:
						{
							dicionarioTelas.TryAdd(typeof(ModeloApresentacaoConfiguracaoPrincipal), new ConteudoConfiguracaoPrincipal(modeloConfiguracao));
							break;
						}
					case ModeloApresentacaoOperacaoPrincipal modeloOperacao:
						{
							dicionarioTelas.TryAdd(typeof(ModeloApresentacaoOperacaoPrincipal), new ConteudoOperacaoPrincipal(modeloOperacao));
							break;
						}
					case ModeloApresentacaoNavegacaoPrincipal modeloNavegacao:
						{
							dicionarioTelas.TryAdd(typeof(ModeloApresentacaoNavegacaoPrincipal), new ConteudoNavegacaoPrincipal(modeloNavegacao));
							break;
						}
				}
			}


			// Follows the collection passed to the constructor until Conteudos is replaced.
			assinaturaColecao = Observable.FromEventPattern<NotifyCollectionChangedEventHandler, NotifyCollectionChangedEventArgs>(
							h => conteudos.CollectionChanged += h,
							h => conteudos.CollectionChanged -= h)
							.Subscribe(ColecaoConteudosMudou);

			// Rebuilds the views when Conteudos is replaced.
			Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(
								h => PropertyChanged += h,
								h => PropertyChanged -= h)
								.Where(x => x.EventArgs.PropertyName == "Conteudos")
								.Select(e => default(Void))
								.Subscribe(ConteudosMudou);
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedDispatcher.AddHandler(value);
			}

			remove
			{
				PropertyChangedDispatcher.RemoveHandler(value);
			}
		}

		public ObservableCollection<IModeloApresentacaoConteudoPrincipal> Conteudos
		{
			get => conteudos;
			// Replacing the collection goes through the dispatcher. A resulting "Conteudos"
			// notification is what triggers ConteudosMudou.
			set => PropertyChangedDispatcher.SetProperty(ref conteudos, value);
		}

		/// <summary>
		/// Fallback view returned by SelectView when nothing is cached for the model's class. It is
		/// null unless assigned.
		/// </summary>
		public Xamarin.Forms.View Nenhum { get; set; }

		private PropertyChangedDispatcher PropertyChangedDispatcher { get; }

		/// <summary>
		/// Looks up by the model's class only, so any instance of a cached class gets that class's
		/// view, even one not in the collection. A navigation model with no navigation view cached
		/// yields Nenhum.
		/// </summary>
		public Xamarin.Forms.View SelectView(object obj)
		{
			Xamarin.Forms.View result = null;

			switch (obj)
			{
				case ModeloApresentacaoConfiguracaoPrincipal:
					{
						dicionarioTelas.TryGetValue(typeof(ModeloApresentacaoConfiguracaoPrincipal), out result);
						break;
					}
				case ModeloApresentacaoOperacaoPrincipal:
					{
						dicionarioTelas.TryGetValue(typeof(ModeloApresentacaoOperacaoPrincipal), out result);
						break;
					}
				case ModeloApresentacaoNavegacaoPrincipal:
					{
						dicionarioTelas.TryGetValue(typeof(ModeloApresentacaoNavegacaoPrincipal), out result);
						break;
					}
				default:
					{
						break;
					}

			}
			return result ?? Nenhum;
		}

		/// <summary>
		/// Runs on each "Conteudos" notification; the Void argument carries no data.
		/// </summary>
		private void ConteudosMudou(Void semValor)
		{
			// Cleared first so views and changes from the replaced collection are not kept; a null
			// collection leaves the selector with no views at all.
			assinaturaColecao.Dispose();
			dicionarioTelas.Clear();

			if (Conteudos == null)
				return;

			foreach (var modelo in Conteudos)
			{
				switch (modelo)
				{
					case ModeloApresentacaoConfiguracaoPrincipal modeloConfiguracao:
						{
							dicionarioTelas.TryAdd(typeof(ModeloApresentacaoConfiguracaoPrincipal), new ConteudoConfiguracaoPrincipal(modeloConfiguracao));
							break;
						}
					case ModeloApresentacaoOperacaoPrincipal modeloOperacao:
						{
							dicionarioTelas.TryAdd(typeof(ModeloApresentacaoOperacaoPrincipal), new ConteudoOperacaoPrincipal(modeloOperacao));
							break;
						}
					case ModeloApresentacaoNavegacaoPrincipal modeloNavegacao:
						{
							dicionarioTelas.TryAdd(typeof(ModeloApresentacaoNavegacaoPrincipal), new ConteudoNavegacaoPrincipal(modeloNavegacao));
							break;
						}
				}
			}
			// The lambdas capture this local rather than the property. Disposing the subscription
			// later then detaches from this collection even after Conteudos has been replaced
			// again.
			var colecao = Conteudos;
			assinaturaColecao = Observable.FromEventPattern<NotifyCollectionChangedEventHandler, NotifyCollectionChangedEventArgs>(
							h => colecao.CollectionChanged += h,
							h => colecao.CollectionChanged -= h)
							.Subscribe(ColecaoConteudosMudou);
		}

		/// <summary>
		/// Applies incremental collection changes, so a view is only dropped or created for the
		/// items named in the event.
		/// </summary>
		private void ColecaoConteudosMudou(EventPattern<NotifyCollectionChangedEventArgs> evento)
		{

			// NewItems and OldItems are null for some actions, such as Reset, and then nothing is
			// changed.
			// Removal goes by type, so removing any model of a type drops that type's view even
			// when another model of the same type is still in the collection.
			foreach (var itemAntigo in evento.EventArgs.OldItems ?? Array.Empty<object>())
			{
				switch (itemAntigo)
				{
					case ModeloApresentacaoConfiguracaoPrincipal modeloConfiguracao:
						{
							dicionarioTelas.TryRemove(typeof(ModeloApresentacaoConfiguracaoPrincipal), out Xamarin.Forms.View result);
							break;
						}
					case ModeloApresentacaoOperacaoPrincipal modeloOperacao:
						{
							dicionarioTelas.TryRemove(typeof(ModeloApresentacaoOperacaoPrincipal), out Xamarin.Forms.View result);
							break;
						}
					case ModeloApresentacaoNavegacaoPrincipal modeloNavegacao:
						{
							dicionarioTelas.TryRemove(typeof(ModeloApresentacaoNavegacaoPrincipal), out Xamarin.Forms.View result);
							break;
						}
				}
			}

			// Added after the removals, so a replaced or moved model keeps its type's view.
			foreach (var novoItem in evento.EventArgs.NewItems ?? Array.Empty<object>())
			{
				// On a Move, OldItems and NewItems hold the same model, so its view is removed and
				// a new view object is created for it.
				switch (novoItem)
				{
					case ModeloApresentacaoConfiguracaoPrincipal modeloConfiguracao:
						{
							dicionarioTelas.TryAdd(typeof(ModeloApresentacaoConfiguracaoPrincipal), new ConteudoConfiguracaoPrincipal(modeloConfiguracao));
							break;
						}
					case ModeloApresentacaoOperacaoPrincipal modeloOperacao:
						{
							dicionarioTelas.TryAdd(typeof(ModeloApresentacaoOperacaoPrincipal), new ConteudoOperacaoPrincipal(modeloOperacao));
							break;
						}
					case ModeloApresentacaoNavegacaoPrincipal modeloNavegacao:
						{
							dicionarioTelas.TryAdd(typeof(ModeloApresentacaoNavegacaoPrincipal), new ConteudoNavegacaoPrincipal(modeloNavegacao));
							break;
						}
				}
			}
		}
	}

	/// <summary>
	/// Multi-value converter that expects exactly two values: the selector model, then the current
	/// content model. It builds views for every listed model not yet cached and returns the cached
	/// view for the current one. Any other input yields null.
	/// </summary>
	public class PaginaSeletorConteudoPrincipalConverter : IMultiValueConverter
	{
		/// <summary>
		/// Keyed by model instance, so two models of the same class get separate views, unlike the
		/// class-keyed selector above. No code here removes entries, so cached views stay for the
		/// converter's lifetime.
		/// </summary>
		private readonly Dictionary<IModeloApresentacaoConteudoPrincipal, Xamarin.Forms.View>
										dicionarioViews = new Dictionary<IModeloApresentacaoConteudoPrincipal, Xamarin.Forms.View>();

		public object Convert(object[] values, Type targetType,
								object parameter, System.Globalization.CultureInfo culture)
		{
			if ((values != null) &&
				(values.Length == 2) &&
				(values[0] is IModeloApresentacaoSeletor modeloApresentacao) &&
				(values[1] is IModeloApresentacaoConteudoPrincipal conteudoPrincipal))
			{
				// The whole list is scanned on each Convert call, so models added after an earlier
				// conversion get their views on a later one.
				foreach (var model in modeloApresentacao.ConteudosPrincipais)
				{
					if (!dicionarioViews.ContainsKey(model))
					{
						switch (model)
						{
							case ModeloApresentacaoConfiguracaoPrincipal modeloConfiguracao:
								{
									dicionarioViews.Add(modeloConfiguracao, new ConteudoConfiguracaoPrincipal(modeloConfiguracao));
									break;
								}
							case ModeloApresentacaoOperacaoPrincipal modeloOperacao:
								{
									dicionarioViews.Add(modeloOperacao, new ConteudoOperacaoPrincipal(modeloOperacao));
									break;
								}
							case ModeloApresentacaoNavegacaoPrincipal modeloNavegacao:
								{
									dicionarioViews.Add(modeloNavegacao, new ConteudoNavegacaoPrincipal(modeloNavegacao));
									break;
								}
						}
					}

				}

				// A current model that is absent from ConteudosPrincipais, or of none of the three
				// classes, has no entry and yields null.
				if (dicionarioViews.ContainsKey(conteudoPrincipal))
					return dicionarioViews[conteudoPrincipal];

			}

			return null;
		}

		public object[] ConvertBack(object value, Type[] targetTypes,
					object parameter, System.Globalization.CultureInfo culture)
		{
			// Only one-way conversion is supported; converting back always throws.
			throw new NotSupportedException();
		}

		
	}
}
