using System;
using GlobalVariablesNamespace;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Necesitamos correo, nombre y provincia
            if (args.Length < 3)
            {
                Console.WriteLine("Uso: Example <correo> <nombre> <provincia>");
                return;
            }

            // Nos suscribimos para imprimir cada cambio
            GlobalVariables.SubscribeToPropertyChanged((name, value) => Console.WriteLine($"{name} = {value}"));

            GlobalVariables.varCorreo = args[0];
            GlobalVariables.varNombre = args[1];
            GlobalVariables.varProvincia = args[2];

            // El mismo valor no notifica nada
            GlobalVariables.varNombre = args[1];

            // Forzamos la notificación aunque no haya cambio
            GlobalVariables.ForceNotifyPropertyChanged(nameof(GlobalVariables.varNombre));
        }
    }
}
