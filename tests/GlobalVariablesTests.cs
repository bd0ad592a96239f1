/*
 * Tests exercise the static GlobalVariables store through its property setters,
 * ForceNotifyPropertyChanged and SetIfChanged. Each test first sets the properties it uses, before
 * subscribing, so values left by earlier tests don't add or hide notifications. No test
 * unsubscribes, so each test asserts only on the list from its own Subscribe calls.
 */
using System.Collections.Generic;
using Xunit;

namespace GlobalVariablesNamespace.Tests
{
    // GlobalVariables es estático: todas las pruebas en una clase para que se ejecuten una tras otra
    public class GlobalVariablesTests
    {
        /// <summary>
        /// Records every (name, value) pair the store reports into a list for the caller to assert
        /// on; the lambda keeps that list reachable after returning.
        /// </summary>
        private static List<(string, object)> Subscribe()
        {
            var received = new List<(string, object)>();
            GlobalVariables.SubscribeToPropertyChanged((name, value) => received.Add((name, value)));
            return received;
        }

        [Fact]
        public void SettingAPropertyNotifiesOnlyRealChanges()
        {
            // Reset before subscribing so the first "Ana" is a real change; if "Ana" were already
            // stored, no "Ana" notification would be expected.
            GlobalVariables.varNombre = null;
            var received = Subscribe();

            GlobalVariables.varNombre = "Ana";
            // The same value again adds no entry, as the expected list shows.
            GlobalVariables.varNombre = "Ana";
            Assert.Equal("Ana", GlobalVariables.varNombre);
            // Going back to null counts as a change and is reported with a null value.
            GlobalVariables.varNombre = null;

            Assert.Null(GlobalVariables.varNombre);
            Assert.Equal(new List<(string, object)> { ("varNombre", "Ana"), ("varNombre", null) }, received);
        }

        [Fact]
        public void EverySubscriberReceivesEachProperty()
        {
            GlobalVariables.varCorreo = null;
            GlobalVariables.varProvincia = null;
            var first = Subscribe();
            // A second subscriber shows each one gets the same pairs in the order they were set.
            var second = Subscribe();

            GlobalVariables.varCorreo = "ana@correo.es";
            GlobalVariables.varProvincia = "Madrid";

            var expected = new List<(string, object)> { ("varCorreo", "ana@correo.es"), ("varProvincia", "Madrid") };
            Assert.Equal(expected, first);
            Assert.Equal(expected, second);
            Assert.Equal("ana@correo.es", GlobalVariables.varCorreo);
            Assert.Equal("Madrid", GlobalVariables.varProvincia);
        }

        [Fact]
        public void ForcingANotificationAnnouncesOnlyAnExactName()
        {
            GlobalVariables.varNombre = "Ana";
            var received = Subscribe();

            GlobalVariables.ForceNotifyPropertyChanged("varNombre");
            // Name matching is case-sensitive: a different case and an unknown name both report
            // nothing.
            GlobalVariables.ForceNotifyPropertyChanged("varnombre");
            GlobalVariables.ForceNotifyPropertyChanged("desconocida");

            Assert.Equal("Ana", GlobalVariables.varNombre);
            Assert.Equal(new List<(string, object)> { ("varNombre", "Ana") }, received);
        }

        [Fact]
        public void SetIfChangedWritesOnlyADifferentValue()
        {
            string stored = null;
            Assert.False(GlobalVariables.SetIfChanged(null, ref stored));
            Assert.Null(stored);

            Assert.True(GlobalVariables.SetIfChanged("Ana", ref stored));
            Assert.Equal("Ana", stored);

            // A separate string instance with equal content returns false, showing the comparison
            // is by value, not by reference.
            Assert.False(GlobalVariables.SetIfChanged(new string("Ana".ToCharArray()), ref stored));
            Assert.Equal("Ana", stored);

            Assert.True(GlobalVariables.SetIfChanged(null, ref stored));
            Assert.Null(stored);
        }
    }
}
