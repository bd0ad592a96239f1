using System;
using System.Reflection;

namespace GlobalVariablesNamespace
{
    public static class GlobalVariables
    {
        // Declaramos un delegado y un evento para notificar cambios en las propiedades
        private delegate void PropertyChangedHandler(string propertyName, object propertyValue);
        /// <summary>
        /// Handlers receive the property name from nameof and its new value.
        /// </summary>
        private static event PropertyChangedHandler PropertyChanged;

        // Variables globales estáticas accesibles desde todo el proyecto
        private static string _varCorreo;
        public static string varCorreo
        {
            get { return _varCorreo; }
            set
            {
                if (SetIfChanged(value, ref _varCorreo))
                {
                    PropertyChanged?.Invoke(nameof(varCorreo), value); // Notificar cambio
                }
            }
        }

        private static string _varNombre;
        public static string varNombre
        {
            get { return _varNombre; }
            set
            {
                if (SetIfChanged(value, ref _varNombre))
                {
                    PropertyChanged?.Invoke(nameof(varNombre), value); // Notificar cambio
                }
            }
        }

        private static string _varProvincia;
        public static string varProvincia
        {
            get { return _varProvincia; }
            set
            {
                if (SetIfChanged(value, ref _varProvincia))
                {
                    PropertyChanged?.Invoke(nameof(varProvincia), value); // Notificar cambio
                }
            }
        }

        /// <summary>
        /// Método para asignar un nuevo valor solo si es diferente al actual.
        /// </summary>
        internal static bool SetIfChanged<T>(T value, ref T currentValue)
        {
            // currentValue is the stored field and value is the incoming one. The
            // method returns true only when it wrote to the field.
            if (value == null && currentValue == null)
            {
                // Si ambos son nulos, no hay cambios, retornamos false.
                return false;
            }

            if (value == null && currentValue != null)
            {
                // Si el nuevo valor es null y el valor actual no es null, asignamos el null y retornamos true.
                currentValue = default(T);
                return true;
            }

            // Here value is non-null, so Equals is safe; for strings this compares contents, e.g.
            // "Ana" over "Ana" returns false and raises no event.
            if (!value.Equals(currentValue))
            {
                // Si los valores son diferentes, asignamos el nuevo valor.
                currentValue = value;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Método para suscribirse a los cambios en las variables
        /// </summary>
        internal static void SubscribeToPropertyChanged(Action<string, object> callback)
        {
            // Each call adds a new wrapper lambda, so subscribing the same callback twice makes it
            // run twice per change. The wrapper cannot be unsubscribed, and a null callback only
            // fails when the event is raised.
            PropertyChanged += (name, value) => callback(name, value);
        }

        /// <summary>
        /// Método para forzar la notificación de cambio en una propiedad.
        /// </summary>
        internal static void ForceNotifyPropertyChanged(string propertyName)
        {
            // Only public static properties of this class match, and the name is case-sensitive.
            // An unknown name does nothing and throws nothing.
            var property = typeof(GlobalVariables).GetProperty(propertyName, BindingFlags.Static | BindingFlags.Public);
            if (property != null)
            {
                var value = property.GetValue(null);
                // This raises the event even when the value has not changed, and it may pass null.
                PropertyChanged?.Invoke(propertyName, value);
            }
        }
    }
}
