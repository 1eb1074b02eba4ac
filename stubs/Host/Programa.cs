// Stand-in for the phone: starts the real App on the platform stand-in and runs the text screen
// until the input ends or the app quits.
using System;
using Solribex.Aplicacao.LadoALado.XamarinForms;

namespace Solribex.Aplicacao.LadoALado.Host
{
    public static class Programa
    {
        public static void Main()
        {
            var plataforma = Plataforma.Iniciar();
            var aplicacao = new App();
            aplicacao.SendStart();

            var tela = new TelaTexto(aplicacao);
            while (!plataforma.Encerrada)
            {
                tela.Mostrar(Console.Out);
                Console.Write("> ");
                var linha = Console.ReadLine();
                if (linha == null)
                    break;
                Console.WriteLine(linha);
                if (!tela.Executar(linha))
                    Console.WriteLine("Nada a fazer com: " + linha);
            }
            Console.WriteLine("Fim.");
        }
    }
}
