/*
 * A XAML markup extension that returns the resource stored under ResourceKey in a static
 * ResourceDictionary, which a derived class loads in its static constructor.
 */
namespace SolmeTix
{
    using System;
    using System.Windows;
    using System.Windows.Markup;

    public abstract class StyleRefExtension : MarkupExtension
    {
        /// <summary>
        /// One field shared by every derived class, so each static constructor that assigns it
        /// replaces the dictionary for all of them.
        /// </summary>
        protected static ResourceDictionary RD;

        public string ResourceKey { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (RD == null)
            {
                throw new Exception("You should define RD before usage. \r\n                Please make it in static constructor of extending class!");
            }
            return RD[this.ResourceKey];
        }
    }

    public class Styles : StyleRefExtension
    {
        static Styles()
        {
            // This runs before the first Styles instance exists, so RD is set by the time
            // ProvideValue reads it.
            RD = new ResourceDictionary()
            {
                Source = new Uri("pack://application:,,,/braneTia;component/Styles.xaml")
            };
        }
    }
}
