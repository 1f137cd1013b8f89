using System.Globalization;

namespace WellaVio.AppManager.Core.Resources
{
    /// <summary>
    /// Content that ResourceManager notifies when the culture changes. Key tells subscribers apart.
    /// </summary>
    public interface ILocalizedContent
    {
        void UpdateContent(CultureInfo oldCulture, CultureInfo newCulture);

        string Key { get; }
    }
}
