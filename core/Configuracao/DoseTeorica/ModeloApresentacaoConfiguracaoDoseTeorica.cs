/*
 * Backs the dose screen, which edits a control type, a dose and a flag. Load copies the three
 * input values into properties. The page edits them by choosing, by typing, or with two commands
 * that add 1 or 10 to the dose. CreateResult copies the three current values into a new result.
 * MenuControleDose and BotoesDose are computed from the type and the flag, so the setters of those
 * two raise a second notification for them.
 */
using System;
using System.Windows.Input;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.LadoALado.Core.Configuracao.DoseTeorica
{
    /// <summary>
    /// Nenhum is first and has value 0, so it is the default for any unset field of this type.
    /// </summary>
    public enum TipoControleDose
    {
        Nenhum,
        ContinuoDoseFixa,
        ContinuoDoseVariavel,
        IntermitenteDoseFixa,
        IntermitenteDoseFixaManual,
        IntermitenteDoseVariavel
    }

    public class EntradaConfiguracaoDoseTeorica
    {
        public TipoControleDose TipoControleDose { get; set; }

        public double DoseTeorica { get; set; }

        public bool DezenaHabilitada { get; set; }
    }

    public class ResultadoConfiguracaoDoseTeorica
    {
        public TipoControleDose TipoControleDose { get; set; }

        public double DoseTeorica { get; set; }

        public bool DezenaHabilitada { get; set; }
    }

    public interface ConfiguracaoDoseTeoricaPresenter : Presenter<EntradaConfiguracaoDoseTeorica, ResultadoConfiguracaoDoseTeorica>
    {
    }

    public class ModeloApresentacaoConfiguracaoDoseTeorica : PresentationModelBase<EntradaConfiguracaoDoseTeorica, ResultadoConfiguracaoDoseTeorica>
    {
        private TipoControleDose tipoControleDose;
        private double doseTeorica;
        private bool dezenaHabilitada;

        public ModeloApresentacaoConfiguracaoDoseTeorica() : base("Dose teórica")
        {
            // Both commands go through the DoseTeorica setter, so the page is notified, and no
            // bound is applied. For example, 25 becomes 26 with SomarUnidade and 35 with
            // SomarDezena.
            SomarUnidade = new Command(() => DoseTeorica += 1);
            SomarDezena = new Command(() => DoseTeorica += 10);
        }

        /// <summary>
        /// Holds all six members in value order, from Nenhum through IntermitenteDoseVariavel, for
        /// the type picker.
        /// </summary>
        public Array TiposControleDose { get; } = Enum.GetValues(typeof(TipoControleDose));

        public TipoControleDose TipoControleDose
        {
            get => tipoControleDose;
            set
            {
                // MenuControleDose is announced only when SetProperty reports a change, since it
                // is rebuilt from this field and has no setter of its own.
                if (SetProperty(ref tipoControleDose, value))
                    OnPropertyChanged(nameof(MenuControleDose));
            }
        }

        public double DoseTeorica
        {
            get => doseTeorica;
            set => SetProperty(ref doseTeorica, value);
        }

        public bool DezenaHabilitada
        {
            get => dezenaHabilitada;
            set
            {
                // BotoesDose is rebuilt from this flag, so it is announced whenever the flag
                // actually changes.
                if (SetProperty(ref dezenaHabilitada, value))
                    OnPropertyChanged(nameof(BotoesDose));
            }
        }

        /// <summary>
        /// The chosen type as a one-item list, from which the page's selector builds the menu.
        /// </summary>
        public TipoControleDose[] MenuControleDose => new[] { TipoControleDose };

        /// <summary>
        /// DezenaHabilitada as a one-item list, from which the menus' selector builds the buttons.
        /// </summary>
        public bool[] BotoesDose => new[] { DezenaHabilitada };

        public ICommand SomarUnidade { get; }

        public ICommand SomarDezena { get; }

        protected override void Load(EntradaConfiguracaoDoseTeorica entrada)
        {
            TipoControleDose = entrada.TipoControleDose;
            DoseTeorica = entrada.DoseTeorica;
            DezenaHabilitada = entrada.DezenaHabilitada;
        }

        protected override ResultadoConfiguracaoDoseTeorica CreateResult()
        {
            return new ResultadoConfiguracaoDoseTeorica
            {
                TipoControleDose = TipoControleDose,
                DoseTeorica = DoseTeorica,
                DezenaHabilitada = DezenaHabilitada
            };
        }
    }
}
