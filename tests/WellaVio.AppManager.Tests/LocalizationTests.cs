/*
 * Checks the shared ResourceManager's text table and its culture switching. The first test walks
 * every supported culture and every TextString value, switching the global current culture back
 * and forth to compare each text with its en-US one. The second subscribes an ILocalizedContent
 * object and watches it receive each switch and the rollback. Both tests change process-wide
 * state, so they restore the culture or unsubscribe in finally blocks.
 */
using System;
using System.Globalization;
using WellaVio.AppManager.Core.Resources;
using Xunit;

namespace WellaVio.AppManager.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void EveryTextHasATextInEveryLanguageWithTheSamePlaceholders()
        {
            // The current culture is global to the process, so it is saved here and put back in
            // the finally block for the tests that run after this one.
            CultureInfo before = ResourceManager.CurrentCulture;
            try
            {
                foreach (CultureInfo culture in ResourceManager.SupportedCultures)
                {
                    foreach (ResourceManager.TextString name in Enum.GetValues(typeof(ResourceManager.TextString)))
                    {
                        // The culture is set again for every text because the previous pass left
                        // the tested culture active; the en-US text is the reference for the
                        // placeholder check.
                        ResourceManager.SetCurrentCulture(new CultureInfo("en-US"));
                        string english = ResourceManager.GetString(name);
                        ResourceManager.SetCurrentCulture(culture);
                        string text = ResourceManager.GetString(name);

                        Assert.False(string.IsNullOrEmpty(text), culture.Name + " " + name);
                        // A text must contain {0} exactly when its English text does, so a
                        // one-argument string.Format fills every language the same way; {1} is
                        // allowed in none.
                        Assert.Equal(english.Contains("{0}"), text.Contains("{0}"));
                        Assert.False(text.Contains("{1}"), culture.Name + " " + name);
                    }
                }
            }
            finally
            {
                ResourceManager.SetCurrentCulture(before);
            }
        }

        [Fact]
        public void SwitchingTheCultureTellsSubscribersAndRollsBack()
        {
            var subscriber = new Subscriber();
            ResourceManager.SetCurrentCulture(new CultureInfo("en-US"));
            ResourceManager.Subscribe(subscriber);
            try
            {
                // Switching to ja-JP must reach the subscriber with the new culture and change at
                // least the Settings text away from its English wording.
                ResourceManager.SetCurrentCulture(new CultureInfo("ja-JP"));
                Assert.Equal("ja-JP", subscriber.Culture.Name);
                Assert.NotEqual("Settings", ResourceManager.GetString(ResourceManager.TextString.STR_Form_Main_Settings));

                ResourceManager.RollbackCurrentCulture();
                Assert.Equal("en-US", subscriber.Culture.Name);
                // After the rollback, the test expects setting nl-NL to throw
                // InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => ResourceManager.SetCurrentCulture(new CultureInfo("nl-NL")));
            }
            finally
            {
                ResourceManager.Unsubscribe(subscriber);
            }
        }

        /// <summary>
        /// Keeps only the newCulture of the last UpdateContent call; Key always returns the same
        /// fixed string.
        /// </summary>
        private class Subscriber : ILocalizedContent
        {
            public CultureInfo Culture;

            public void UpdateContent(CultureInfo oldCulture, CultureInfo newCulture)
            {
                Culture = newCulture;
            }

            public string Key
            {
                get { return "test-subscriber"; }
            }
        }
    }
}
